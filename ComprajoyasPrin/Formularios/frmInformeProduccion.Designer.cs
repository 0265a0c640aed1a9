namespace CompraJoyas
{
    partial class frmInformeProduccion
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
            this.mtxtFechaIni = new System.Windows.Forms.MaskedTextBox();
            this.mtxtFechaFin = new System.Windows.Forms.MaskedTextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblFechaMensualFin = new System.Windows.Forms.Label();
            this.lblFechaMensualIni = new System.Windows.Forms.Label();
            this.cboModelos = new System.Windows.Forms.ComboBox();
            this.txtNoLoteF = new System.Windows.Forms.TextBox();
            this.lvwMateriales = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.txtNoLoteI = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lvwEmpresas = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cboDispositivo = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImpresoras = new CompraJoyas.ComboxImpresoras();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mtxtFechaIni
            // 
            this.mtxtFechaIni.Location = new System.Drawing.Point(87, 259);
            this.mtxtFechaIni.Mask = "00/00/0000";
            this.mtxtFechaIni.Name = "mtxtFechaIni";
            this.mtxtFechaIni.PromptChar = ' ';
            this.mtxtFechaIni.Size = new System.Drawing.Size(88, 20);
            this.mtxtFechaIni.TabIndex = 4;
            this.mtxtFechaIni.Tag = "0";
            this.mtxtFechaIni.ValidatingType = typeof(System.DateTime);
            this.mtxtFechaIni.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mtxtFechaIni_MaskInputRejected);
            this.mtxtFechaIni.Enter += new System.EventHandler(this.mtxtFecha_Enter);
            this.mtxtFechaIni.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            this.mtxtFechaIni.Leave += new System.EventHandler(this.mtxtFechaIni_Leave);
            // 
            // mtxtFechaFin
            // 
            this.mtxtFechaFin.Location = new System.Drawing.Point(87, 285);
            this.mtxtFechaFin.Mask = "00/00/0000";
            this.mtxtFechaFin.Name = "mtxtFechaFin";
            this.mtxtFechaFin.PromptChar = ' ';
            this.mtxtFechaFin.Size = new System.Drawing.Size(88, 20);
            this.mtxtFechaFin.TabIndex = 5;
            this.mtxtFechaFin.Tag = "1";
            this.mtxtFechaFin.ValidatingType = typeof(System.DateTime);
            this.mtxtFechaFin.Enter += new System.EventHandler(this.mtxtFecha_Enter);
            this.mtxtFechaFin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            this.mtxtFechaFin.Leave += new System.EventHandler(this.mtxtFechaFin_Leave);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(325, 401);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(88, 23);
            this.btnAceptar.TabIndex = 9;
            this.btnAceptar.Text = "F9 - Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.btnAceptar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Tiendas:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Materiales:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 263);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Fecha Inicial:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 289);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Fecha Final:";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(418, 401);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(88, 23);
            this.btnCancelar.TabIndex = 10;
            this.btnCancelar.Text = "F12 - Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.btnCancelar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblFechaMensualFin);
            this.groupBox1.Controls.Add(this.lblFechaMensualIni);
            this.groupBox1.Controls.Add(this.cboModelos);
            this.groupBox1.Controls.Add(this.txtNoLoteF);
            this.groupBox1.Controls.Add(this.lvwMateriales);
            this.groupBox1.Controls.Add(this.txtNoLoteI);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.lvwEmpresas);
            this.groupBox1.Controls.Add(this.cboDispositivo);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cboImpresoras);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.mtxtFechaFin);
            this.groupBox1.Controls.Add(this.mtxtFechaIni);
            this.groupBox1.Location = new System.Drawing.Point(0, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(512, 396);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblFechaMensualFin
            // 
            this.lblFechaMensualFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFechaMensualFin.Location = new System.Drawing.Point(181, 289);
            this.lblFechaMensualFin.Name = "lblFechaMensualFin";
            this.lblFechaMensualFin.Size = new System.Drawing.Size(160, 15);
            this.lblFechaMensualFin.TabIndex = 13;
            // 
            // lblFechaMensualIni
            // 
            this.lblFechaMensualIni.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFechaMensualIni.Location = new System.Drawing.Point(181, 263);
            this.lblFechaMensualIni.Name = "lblFechaMensualIni";
            this.lblFechaMensualIni.Size = new System.Drawing.Size(160, 15);
            this.lblFechaMensualIni.TabIndex = 13;
            // 
            // cboModelos
            // 
            this.cboModelos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModelos.FormattingEnabled = true;
            this.cboModelos.Items.AddRange(new object[] {
            "Diario",
            "Mensual"});
            this.cboModelos.Location = new System.Drawing.Point(87, 311);
            this.cboModelos.Name = "cboModelos";
            this.cboModelos.Size = new System.Drawing.Size(259, 21);
            this.cboModelos.TabIndex = 6;
            this.cboModelos.SelectedIndexChanged += new System.EventHandler(this.cboModelos_SelectedIndexChanged);
            // 
            // txtNoLoteF
            // 
            this.txtNoLoteF.Location = new System.Drawing.Point(87, 233);
            this.txtNoLoteF.MaxLength = 9;
            this.txtNoLoteF.Name = "txtNoLoteF";
            this.txtNoLoteF.Size = new System.Drawing.Size(88, 20);
            this.txtNoLoteF.TabIndex = 3;
            this.txtNoLoteF.TextChanged += new System.EventHandler(this.txtNoLoteF_TextChanged);
            this.txtNoLoteF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoLoteI_KeyPress);
            this.txtNoLoteF.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            this.txtNoLoteF.Validated += new System.EventHandler(this.txtNoLoteF_Validated);
            // 
            // lvwMateriales
            // 
            this.lvwMateriales.CheckBoxes = true;
            this.lvwMateriales.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwMateriales.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwMateriales.Location = new System.Drawing.Point(87, 109);
            this.lvwMateriales.Name = "lvwMateriales";
            this.lvwMateriales.Size = new System.Drawing.Size(419, 92);
            this.lvwMateriales.TabIndex = 1;
            this.lvwMateriales.UseCompatibleStateImageBehavior = false;
            this.lvwMateriales.View = System.Windows.Forms.View.Details;
            this.lvwMateriales.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 200;
            // 
            // txtNoLoteI
            // 
            this.txtNoLoteI.Location = new System.Drawing.Point(87, 207);
            this.txtNoLoteI.MaxLength = 9;
            this.txtNoLoteI.Name = "txtNoLoteI";
            this.txtNoLoteI.Size = new System.Drawing.Size(88, 20);
            this.txtNoLoteI.TabIndex = 2;
            this.txtNoLoteI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoLoteI_KeyPress);
            this.txtNoLoteI.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            this.txtNoLoteI.Validated += new System.EventHandler(this.txtNoLoteI_Validated);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 237);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "No.Lote Final:";
            // 
            // lvwEmpresas
            // 
            this.lvwEmpresas.CheckBoxes = true;
            this.lvwEmpresas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvwEmpresas.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwEmpresas.Location = new System.Drawing.Point(87, 11);
            this.lvwEmpresas.Name = "lvwEmpresas";
            this.lvwEmpresas.Size = new System.Drawing.Size(419, 92);
            this.lvwEmpresas.TabIndex = 0;
            this.lvwEmpresas.UseCompatibleStateImageBehavior = false;
            this.lvwEmpresas.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 380;
            // 
            // cboDispositivo
            // 
            this.cboDispositivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDispositivo.FormattingEnabled = true;
            this.cboDispositivo.Items.AddRange(new object[] {
            "Pantalla",
            "Impresora"});
            this.cboDispositivo.Location = new System.Drawing.Point(87, 338);
            this.cboDispositivo.Name = "cboDispositivo";
            this.cboDispositivo.Size = new System.Drawing.Size(121, 21);
            this.cboDispositivo.TabIndex = 7;
            this.cboDispositivo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 211);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "No.Lote Inicial:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 314);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Modelo:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 342);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Dispositivo:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 369);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Impresora:";
            // 
            // cboImpresoras
            // 
            this.cboImpresoras.Location = new System.Drawing.Point(87, 365);
            this.cboImpresoras.MaximumSize = new System.Drawing.Size(3250, 27);
            this.cboImpresoras.Name = "cboImpresoras";
            this.cboImpresoras.Size = new System.Drawing.Size(202, 21);
            this.cboImpresoras.TabIndex = 8;
            this.cboImpresoras.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Controls_KeyUp);
            // 
            // frmInformeProduccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 440);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmInformeProduccion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Informe de Producción";
            this.Load += new System.EventHandler(this.frmInformeProduccion_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmInformeProduccion_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MaskedTextBox mtxtFechaIni;
        private System.Windows.Forms.MaskedTextBox mtxtFechaFin;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboDispositivo;
        private ComboxImpresoras cboImpresoras;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView lvwEmpresas;
        private System.Windows.Forms.ListView lvwMateriales;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox txtNoLoteF;
        private System.Windows.Forms.TextBox txtNoLoteI;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboModelos;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblFechaMensualFin;
        private System.Windows.Forms.Label lblFechaMensualIni;
    }
}
