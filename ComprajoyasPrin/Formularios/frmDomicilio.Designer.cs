namespace CompraJoyas
{
    partial class frmDomicilio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNIF = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPais = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboTipoVia = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNombreVia = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEscalera = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPiso = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPuerta = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboProvincia = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCodigoPostal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDomicilio = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstDirecciones = new System.Windows.Forms.ListBox();
            this.btnUsarDireccion = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNIF
            // 
            this.lblNIF.AutoSize = true;
            this.lblNIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNIF.Location = new System.Drawing.Point(9, 12);
            this.lblNIF.Name = "lblNIF";
            this.lblNIF.Size = new System.Drawing.Size(31, 13);
            this.lblNIF.TabIndex = 0;
            this.lblNIF.Text = "NIF:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "País:";
            // 
            // cboPais
            // 
            this.cboPais.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPais.FormattingEnabled = true;
            this.cboPais.Location = new System.Drawing.Point(100, 36);
            this.cboPais.Name = "cboPais";
            this.cboPais.Size = new System.Drawing.Size(300, 21);
            this.cboPais.TabIndex = 1;
            this.cboPais.SelectedIndexChanged += new System.EventHandler(this.cboPais_SelectedIndexChanged);
            this.cboPais.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Tipo de vía:";
            // 
            // cboTipoVia
            // 
            this.cboTipoVia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoVia.FormattingEnabled = true;
            this.cboTipoVia.Location = new System.Drawing.Point(100, 63);
            this.cboTipoVia.Name = "cboTipoVia";
            this.cboTipoVia.Size = new System.Drawing.Size(160, 21);
            this.cboTipoVia.TabIndex = 2;
            this.cboTipoVia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nombre vía:";
            // 
            // txtNombreVia
            // 
            this.txtNombreVia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombreVia.Location = new System.Drawing.Point(100, 90);
            this.txtNombreVia.MaxLength = 100;
            this.txtNombreVia.Name = "txtNombreVia";
            this.txtNombreVia.Size = new System.Drawing.Size(300, 20);
            this.txtNombreVia.TabIndex = 3;
            this.txtNombreVia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Número:";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(100, 117);
            this.txtNumero.MaxLength = 5;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(45, 20);
            this.txtNumero.TabIndex = 4;
            this.txtNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeros_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(152, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Esc.:";
            // 
            // txtEscalera
            // 
            this.txtEscalera.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEscalera.Location = new System.Drawing.Point(185, 117);
            this.txtEscalera.MaxLength = 10;
            this.txtEscalera.Name = "txtEscalera";
            this.txtEscalera.Size = new System.Drawing.Size(40, 20);
            this.txtEscalera.TabIndex = 5;
            this.txtEscalera.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(232, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Piso:";
            // 
            // txtPiso
            // 
            this.txtPiso.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPiso.Location = new System.Drawing.Point(265, 117);
            this.txtPiso.MaxLength = 10;
            this.txtPiso.Name = "txtPiso";
            this.txtPiso.Size = new System.Drawing.Size(40, 20);
            this.txtPiso.TabIndex = 6;
            this.txtPiso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(312, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Puerta:";
            // 
            // txtPuerta
            // 
            this.txtPuerta.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPuerta.Location = new System.Drawing.Point(355, 117);
            this.txtPuerta.MaxLength = 10;
            this.txtPuerta.Name = "txtPuerta";
            this.txtPuerta.Size = new System.Drawing.Size(45, 20);
            this.txtPuerta.TabIndex = 7;
            this.txtPuerta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Provincia:";
            // 
            // cboProvincia
            // 
            this.cboProvincia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProvincia.FormattingEnabled = true;
            this.cboProvincia.Location = new System.Drawing.Point(100, 144);
            this.cboProvincia.Name = "cboProvincia";
            this.cboProvincia.Size = new System.Drawing.Size(300, 21);
            this.cboProvincia.TabIndex = 8;
            this.cboProvincia.SelectedIndexChanged += new System.EventHandler(this.cboProvincia_SelectedIndexChanged);
            this.cboProvincia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 175);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Municipio:";
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.FormattingEnabled = true;
            this.cboMunicipio.Location = new System.Drawing.Point(100, 171);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(300, 21);
            this.cboMunicipio.TabIndex = 9;
            this.cboMunicipio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 202);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Código Postal:";
            // 
            // txtCodigoPostal
            // 
            this.txtCodigoPostal.Location = new System.Drawing.Point(100, 198);
            this.txtCodigoPostal.MaxLength = 5;
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new System.Drawing.Size(60, 20);
            this.txtCodigoPostal.TabIndex = 10;
            this.txtCodigoPostal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeros_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 229);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Domicilio:";
            // 
            // txtDomicilio
            // 
            this.txtDomicilio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDomicilio.Location = new System.Drawing.Point(100, 225);
            this.txtDomicilio.MaxLength = 100;
            this.txtDomicilio.Name = "txtDomicilio";
            this.txtDomicilio.Size = new System.Drawing.Size(300, 20);
            this.txtDomicilio.TabIndex = 11;
            this.txtDomicilio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstDirecciones);
            this.groupBox1.Controls.Add(this.btnUsarDireccion);
            this.groupBox1.Location = new System.Drawing.Point(12, 255);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 105);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Direcciones anteriores";
            // 
            // lstDirecciones
            // 
            this.lstDirecciones.FormattingEnabled = true;
            this.lstDirecciones.HorizontalScrollbar = true;
            this.lstDirecciones.Location = new System.Drawing.Point(6, 19);
            this.lstDirecciones.Name = "lstDirecciones";
            this.lstDirecciones.Size = new System.Drawing.Size(296, 80);
            this.lstDirecciones.TabIndex = 0;
            this.lstDirecciones.DoubleClick += new System.EventHandler(this.lstDirecciones_DoubleClick);
            // 
            // btnUsarDireccion
            // 
            this.btnUsarDireccion.Location = new System.Drawing.Point(308, 19);
            this.btnUsarDireccion.Name = "btnUsarDireccion";
            this.btnUsarDireccion.Size = new System.Drawing.Size(74, 23);
            this.btnUsarDireccion.TabIndex = 1;
            this.btnUsarDireccion.Text = "Usar";
            this.btnUsarDireccion.UseVisualStyleBackColor = true;
            this.btnUsarDireccion.Click += new System.EventHandler(this.btnUsarDireccion_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(226, 368);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(85, 23);
            this.btnAceptar.TabIndex = 13;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(315, 368);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 23);
            this.btnCancelar.TabIndex = 14;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmDomicilio
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(412, 400);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtDomicilio);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtCodigoPostal);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboMunicipio);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboProvincia);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPuerta);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPiso);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtEscalera);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNombreVia);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboTipoVia);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboPais);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblNIF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDomicilio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Domicilio";
            this.VisibleChanged += new System.EventHandler(this.frmDomicilio_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNIF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboPais;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboTipoVia;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNombreVia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNumero;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEscalera;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPiso;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPuerta;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboProvincia;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCodigoPostal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtDomicilio;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lstDirecciones;
        private System.Windows.Forms.Button btnUsarDireccion;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
