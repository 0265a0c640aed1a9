namespace CompraJoyas
{
    partial class frmControlLotes
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCerrarLote = new System.Windows.Forms.Button();
            this.btnActualizar = new System.Windows.Forms.Button();
            this.dgvLotes = new System.Windows.Forms.DataGridView();
            this.cTienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNoLote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaCerrado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaReAbierto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCantFichas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnReabrir = new System.Windows.Forms.Button();
            this.lblInfoLote = new System.Windows.Forms.Label();
            this.chkMoverFichas = new System.Windows.Forms.CheckBox();
            this.btnBuscarLote = new System.Windows.Forms.Button();
            this.txtNoLote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTienda = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSalir = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLotes)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCerrarLote);
            this.groupBox1.Controls.Add(this.btnActualizar);
            this.groupBox1.Controls.Add(this.dgvLotes);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 230);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lotes reabiertos";
            // 
            // btnCerrarLote
            // 
            this.btnCerrarLote.Location = new System.Drawing.Point(480, 198);
            this.btnCerrarLote.Name = "btnCerrarLote";
            this.btnCerrarLote.Size = new System.Drawing.Size(108, 23);
            this.btnCerrarLote.TabIndex = 2;
            this.btnCerrarLote.Text = "Cerrar Lote";
            this.btnCerrarLote.UseVisualStyleBackColor = true;
            this.btnCerrarLote.Click += new System.EventHandler(this.btnCerrarLote_Click);
            // 
            // btnActualizar
            // 
            this.btnActualizar.Location = new System.Drawing.Point(8, 198);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new System.Drawing.Size(88, 23);
            this.btnActualizar.TabIndex = 1;
            this.btnActualizar.Text = "Actualizar";
            this.btnActualizar.UseVisualStyleBackColor = true;
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // dgvLotes
            // 
            this.dgvLotes.AllowUserToAddRows = false;
            this.dgvLotes.AllowUserToDeleteRows = false;
            this.dgvLotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTienda,
            this.cPeriodo,
            this.cNoLote,
            this.cFechaCerrado,
            this.cFechaReAbierto,
            this.cCantFichas});
            this.dgvLotes.Location = new System.Drawing.Point(8, 19);
            this.dgvLotes.MultiSelect = false;
            this.dgvLotes.Name = "dgvLotes";
            this.dgvLotes.ReadOnly = true;
            this.dgvLotes.RowHeadersVisible = false;
            this.dgvLotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLotes.Size = new System.Drawing.Size(580, 172);
            this.dgvLotes.TabIndex = 0;
            // 
            // cTienda
            // 
            this.cTienda.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cTienda.DataPropertyName = "Nombre_Almacen";
            this.cTienda.HeaderText = "Tienda";
            this.cTienda.Name = "cTienda";
            this.cTienda.ReadOnly = true;
            this.cTienda.Width = 140;
            // 
            // cPeriodo
            // 
            this.cPeriodo.DataPropertyName = "DescPeriodo";
            this.cPeriodo.HeaderText = "Periodo";
            this.cPeriodo.Name = "cPeriodo";
            this.cPeriodo.ReadOnly = true;
            this.cPeriodo.Width = 60;
            // 
            // cNoLote
            // 
            this.cNoLote.DataPropertyName = "NoLote";
            this.cNoLote.HeaderText = "Lote";
            this.cNoLote.Name = "cNoLote";
            this.cNoLote.ReadOnly = true;
            this.cNoLote.Width = 50;
            // 
            // cFechaCerrado
            // 
            this.cFechaCerrado.DataPropertyName = "FechaCerrado";
            dataGridViewCellStyle1.Format = "d";
            this.cFechaCerrado.DefaultCellStyle = dataGridViewCellStyle1;
            this.cFechaCerrado.HeaderText = "Cerrado";
            this.cFechaCerrado.Name = "cFechaCerrado";
            this.cFechaCerrado.ReadOnly = true;
            this.cFechaCerrado.Width = 80;
            // 
            // cFechaReAbierto
            // 
            this.cFechaReAbierto.DataPropertyName = "FechaReAbierto";
            dataGridViewCellStyle2.Format = "g";
            this.cFechaReAbierto.DefaultCellStyle = dataGridViewCellStyle2;
            this.cFechaReAbierto.HeaderText = "Reabierto";
            this.cFechaReAbierto.Name = "cFechaReAbierto";
            this.cFechaReAbierto.ReadOnly = true;
            this.cFechaReAbierto.Width = 110;
            // 
            // cCantFichas
            // 
            this.cCantFichas.DataPropertyName = "CantFichas";
            this.cCantFichas.HeaderText = "Fichas";
            this.cCantFichas.Name = "cCantFichas";
            this.cCantFichas.ReadOnly = true;
            this.cCantFichas.Width = 60;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnReabrir);
            this.groupBox2.Controls.Add(this.lblInfoLote);
            this.groupBox2.Controls.Add(this.chkMoverFichas);
            this.groupBox2.Controls.Add(this.btnBuscarLote);
            this.groupBox2.Controls.Add(this.txtNoLote);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cboPeriodo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lblTienda);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 242);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(596, 110);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reabrir un lote cerrado";
            // 
            // btnReabrir
            // 
            this.btnReabrir.Location = new System.Drawing.Point(500, 76);
            this.btnReabrir.Name = "btnReabrir";
            this.btnReabrir.Size = new System.Drawing.Size(88, 23);
            this.btnReabrir.TabIndex = 4;
            this.btnReabrir.Text = "Reabrir";
            this.btnReabrir.UseVisualStyleBackColor = true;
            this.btnReabrir.Click += new System.EventHandler(this.btnReabrir_Click);
            // 
            // lblInfoLote
            // 
            this.lblInfoLote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblInfoLote.Location = new System.Drawing.Point(10, 81);
            this.lblInfoLote.Name = "lblInfoLote";
            this.lblInfoLote.Size = new System.Drawing.Size(480, 15);
            this.lblInfoLote.TabIndex = 10;
            // 
            // chkMoverFichas
            // 
            this.chkMoverFichas.AutoSize = true;
            this.chkMoverFichas.Location = new System.Drawing.Point(390, 50);
            this.chkMoverFichas.Name = "chkMoverFichas";
            this.chkMoverFichas.Size = new System.Drawing.Size(185, 17);
            this.chkMoverFichas.TabIndex = 3;
            this.chkMoverFichas.Text = "Mover sus fichas al lote anterior";
            this.chkMoverFichas.UseVisualStyleBackColor = true;
            // 
            // btnBuscarLote
            // 
            this.btnBuscarLote.Location = new System.Drawing.Point(290, 45);
            this.btnBuscarLote.Name = "btnBuscarLote";
            this.btnBuscarLote.Size = new System.Drawing.Size(88, 23);
            this.btnBuscarLote.TabIndex = 2;
            this.btnBuscarLote.Text = "Buscar";
            this.btnBuscarLote.UseVisualStyleBackColor = true;
            this.btnBuscarLote.Click += new System.EventHandler(this.btnBuscarLote_Click);
            // 
            // txtNoLote
            // 
            this.txtNoLote.Location = new System.Drawing.Point(210, 47);
            this.txtNoLote.MaxLength = 9;
            this.txtNoLote.Name = "txtNoLote";
            this.txtNoLote.Size = new System.Drawing.Size(70, 20);
            this.txtNoLote.TabIndex = 1;
            this.txtNoLote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoLote_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Nº Lote:";
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.FormattingEnabled = true;
            this.cboPeriodo.Location = new System.Drawing.Point(62, 46);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Size = new System.Drawing.Size(80, 21);
            this.cboPeriodo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Periodo:";
            // 
            // lblTienda
            // 
            this.lblTienda.AutoSize = true;
            this.lblTienda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTienda.Location = new System.Drawing.Point(62, 22);
            this.lblTienda.Name = "lblTienda";
            this.lblTienda.Size = new System.Drawing.Size(0, 13);
            this.lblTienda.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Tienda:";
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(520, 362);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(88, 23);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmControlLotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 397);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmControlLotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control de Lotes";
            this.Load += new System.EventHandler(this.frmControlLotes_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLotes)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCerrarLote;
        private System.Windows.Forms.Button btnActualizar;
        private System.Windows.Forms.DataGridView dgvLotes;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTienda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPeriodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNoLote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFechaCerrado;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFechaReAbierto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCantFichas;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnReabrir;
        private System.Windows.Forms.Label lblInfoLote;
        private System.Windows.Forms.CheckBox chkMoverFichas;
        private System.Windows.Forms.Button btnBuscarLote;
        private System.Windows.Forms.TextBox txtNoLote;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboPeriodo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTienda;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSalir;
    }
}
