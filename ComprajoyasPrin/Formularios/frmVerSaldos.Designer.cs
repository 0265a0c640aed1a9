namespace CompraJoyas
{
    partial class frmVerSaldos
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
            this.dgvSaldos = new System.Windows.Forms.DataGridView();
            this.cCodEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombreEmpresa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSaldo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnActualizar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSaldos
            // 
            this.dgvSaldos.AllowUserToAddRows = false;
            this.dgvSaldos.AllowUserToDeleteRows = false;
            this.dgvSaldos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSaldos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cCodEmpresa,
            this.cNombreEmpresa,
            this.cSaldo});
            this.dgvSaldos.Location = new System.Drawing.Point(12, 12);
            this.dgvSaldos.MultiSelect = false;
            this.dgvSaldos.Name = "dgvSaldos";
            this.dgvSaldos.ReadOnly = true;
            this.dgvSaldos.RowHeadersVisible = false;
            this.dgvSaldos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSaldos.Size = new System.Drawing.Size(400, 200);
            this.dgvSaldos.TabIndex = 0;
            // 
            // cCodEmpresa
            // 
            this.cCodEmpresa.DataPropertyName = "Cod_Empresa";
            this.cCodEmpresa.HeaderText = "Código";
            this.cCodEmpresa.Name = "cCodEmpresa";
            this.cCodEmpresa.ReadOnly = true;
            this.cCodEmpresa.Width = 60;
            // 
            // cNombreEmpresa
            // 
            this.cNombreEmpresa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cNombreEmpresa.DataPropertyName = "Nombre_Empresa";
            this.cNombreEmpresa.HeaderText = "Tienda";
            this.cNombreEmpresa.Name = "cNombreEmpresa";
            this.cNombreEmpresa.ReadOnly = true;
            this.cNombreEmpresa.Width = 220;
            // 
            // cSaldo
            // 
            this.cSaldo.DataPropertyName = "Saldo";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.cSaldo.DefaultCellStyle = dataGridViewCellStyle1;
            this.cSaldo.HeaderText = "Saldo";
            this.cSaldo.Name = "cSaldo";
            this.cSaldo.ReadOnly = true;
            this.cSaldo.Width = 100;
            // 
            // btnActualizar
            // 
            this.btnActualizar.Location = new System.Drawing.Point(230, 222);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new System.Drawing.Size(88, 23);
            this.btnActualizar.TabIndex = 1;
            this.btnActualizar.Text = "Actualizar";
            this.btnActualizar.UseVisualStyleBackColor = true;
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(324, 222);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(88, 23);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmVerSaldos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 257);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnActualizar);
            this.Controls.Add(this.dgvSaldos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmVerSaldos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Saldo Actual";
            this.Load += new System.EventHandler(this.frmVerSaldos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaldos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSaldos;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodEmpresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombreEmpresa;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSaldo;
        private System.Windows.Forms.Button btnActualizar;
        private System.Windows.Forms.Button btnSalir;
    }
}
