namespace CompraJoyas
{
    partial class frmResumenCompras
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnMostrar = new System.Windows.Forms.Button();
            this.txtNoLote = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvFichas = new System.Windows.Forms.DataGridView();
            this.cNoRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDNI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPeso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFichas = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPeso = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtImporte = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkTotalizar = new System.Windows.Forms.CheckBox();
            this.nudPaginaInicial = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nudCopias = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cboImpresoras = new CompraJoyas.ComboxImpresoras();
            this.label7 = new System.Windows.Forms.Label();
            this.cboDispositivo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnCerrarLote = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFichas)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPaginaInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopias)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnMostrar);
            this.groupBox1.Controls.Add(this.txtNoLote);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboPeriodo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lote";
            // 
            // btnMostrar
            // 
            this.btnMostrar.Location = new System.Drawing.Point(336, 17);
            this.btnMostrar.Name = "btnMostrar";
            this.btnMostrar.Size = new System.Drawing.Size(88, 23);
            this.btnMostrar.TabIndex = 2;
            this.btnMostrar.Text = "Mostrar";
            this.btnMostrar.UseVisualStyleBackColor = true;
            this.btnMostrar.Click += new System.EventHandler(this.btnMostrar_Click);
            // 
            // txtNoLote
            // 
            this.txtNoLote.Location = new System.Drawing.Point(252, 19);
            this.txtNoLote.MaxLength = 9;
            this.txtNoLote.Name = "txtNoLote";
            this.txtNoLote.Size = new System.Drawing.Size(70, 20);
            this.txtNoLote.TabIndex = 1;
            this.txtNoLote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoLote_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Nº Lote:";
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.FormattingEnabled = true;
            this.cboPeriodo.Location = new System.Drawing.Point(62, 18);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Size = new System.Drawing.Size(120, 21);
            this.cboPeriodo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Periodo:";
            // 
            // dgvFichas
            // 
            this.dgvFichas.AllowUserToAddRows = false;
            this.dgvFichas.AllowUserToDeleteRows = false;
            this.dgvFichas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFichas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cNoRegistro,
            this.cFecha,
            this.cNombre,
            this.cDNI,
            this.cPeso,
            this.cImporte});
            this.dgvFichas.Location = new System.Drawing.Point(12, 62);
            this.dgvFichas.MultiSelect = false;
            this.dgvFichas.Name = "dgvFichas";
            this.dgvFichas.ReadOnly = true;
            this.dgvFichas.RowHeadersVisible = false;
            this.dgvFichas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFichas.Size = new System.Drawing.Size(596, 226);
            this.dgvFichas.TabIndex = 1;
            // 
            // cNoRegistro
            // 
            this.cNoRegistro.DataPropertyName = "NoRegistro";
            this.cNoRegistro.HeaderText = "Nº Registro";
            this.cNoRegistro.Name = "cNoRegistro";
            this.cNoRegistro.ReadOnly = true;
            this.cNoRegistro.Width = 70;
            // 
            // cFecha
            // 
            this.cFecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle1.Format = "d";
            this.cFecha.DefaultCellStyle = dataGridViewCellStyle1;
            this.cFecha.HeaderText = "Fecha";
            this.cFecha.Name = "cFecha";
            this.cFecha.ReadOnly = true;
            this.cFecha.Width = 75;
            // 
            // cNombre
            // 
            this.cNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cNombre.DataPropertyName = "Nombre";
            this.cNombre.HeaderText = "Nombre";
            this.cNombre.Name = "cNombre";
            this.cNombre.ReadOnly = true;
            this.cNombre.Width = 210;
            // 
            // cDNI
            // 
            this.cDNI.DataPropertyName = "DNI";
            this.cDNI.HeaderText = "DNI";
            this.cDNI.Name = "cDNI";
            this.cDNI.ReadOnly = true;
            this.cDNI.Width = 80;
            // 
            // cPeso
            // 
            this.cPeso.DataPropertyName = "Peso";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.cPeso.DefaultCellStyle = dataGridViewCellStyle2;
            this.cPeso.HeaderText = "Peso";
            this.cPeso.Name = "cPeso";
            this.cPeso.ReadOnly = true;
            this.cPeso.Width = 70;
            // 
            // cImporte
            // 
            this.cImporte.DataPropertyName = "Importe";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.cImporte.DefaultCellStyle = dataGridViewCellStyle3;
            this.cImporte.HeaderText = "Importe";
            this.cImporte.Name = "cImporte";
            this.cImporte.ReadOnly = true;
            this.cImporte.Width = 70;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 301);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Fichas:";
            // 
            // txtFichas
            // 
            this.txtFichas.Location = new System.Drawing.Point(59, 297);
            this.txtFichas.Name = "txtFichas";
            this.txtFichas.ReadOnly = true;
            this.txtFichas.Size = new System.Drawing.Size(150, 20);
            this.txtFichas.TabIndex = 2;
            this.txtFichas.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(230, 301);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Peso:";
            // 
            // txtPeso
            // 
            this.txtPeso.Location = new System.Drawing.Point(270, 297);
            this.txtPeso.Name = "txtPeso";
            this.txtPeso.ReadOnly = true;
            this.txtPeso.Size = new System.Drawing.Size(100, 20);
            this.txtPeso.TabIndex = 3;
            this.txtPeso.TabStop = false;
            this.txtPeso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(390, 301);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Importe:";
            // 
            // txtImporte
            // 
            this.txtImporte.Location = new System.Drawing.Point(441, 297);
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.ReadOnly = true;
            this.txtImporte.Size = new System.Drawing.Size(100, 20);
            this.txtImporte.TabIndex = 4;
            this.txtImporte.TabStop = false;
            this.txtImporte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkTotalizar);
            this.groupBox2.Controls.Add(this.nudPaginaInicial);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.nudCopias);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cboImpresoras);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cboDispositivo);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(12, 326);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(596, 80);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Impresión";
            // 
            // chkTotalizar
            // 
            this.chkTotalizar.AutoSize = true;
            this.chkTotalizar.Checked = true;
            this.chkTotalizar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTotalizar.Location = new System.Drawing.Point(320, 49);
            this.chkTotalizar.Name = "chkTotalizar";
            this.chkTotalizar.Size = new System.Drawing.Size(68, 17);
            this.chkTotalizar.TabIndex = 4;
            this.chkTotalizar.Text = "Totalizar";
            this.chkTotalizar.UseVisualStyleBackColor = true;
            // 
            // nudPaginaInicial
            // 
            this.nudPaginaInicial.Location = new System.Drawing.Point(232, 47);
            this.nudPaginaInicial.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPaginaInicial.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPaginaInicial.Name = "nudPaginaInicial";
            this.nudPaginaInicial.Size = new System.Drawing.Size(60, 20);
            this.nudPaginaInicial.TabIndex = 3;
            this.nudPaginaInicial.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(150, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Página inicial:";
            // 
            // nudCopias
            // 
            this.nudCopias.Location = new System.Drawing.Point(80, 47);
            this.nudCopias.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudCopias.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCopias.Name = "nudCopias";
            this.nudCopias.Size = new System.Drawing.Size(50, 20);
            this.nudCopias.TabIndex = 2;
            this.nudCopias.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Copias:";
            // 
            // cboImpresoras
            // 
            this.cboImpresoras.Location = new System.Drawing.Point(280, 18);
            this.cboImpresoras.Name = "cboImpresoras";
            this.cboImpresoras.Size = new System.Drawing.Size(202, 21);
            this.cboImpresoras.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(218, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Impresora:";
            // 
            // cboDispositivo
            // 
            this.cboDispositivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDispositivo.FormattingEnabled = true;
            this.cboDispositivo.Items.AddRange(new object[] {
            "Pantalla",
            "Impresora"});
            this.cboDispositivo.Location = new System.Drawing.Point(80, 18);
            this.cboDispositivo.Name = "cboDispositivo";
            this.cboDispositivo.Size = new System.Drawing.Size(121, 21);
            this.cboDispositivo.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Dispositivo:";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(308, 418);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(96, 23);
            this.btnImprimir.TabIndex = 6;
            this.btnImprimir.Text = "F8 - Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnCerrarLote
            // 
            this.btnCerrarLote.Location = new System.Drawing.Point(410, 418);
            this.btnCerrarLote.Name = "btnCerrarLote";
            this.btnCerrarLote.Size = new System.Drawing.Size(96, 23);
            this.btnCerrarLote.TabIndex = 7;
            this.btnCerrarLote.Text = "F9 - Cerrar Lote";
            this.btnCerrarLote.UseVisualStyleBackColor = true;
            this.btnCerrarLote.Click += new System.EventHandler(this.btnCerrarLote_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(512, 418);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(96, 23);
            this.btnSalir.TabIndex = 8;
            this.btnSalir.Text = "F12 - Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmResumenCompras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 453);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnCerrarLote);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtImporte);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPeso);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFichas);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgvFichas);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmResumenCompras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resumen Compra";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmResumenCompras_FormClosed);
            this.Load += new System.EventHandler(this.frmResumenCompras_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFichas)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPaginaInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnMostrar;
        private System.Windows.Forms.TextBox txtNoLote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboPeriodo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvFichas;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNoRegistro;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDNI;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPeso;
        private System.Windows.Forms.DataGridViewTextBoxColumn cImporte;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFichas;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPeso;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtImporte;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkTotalizar;
        private System.Windows.Forms.NumericUpDown nudPaginaInicial;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudCopias;
        private System.Windows.Forms.Label label8;
        private ComboxImpresoras cboImpresoras;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboDispositivo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnCerrarLote;
        private System.Windows.Forms.Button btnSalir;
    }
}
