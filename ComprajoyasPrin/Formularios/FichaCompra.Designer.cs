namespace CompraJoyas
{
    partial class frmFichaCompra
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

        private string imgCarpeta = "";

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFichaCompra));
            this.label1 = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtApellidos = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDNI = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvResumenTipo = new System.Windows.Forms.DataGridView();
            this.Tipo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Peso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Importe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPrecioTotal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPesoTotal = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mtxtFecha = new System.Windows.Forms.MaskedTextBox();
            this.btnCambiar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNoRegistro = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.txtDetalleCompra = new System.Windows.Forms.TextBox();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPictureMsg = new System.Windows.Forms.Label();
            this.txtDescripcionJoya = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblSinDNI = new System.Windows.Forms.Label();
            this.lblConDNI = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnModificarDomicilio = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.pctFotoSinDNI = new System.Windows.Forms.PictureBox();
            this.pctBtnFotoSinDNI = new System.Windows.Forms.PictureBox();
            this.pctBtnFotoConDNI = new System.Windows.Forms.PictureBox();
            this.pctFoto = new System.Windows.Forms.PictureBox();
            this.btnZoom = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResumenTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFotoSinDNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBtnFotoSinDNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBtnFotoConDNI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFoto)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "DNI / NIE / PSP:";
            // 
            // txtNombre
            // 
            this.txtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombre.Location = new System.Drawing.Point(104, 54);
            this.txtNombre.MaxLength = 50;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(211, 20);
            this.txtNombre.TabIndex = 2;
            this.txtNombre.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Nombre:";
            // 
            // txtApellidos
            // 
            this.txtApellidos.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApellidos.Location = new System.Drawing.Point(104, 78);
            this.txtApellidos.MaxLength = 50;
            this.txtApellidos.Name = "txtApellidos";
            this.txtApellidos.Size = new System.Drawing.Size(211, 20);
            this.txtApellidos.TabIndex = 3;
            this.txtApellidos.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtApellidos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txtApellidos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Apellidos:";
            // 
            // txtDNI
            // 
            this.txtDNI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDNI.Location = new System.Drawing.Point(104, 30);
            this.txtDNI.MaxLength = 50;
            this.txtDNI.Name = "txtDNI";
            this.txtDNI.Size = new System.Drawing.Size(211, 20);
            this.txtDNI.TabIndex = 1;
            this.txtDNI.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtDNI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txtDNI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.txtDNI.Validated += new System.EventHandler(this.txtDNI_Validated);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgvResumenTipo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtPrecioTotal);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtPesoTotal);
            this.groupBox1.Location = new System.Drawing.Point(5, 297);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(605, 129);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Resumen x Tipo ";
            // 
            // dgvResumenTipo
            // 
            this.dgvResumenTipo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvResumenTipo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvResumenTipo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResumenTipo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tipo,
            this.Peso,
            this.Precio,
            this.Importe});
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvResumenTipo.DefaultCellStyle = dataGridViewCellStyle29;
            this.dgvResumenTipo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvResumenTipo.Location = new System.Drawing.Point(4, 38);
            this.dgvResumenTipo.Name = "dgvResumenTipo";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvResumenTipo.RowHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.dgvResumenTipo.Size = new System.Drawing.Size(595, 85);
            this.dgvResumenTipo.TabIndex = 10;
            this.dgvResumenTipo.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvResumenTipo_CellBeginEdit);
            this.dgvResumenTipo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResumenTipo_CellEndEdit);
            this.dgvResumenTipo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvResumenTipo_EditingControlShowing);
            this.dgvResumenTipo.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResumenTipo_RowEnter);
            this.dgvResumenTipo.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvResumenTipo_RowsRemoved);
            this.dgvResumenTipo.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResumenTipo_RowLeave);
            this.dgvResumenTipo.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResumenTipo_RowValidated);
            this.dgvResumenTipo.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvResumenTipo_RowValidating);
            this.dgvResumenTipo.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvResumenTipo_UserDeletingRow);
            this.dgvResumenTipo.Enter += new System.EventHandler(this.dgvResumenTipo_Enter);
            this.dgvResumenTipo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvResumenTipo_KeyUp);
            // 
            // Tipo
            // 
            this.Tipo.DataPropertyName = "Tipo";
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.Width = 200;
            // 
            // Peso
            // 
            this.Peso.DataPropertyName = "Peso";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N2";
            this.Peso.DefaultCellStyle = dataGridViewCellStyle31;
            this.Peso.HeaderText = "Peso(g)";
            this.Peso.MaxInputLength = 12;
            this.Peso.Name = "Peso";
            // 
            // Precio
            // 
            this.Precio.DataPropertyName = "Precio";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N2";
            dataGridViewCellStyle32.NullValue = null;
            this.Precio.DefaultCellStyle = dataGridViewCellStyle32;
            this.Precio.HeaderText = "Precio";
            this.Precio.MaxInputLength = 12;
            this.Precio.Name = "Precio";
            // 
            // Importe
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Importe.DefaultCellStyle = dataGridViewCellStyle33;
            this.Importe.HeaderText = "Importe";
            this.Importe.Name = "Importe";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(442, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Precio Total:";
            // 
            // txtPrecioTotal
            // 
            this.txtPrecioTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrecioTotal.Location = new System.Drawing.Point(515, 14);
            this.txtPrecioTotal.Name = "txtPrecioTotal";
            this.txtPrecioTotal.ReadOnly = true;
            this.txtPrecioTotal.Size = new System.Drawing.Size(84, 20);
            this.txtPrecioTotal.TabIndex = 13;
            this.txtPrecioTotal.TabStop = false;
            this.txtPrecioTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(287, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Peso Total:";
            // 
            // txtPesoTotal
            // 
            this.txtPesoTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPesoTotal.Location = new System.Drawing.Point(352, 14);
            this.txtPesoTotal.Name = "txtPesoTotal";
            this.txtPesoTotal.ReadOnly = true;
            this.txtPesoTotal.Size = new System.Drawing.Size(84, 20);
            this.txtPesoTotal.TabIndex = 14;
            this.txtPesoTotal.TabStop = false;
            this.txtPesoTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Fecha:";
            // 
            // mtxtFecha
            // 
            this.mtxtFecha.Location = new System.Drawing.Point(104, 126);
            this.mtxtFecha.Mask = "00/00/0000";
            this.mtxtFecha.Name = "mtxtFecha";
            this.mtxtFecha.PromptChar = ' ';
            this.mtxtFecha.Size = new System.Drawing.Size(132, 20);
            this.mtxtFecha.TabIndex = 6;
            this.mtxtFecha.ValidatingType = typeof(System.DateTime);
            this.mtxtFecha.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.mtxtFecha.Enter += new System.EventHandler(this.mtxtFecha_Enter);
            this.mtxtFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.mtxtFecha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.mtxtFecha.Leave += new System.EventHandler(this.mtxtFecha_Leave);
            // 
            // btnCambiar
            // 
            this.btnCambiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCambiar.Location = new System.Drawing.Point(428, 152);
            this.btnCambiar.Name = "btnCambiar";
            this.btnCambiar.Size = new System.Drawing.Size(180, 21);
            this.btnCambiar.TabIndex = 18;
            this.btnCambiar.Text = "Cambiar foto con DNI";
            this.btnCambiar.UseVisualStyleBackColor = true;
            this.btnCambiar.Click += new System.EventHandler(this.btnCambiar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEliminar.Enabled = false;
            this.btnEliminar.Location = new System.Drawing.Point(177, 431);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(84, 23);
            this.btnEliminar.TabIndex = 13;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Location = new System.Drawing.Point(435, 431);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(84, 23);
            this.btnCancelar.TabIndex = 16;
            this.btnCancelar.Text = "F12 - Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "No.Registro:";
            // 
            // txtNoRegistro
            // 
            this.txtNoRegistro.Location = new System.Drawing.Point(104, 6);
            this.txtNoRegistro.MaxLength = 50;
            this.txtNoRegistro.Name = "txtNoRegistro";
            this.txtNoRegistro.ReadOnly = true;
            this.txtNoRegistro.Size = new System.Drawing.Size(211, 20);
            this.txtNoRegistro.TabIndex = 13;
            this.txtNoRegistro.TabStop = false;
            this.txtNoRegistro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBuscar.Location = new System.Drawing.Point(91, 431);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(84, 23);
            this.btnBuscar.TabIndex = 12;
            this.btnBuscar.Text = "F3 - Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.Location = new System.Drawing.Point(349, 431);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(84, 23);
            this.btnAceptar.TabIndex = 15;
            this.btnAceptar.Text = "F9 - Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalir.Location = new System.Drawing.Point(521, 431);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(84, 23);
            this.btnSalir.TabIndex = 17;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // txtDetalleCompra
            // 
            this.txtDetalleCompra.AcceptsReturn = true;
            this.txtDetalleCompra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDetalleCompra.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDetalleCompra.Location = new System.Drawing.Point(5, 225);
            this.txtDetalleCompra.MaxLength = 1000;
            this.txtDetalleCompra.Multiline = true;
            this.txtDetalleCompra.Name = "txtDetalleCompra";
            this.txtDetalleCompra.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetalleCompra.Size = new System.Drawing.Size(306, 70);
            this.txtDetalleCompra.TabIndex = 8;
            this.txtDetalleCompra.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNuevo.Location = new System.Drawing.Point(5, 431);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(84, 23);
            this.btnNuevo.TabIndex = 11;
            this.btnNuevo.Text = "F2 - Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // openImageDialog
            // 
            this.openImageDialog.FileName = "openFileDialog1";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimir.Location = new System.Drawing.Point(263, 431);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(84, 23);
            this.btnImprimir.TabIndex = 14;
            this.btnImprimir.Text = "F8 - Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 106);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Teléfono:";
            // 
            // txtTelefono
            // 
            this.txtTelefono.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtTelefono.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefono.Location = new System.Drawing.Point(104, 102);
            this.txtTelefono.MaxLength = 9;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(211, 20);
            this.txtTelefono.TabIndex = 5;
            this.txtTelefono.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtTelefono.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefono_KeyPress);
            this.txtTelefono.Leave += new System.EventHandler(this.txtTelefono_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 211);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 19;
            this.label12.Text = "Detalle Compra";
            // 
            // lblPictureMsg
            // 
            this.lblPictureMsg.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblPictureMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPictureMsg.Location = new System.Drawing.Point(434, 9);
            this.lblPictureMsg.Name = "lblPictureMsg";
            this.lblPictureMsg.Size = new System.Drawing.Size(166, 133);
            this.lblPictureMsg.TabIndex = 0;
            this.lblPictureMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPictureMsg.Visible = false;
            this.lblPictureMsg.Click += new System.EventHandler(this.lblPictureMsg_Click);
            // 
            // txtDescripcionJoya
            // 
            this.txtDescripcionJoya.AcceptsReturn = true;
            this.txtDescripcionJoya.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescripcionJoya.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescripcionJoya.Location = new System.Drawing.Point(317, 225);
            this.txtDescripcionJoya.MaxLength = 1000;
            this.txtDescripcionJoya.Multiline = true;
            this.txtDescripcionJoya.Name = "txtDescripcionJoya";
            this.txtDescripcionJoya.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescripcionJoya.Size = new System.Drawing.Size(288, 67);
            this.txtDescripcionJoya.TabIndex = 9;
            this.txtDescripcionJoya.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(314, 211);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = "Descripción Joyas";
            // 
            // lblSinDNI
            // 
            this.lblSinDNI.AutoSize = true;
            this.lblSinDNI.BackColor = System.Drawing.Color.Transparent;
            this.lblSinDNI.Location = new System.Drawing.Point(370, 104);
            this.lblSinDNI.Name = "lblSinDNI";
            this.lblSinDNI.Size = new System.Drawing.Size(44, 13);
            this.lblSinDNI.TabIndex = 21;
            this.lblSinDNI.Text = "Sin DNI";
            this.lblSinDNI.Click += new System.EventHandler(this.pctBtnFotoSinDNI_Click);
            // 
            // lblConDNI
            // 
            this.lblConDNI.AutoSize = true;
            this.lblConDNI.BackColor = System.Drawing.Color.Transparent;
            this.lblConDNI.Location = new System.Drawing.Point(368, 46);
            this.lblConDNI.Name = "lblConDNI";
            this.lblConDNI.Size = new System.Drawing.Size(48, 13);
            this.lblConDNI.TabIndex = 21;
            this.lblConDNI.Text = "Con DNI";
            this.lblConDNI.Click += new System.EventHandler(this.pctBtnFotoConDNI_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ok_32.png");
            this.imageList1.Images.SetKeyName(1, "close_a_32.png");
            this.imageList1.Images.SetKeyName(2, "clipart4517681.png");
            this.imageList1.Images.SetKeyName(3, "clipart4517682.png");
            // 
            // btnModificarDomicilio
            // 
            this.btnModificarDomicilio.Location = new System.Drawing.Point(104, 152);
            this.btnModificarDomicilio.Name = "btnModificarDomicilio";
            this.btnModificarDomicilio.Size = new System.Drawing.Size(78, 23);
            this.btnModificarDomicilio.TabIndex = 7;
            this.btnModificarDomicilio.Text = "Modificar...";
            this.btnModificarDomicilio.UseVisualStyleBackColor = true;
            this.btnModificarDomicilio.Click += new System.EventHandler(this.btnModificarDomicilio_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 157);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Domicilio:";
            // 
            // pctFotoSinDNI
            // 
            this.pctFotoSinDNI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctFotoSinDNI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctFotoSinDNI.Location = new System.Drawing.Point(428, 1);
            this.pctFotoSinDNI.Name = "pctFotoSinDNI";
            this.pctFotoSinDNI.Size = new System.Drawing.Size(180, 150);
            this.pctFotoSinDNI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctFotoSinDNI.TabIndex = 5;
            this.pctFotoSinDNI.TabStop = false;
            this.pctFotoSinDNI.Click += new System.EventHandler(this.pctFotoSinDNI_Click);
            // 
            // pctBtnFotoSinDNI
            // 
            this.pctBtnFotoSinDNI.Location = new System.Drawing.Point(367, 62);
            this.pctBtnFotoSinDNI.Name = "pctBtnFotoSinDNI";
            this.pctBtnFotoSinDNI.Size = new System.Drawing.Size(51, 39);
            this.pctBtnFotoSinDNI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctBtnFotoSinDNI.TabIndex = 20;
            this.pctBtnFotoSinDNI.TabStop = false;
            this.pctBtnFotoSinDNI.Click += new System.EventHandler(this.pctBtnFotoSinDNI_Click);
            // 
            // pctBtnFotoConDNI
            // 
            this.pctBtnFotoConDNI.InitialImage = null;
            this.pctBtnFotoConDNI.Location = new System.Drawing.Point(367, 6);
            this.pctBtnFotoConDNI.Name = "pctBtnFotoConDNI";
            this.pctBtnFotoConDNI.Size = new System.Drawing.Size(51, 39);
            this.pctBtnFotoConDNI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctBtnFotoConDNI.TabIndex = 20;
            this.pctBtnFotoConDNI.TabStop = false;
            this.pctBtnFotoConDNI.Click += new System.EventHandler(this.pctBtnFotoConDNI_Click);
            // 
            // pctFoto
            // 
            this.pctFoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctFoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctFoto.Location = new System.Drawing.Point(428, 1);
            this.pctFoto.Name = "pctFoto";
            this.pctFoto.Size = new System.Drawing.Size(180, 150);
            this.pctFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctFoto.TabIndex = 5;
            this.pctFoto.TabStop = false;
            this.pctFoto.Click += new System.EventHandler(this.pctFoto_Click);
            // 
            // btnZoom
            // 
            this.btnZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoom.ImageIndex = 2;
            this.btnZoom.ImageList = this.imageList1;
            this.btnZoom.Location = new System.Drawing.Point(573, 3);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(32, 27);
            this.btnZoom.TabIndex = 24;
            this.btnZoom.Tag = "0";
            this.btnZoom.UseVisualStyleBackColor = true;
            this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // frmFichaCompra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 459);
            this.Controls.Add(this.btnZoom);
            this.Controls.Add(this.pctFoto);
            this.Controls.Add(this.pctFotoSinDNI);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnModificarDomicilio);
            this.Controls.Add(this.lblConDNI);
            this.Controls.Add(this.lblSinDNI);
            this.Controls.Add(this.pctBtnFotoSinDNI);
            this.Controls.Add(this.pctBtnFotoConDNI);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnCambiar);
            this.Controls.Add(this.mtxtFecha);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.txtApellidos);
            this.Controls.Add(this.txtNoRegistro);
            this.Controls.Add(this.txtDescripcionJoya);
            this.Controls.Add(this.txtDetalleCompra);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblPictureMsg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDNI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNombre);
            this.Name = "frmFichaCompra";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ficha Compra";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFichaCompra_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFichaCompra_FormClosed);
            this.Load += new System.EventHandler(this.frmFichaCompra_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResumenTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFotoSinDNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBtnFotoSinDNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBtnFotoConDNI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctFoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtApellidos;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDNI;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox mtxtFecha;
        private System.Windows.Forms.PictureBox pctFoto;
        private System.Windows.Forms.Button btnCambiar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPesoTotal;
        private System.Windows.Forms.TextBox txtPrecioTotal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNoRegistro;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.TextBox txtDetalleCompra;
        private System.Windows.Forms.DataGridView dgvResumenTipo;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.OpenFileDialog openImageDialog;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.DataGridViewComboBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Peso;
        private System.Windows.Forms.DataGridViewTextBoxColumn Precio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Importe;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblPictureMsg;
        private System.Windows.Forms.TextBox txtDescripcionJoya;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pctBtnFotoConDNI;
        private System.Windows.Forms.PictureBox pctBtnFotoSinDNI;
        private System.Windows.Forms.Label lblSinDNI;
        private System.Windows.Forms.Label lblConDNI;
        private System.Windows.Forms.PictureBox pctFotoSinDNI;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnModificarDomicilio;
        private frmDomicilio domicilio = new frmDomicilio();
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnZoom;
    }

    public enum TipoImgFoto { imgSinGrabar=1, imgGrabada = 0 };
    public enum TipoFoto { ConDNI = 1, SinDNI = 2 };
}
