namespace CompraJoyas
{
    partial class frmVisor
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboFichaEstados = new System.Windows.Forms.ComboBox();
            this.txtFicha_NoLote = new System.Windows.Forms.TextBox();
            this.txtFicha_FechaIni = new System.Windows.Forms.MaskedTextBox();
            this.txtFicha_FechaFin = new System.Windows.Forms.MaskedTextBox();
            this.btnFichaActualizar = new System.Windows.Forms.Button();
            this.dgvFichas = new System.Windows.Forms.DataGridView();
            this.cPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDesPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCodTienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTiendaNCorto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNoFicha = new System.Windows.Forms.DataGridViewLinkColumn();
            this.cTicket = new System.Windows.Forms.DataGridViewLinkColumn();
            this.cImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAgente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAgenteNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDNI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDomicilio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPais = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTelefono = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNoLote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUsuarioAlta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cUsuarioMod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaMod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaUltImpresion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaBaja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.cboTipoTicket = new System.Windows.Forms.ComboBox();
            this.chkTicketsSinFicha = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTicketAgente = new System.Windows.Forms.TextBox();
            this.txtTicket_FechaIni = new System.Windows.Forms.MaskedTextBox();
            this.txtTicket_FechaFin = new System.Windows.Forms.MaskedTextBox();
            this.btnTicketActualizar = new System.Windows.Forms.Button();
            this.dgvTickets = new System.Windows.Forms.DataGridView();
            this.cTicket_CodTienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_TiendaNCorto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Tienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Codigo = new System.Windows.Forms.DataGridViewLinkColumn();
            this.cTicket_Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_NoSobre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_CodAgente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Agente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Periodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_CodPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_NoFicha = new System.Windows.Forms.DataGridViewLinkColumn();
            this.cTicket_Tipo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cTicket_Retirado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRDepositoAgente = new System.Windows.Forms.TextBox();
            this.txtRDeposito_FechaIni = new System.Windows.Forms.MaskedTextBox();
            this.txtRDeposito_FechaFin = new System.Windows.Forms.MaskedTextBox();
            this.btnRDepositoActualizar = new System.Windows.Forms.Button();
            this.dgvRDepositos = new System.Windows.Forms.DataGridView();
            this.cboFichaTienda = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cRDeposito_CodTienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_Tienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_TiendaNCorto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_CodAgente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_Agente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRDeposito_NoDeposito = new System.Windows.Forms.DataGridViewLinkColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFichas)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTickets)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRDepositos)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1066, 536);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cboFichaEstados);
            this.tabPage1.Controls.Add(this.txtFicha_NoLote);
            this.tabPage1.Controls.Add(this.txtFicha_FechaIni);
            this.tabPage1.Controls.Add(this.txtFicha_FechaFin);
            this.tabPage1.Controls.Add(this.btnFichaActualizar);
            this.tabPage1.Controls.Add(this.dgvFichas);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1058, 510);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Fichas";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(429, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "No. Lote:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(203, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Fecha:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Estado:";
            // 
            // cboFichaEstados
            // 
            this.cboFichaEstados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFichaEstados.FormattingEnabled = true;
            this.cboFichaEstados.Location = new System.Drawing.Point(53, 7);
            this.cboFichaEstados.Name = "cboFichaEstados";
            this.cboFichaEstados.Size = new System.Drawing.Size(142, 21);
            this.cboFichaEstados.TabIndex = 1;
            this.cboFichaEstados.SelectedIndexChanged += new System.EventHandler(this.cboFichaEstados_SelectedIndexChanged);
            this.cboFichaEstados.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.cboFichaEstados.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // txtFicha_NoLote
            // 
            this.txtFicha_NoLote.Location = new System.Drawing.Point(484, 7);
            this.txtFicha_NoLote.MaxLength = 10;
            this.txtFicha_NoLote.Name = "txtFicha_NoLote";
            this.txtFicha_NoLote.Size = new System.Drawing.Size(103, 20);
            this.txtFicha_NoLote.TabIndex = 6;
            this.txtFicha_NoLote.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtFicha_NoLote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // txtFicha_FechaIni
            // 
            this.txtFicha_FechaIni.Location = new System.Drawing.Point(246, 7);
            this.txtFicha_FechaIni.Mask = "00/00/0000";
            this.txtFicha_FechaIni.Name = "txtFicha_FechaIni";
            this.txtFicha_FechaIni.PromptChar = ' ';
            this.txtFicha_FechaIni.Size = new System.Drawing.Size(83, 20);
            this.txtFicha_FechaIni.TabIndex = 4;
            this.txtFicha_FechaIni.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtFicha_FechaIni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // txtFicha_FechaFin
            // 
            this.txtFicha_FechaFin.Location = new System.Drawing.Point(335, 7);
            this.txtFicha_FechaFin.Mask = "00/00/0000";
            this.txtFicha_FechaFin.Name = "txtFicha_FechaFin";
            this.txtFicha_FechaFin.PromptChar = ' ';
            this.txtFicha_FechaFin.Size = new System.Drawing.Size(83, 20);
            this.txtFicha_FechaFin.TabIndex = 5;
            this.txtFicha_FechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtFicha_FechaFin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // btnFichaActualizar
            // 
            this.btnFichaActualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFichaActualizar.Location = new System.Drawing.Point(977, 6);
            this.btnFichaActualizar.Name = "btnFichaActualizar";
            this.btnFichaActualizar.Size = new System.Drawing.Size(75, 22);
            this.btnFichaActualizar.TabIndex = 7;
            this.btnFichaActualizar.Text = "Actualizar";
            this.btnFichaActualizar.UseVisualStyleBackColor = true;
            this.btnFichaActualizar.Click += new System.EventHandler(this.btnFichaActualizar_Click);
            // 
            // dgvFichas
            // 
            this.dgvFichas.AllowUserToAddRows = false;
            this.dgvFichas.AllowUserToDeleteRows = false;
            this.dgvFichas.AllowUserToOrderColumns = true;
            this.dgvFichas.AllowUserToResizeRows = false;
            this.dgvFichas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFichas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFichas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFichas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPeriodo,
            this.cDesPeriodo,
            this.cCodTienda,
            this.cTienda,
            this.cTiendaNCorto,
            this.cNoFicha,
            this.cTicket,
            this.cImporte,
            this.cAgente,
            this.cAgenteNombre,
            this.cNombre,
            this.cDNI,
            this.cDomicilio,
            this.cPais,
            this.cTelefono,
            this.cDescripcion,
            this.cNoLote,
            this.cUsuarioAlta,
            this.cFecha,
            this.cUsuarioMod,
            this.cFechaMod,
            this.cFechaUltImpresion,
            this.cFechaBaja});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFichas.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFichas.Location = new System.Drawing.Point(6, 40);
            this.dgvFichas.Name = "dgvFichas";
            this.dgvFichas.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFichas.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFichas.RowHeadersVisible = false;
            this.dgvFichas.Size = new System.Drawing.Size(1052, 466);
            this.dgvFichas.TabIndex = 1;
            this.dgvFichas.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFichas_CellContentClick);
            // 
            // cPeriodo
            // 
            this.cPeriodo.DataPropertyName = "Periodo";
            this.cPeriodo.HeaderText = "";
            this.cPeriodo.Name = "cPeriodo";
            this.cPeriodo.ReadOnly = true;
            this.cPeriodo.Visible = false;
            // 
            // cDesPeriodo
            // 
            this.cDesPeriodo.DataPropertyName = "DesPeriodo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cDesPeriodo.DefaultCellStyle = dataGridViewCellStyle4;
            this.cDesPeriodo.HeaderText = "Período";
            this.cDesPeriodo.Name = "cDesPeriodo";
            this.cDesPeriodo.ReadOnly = true;
            this.cDesPeriodo.Visible = false;
            this.cDesPeriodo.Width = 80;
            // 
            // cCodTienda
            // 
            this.cCodTienda.DataPropertyName = "Cod_Almacen";
            this.cCodTienda.HeaderText = "Cód.Tienda";
            this.cCodTienda.Name = "cCodTienda";
            this.cCodTienda.ReadOnly = true;
            // 
            // cTienda
            // 
            this.cTienda.DataPropertyName = "Tienda";
            this.cTienda.HeaderText = "Tienda";
            this.cTienda.Name = "cTienda";
            this.cTienda.ReadOnly = true;
            this.cTienda.Visible = false;
            this.cTienda.Width = 110;
            // 
            // cTiendaNCorto
            // 
            this.cTiendaNCorto.DataPropertyName = "Tienda_Nombre_Corto";
            this.cTiendaNCorto.HeaderText = "Tienda";
            this.cTiendaNCorto.Name = "cTiendaNCorto";
            this.cTiendaNCorto.ReadOnly = true;
            // 
            // cNoFicha
            // 
            this.cNoFicha.DataPropertyName = "NoRegistro";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cNoFicha.DefaultCellStyle = dataGridViewCellStyle5;
            this.cNoFicha.HeaderText = "No.Ficha";
            this.cNoFicha.Name = "cNoFicha";
            this.cNoFicha.ReadOnly = true;
            this.cNoFicha.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cNoFicha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cNoFicha.Width = 50;
            // 
            // cTicket
            // 
            this.cTicket.DataPropertyName = "NoTicket";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTicket.DefaultCellStyle = dataGridViewCellStyle6;
            this.cTicket.HeaderText = "Ticket Asoc.";
            this.cTicket.Name = "cTicket";
            this.cTicket.ReadOnly = true;
            this.cTicket.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTicket.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cImporte
            // 
            this.cImporte.DataPropertyName = "Total";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            dataGridViewCellStyle7.NullValue = "0";
            this.cImporte.DefaultCellStyle = dataGridViewCellStyle7;
            this.cImporte.HeaderText = "Importe";
            this.cImporte.Name = "cImporte";
            this.cImporte.ReadOnly = true;
            // 
            // cAgente
            // 
            this.cAgente.DataPropertyName = "Agente";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cAgente.DefaultCellStyle = dataGridViewCellStyle8;
            this.cAgente.HeaderText = "Cód.Agente";
            this.cAgente.Name = "cAgente";
            this.cAgente.ReadOnly = true;
            // 
            // cAgenteNombre
            // 
            this.cAgenteNombre.DataPropertyName = "Desc_Agente";
            this.cAgenteNombre.HeaderText = "Nombre Agente";
            this.cAgenteNombre.Name = "cAgenteNombre";
            this.cAgenteNombre.ReadOnly = true;
            // 
            // cNombre
            // 
            this.cNombre.DataPropertyName = "Nombre";
            this.cNombre.HeaderText = "Nombre Cliente";
            this.cNombre.Name = "cNombre";
            this.cNombre.ReadOnly = true;
            this.cNombre.Width = 300;
            // 
            // cDNI
            // 
            this.cDNI.DataPropertyName = "DNI";
            this.cDNI.HeaderText = "DNI";
            this.cDNI.Name = "cDNI";
            this.cDNI.ReadOnly = true;
            // 
            // cDomicilio
            // 
            this.cDomicilio.DataPropertyName = "Domicilio";
            this.cDomicilio.HeaderText = "Dirección";
            this.cDomicilio.Name = "cDomicilio";
            this.cDomicilio.ReadOnly = true;
            // 
            // cPais
            // 
            this.cPais.DataPropertyName = "Pais";
            this.cPais.HeaderText = "País";
            this.cPais.Name = "cPais";
            this.cPais.ReadOnly = true;
            this.cPais.Visible = false;
            // 
            // cTelefono
            // 
            this.cTelefono.DataPropertyName = "Telefono";
            this.cTelefono.HeaderText = "Teléfono";
            this.cTelefono.Name = "cTelefono";
            this.cTelefono.ReadOnly = true;
            // 
            // cDescripcion
            // 
            this.cDescripcion.DataPropertyName = "Descripcion";
            this.cDescripcion.HeaderText = "Descripción";
            this.cDescripcion.Name = "cDescripcion";
            this.cDescripcion.ReadOnly = true;
            this.cDescripcion.Width = 200;
            // 
            // cNoLote
            // 
            this.cNoLote.DataPropertyName = "NoLote";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cNoLote.DefaultCellStyle = dataGridViewCellStyle9;
            this.cNoLote.HeaderText = "No.Lote";
            this.cNoLote.Name = "cNoLote";
            this.cNoLote.ReadOnly = true;
            this.cNoLote.Width = 50;
            // 
            // cUsuarioAlta
            // 
            this.cUsuarioAlta.DataPropertyName = "UsuarioAlta";
            this.cUsuarioAlta.HeaderText = "Creada Por";
            this.cUsuarioAlta.Name = "cUsuarioAlta";
            this.cUsuarioAlta.ReadOnly = true;
            // 
            // cFecha
            // 
            this.cFecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cFecha.DefaultCellStyle = dataGridViewCellStyle10;
            this.cFecha.HeaderText = "Fecha Creada";
            this.cFecha.Name = "cFecha";
            this.cFecha.ReadOnly = true;
            // 
            // cUsuarioMod
            // 
            this.cUsuarioMod.DataPropertyName = "UsuarioMod";
            this.cUsuarioMod.HeaderText = "Modificada Por";
            this.cUsuarioMod.Name = "cUsuarioMod";
            this.cUsuarioMod.ReadOnly = true;
            // 
            // cFechaMod
            // 
            this.cFechaMod.DataPropertyName = "FechaMod";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cFechaMod.DefaultCellStyle = dataGridViewCellStyle11;
            this.cFechaMod.HeaderText = "Fecha Mod.";
            this.cFechaMod.Name = "cFechaMod";
            this.cFechaMod.ReadOnly = true;
            // 
            // cFechaUltImpresion
            // 
            this.cFechaUltImpresion.DataPropertyName = "FechaUltImpresion";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cFechaUltImpresion.DefaultCellStyle = dataGridViewCellStyle12;
            this.cFechaUltImpresion.HeaderText = "Fecha Ult.Impresion";
            this.cFechaUltImpresion.Name = "cFechaUltImpresion";
            this.cFechaUltImpresion.ReadOnly = true;
            // 
            // cFechaBaja
            // 
            this.cFechaBaja.DataPropertyName = "FechaBaja";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cFechaBaja.DefaultCellStyle = dataGridViewCellStyle13;
            this.cFechaBaja.HeaderText = "FechaBaja";
            this.cFechaBaja.Name = "cFechaBaja";
            this.cFechaBaja.ReadOnly = true;
            this.cFechaBaja.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.cboTipoTicket);
            this.tabPage2.Controls.Add(this.chkTicketsSinFicha);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.txtTicketAgente);
            this.tabPage2.Controls.Add(this.txtTicket_FechaIni);
            this.tabPage2.Controls.Add(this.txtTicket_FechaFin);
            this.tabPage2.Controls.Add(this.btnTicketActualizar);
            this.tabPage2.Controls.Add(this.dgvTickets);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1058, 510);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Tickets/Depositos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Tipo:";
            // 
            // cboTipoTicket
            // 
            this.cboTipoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoTicket.FormattingEnabled = true;
            this.cboTipoTicket.Location = new System.Drawing.Point(53, 7);
            this.cboTipoTicket.Name = "cboTipoTicket";
            this.cboTipoTicket.Size = new System.Drawing.Size(142, 21);
            this.cboTipoTicket.TabIndex = 15;
            // 
            // chkTicketsSinFicha
            // 
            this.chkTicketsSinFicha.AutoSize = true;
            this.chkTicketsSinFicha.Location = new System.Drawing.Point(593, 9);
            this.chkTicketsSinFicha.Name = "chkTicketsSinFicha";
            this.chkTicketsSinFicha.Size = new System.Drawing.Size(123, 17);
            this.chkTicketsSinFicha.TabIndex = 13;
            this.chkTicketsSinFicha.Text = "Solo tickets sin ficha";
            this.chkTicketsSinFicha.UseVisualStyleBackColor = true;
            this.chkTicketsSinFicha.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.chkTicketsSinFicha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(431, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Agente:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(203, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Fecha:";
            // 
            // txtTicketAgente
            // 
            this.txtTicketAgente.Location = new System.Drawing.Point(478, 7);
            this.txtTicketAgente.MaxLength = 10;
            this.txtTicketAgente.Name = "txtTicketAgente";
            this.txtTicketAgente.Size = new System.Drawing.Size(103, 20);
            this.txtTicketAgente.TabIndex = 12;
            this.txtTicketAgente.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtTicketAgente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // txtTicket_FechaIni
            // 
            this.txtTicket_FechaIni.Location = new System.Drawing.Point(246, 7);
            this.txtTicket_FechaIni.Mask = "00/00/0000";
            this.txtTicket_FechaIni.Name = "txtTicket_FechaIni";
            this.txtTicket_FechaIni.PromptChar = ' ';
            this.txtTicket_FechaIni.Size = new System.Drawing.Size(83, 20);
            this.txtTicket_FechaIni.TabIndex = 10;
            this.txtTicket_FechaIni.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtTicket_FechaIni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // txtTicket_FechaFin
            // 
            this.txtTicket_FechaFin.Location = new System.Drawing.Point(335, 7);
            this.txtTicket_FechaFin.Mask = "00/00/0000";
            this.txtTicket_FechaFin.Name = "txtTicket_FechaFin";
            this.txtTicket_FechaFin.PromptChar = ' ';
            this.txtTicket_FechaFin.Size = new System.Drawing.Size(83, 20);
            this.txtTicket_FechaFin.TabIndex = 11;
            this.txtTicket_FechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtTicket_FechaFin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // btnTicketActualizar
            // 
            this.btnTicketActualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTicketActualizar.Location = new System.Drawing.Point(977, 6);
            this.btnTicketActualizar.Name = "btnTicketActualizar";
            this.btnTicketActualizar.Size = new System.Drawing.Size(75, 22);
            this.btnTicketActualizar.TabIndex = 14;
            this.btnTicketActualizar.Text = "Actualizar";
            this.btnTicketActualizar.UseVisualStyleBackColor = true;
            this.btnTicketActualizar.Click += new System.EventHandler(this.btnTicketActualizar_Click);
            // 
            // dgvTickets
            // 
            this.dgvTickets.AllowUserToAddRows = false;
            this.dgvTickets.AllowUserToDeleteRows = false;
            this.dgvTickets.AllowUserToOrderColumns = true;
            this.dgvTickets.AllowUserToResizeRows = false;
            this.dgvTickets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTickets.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvTickets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTickets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTicket_CodTienda,
            this.cTicket_TiendaNCorto,
            this.cTicket_Tienda,
            this.cTicket_Codigo,
            this.cTicket_Fecha,
            this.cTicket_Total,
            this.cTicket_NoSobre,
            this.cTicket_CodAgente,
            this.cTicket_Agente,
            this.cTicket_Periodo,
            this.cTicket_CodPeriodo,
            this.cTicket_NoFicha,
            this.cTicket_Tipo,
            this.cTicket_Retirado});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTickets.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvTickets.Location = new System.Drawing.Point(6, 40);
            this.dgvTickets.Name = "dgvTickets";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTickets.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvTickets.RowHeadersVisible = false;
            this.dgvTickets.Size = new System.Drawing.Size(1051, 464);
            this.dgvTickets.TabIndex = 0;
            this.dgvTickets.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTickets_CellContentClick);
            this.dgvTickets.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTickets_ColumnHeaderMouseClick);
            // 
            // cTicket_CodTienda
            // 
            this.cTicket_CodTienda.DataPropertyName = "Cod_Tienda";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTicket_CodTienda.DefaultCellStyle = dataGridViewCellStyle17;
            this.cTicket_CodTienda.HeaderText = "Cód. Tienda";
            this.cTicket_CodTienda.Name = "cTicket_CodTienda";
            this.cTicket_CodTienda.ReadOnly = true;
            this.cTicket_CodTienda.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_CodTienda.Width = 50;
            // 
            // cTicket_TiendaNCorto
            // 
            this.cTicket_TiendaNCorto.DataPropertyName = "Tienda_Nombre_Corto";
            this.cTicket_TiendaNCorto.HeaderText = "Tienda";
            this.cTicket_TiendaNCorto.Name = "cTicket_TiendaNCorto";
            this.cTicket_TiendaNCorto.ReadOnly = true;
            this.cTicket_TiendaNCorto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cTicket_Tienda
            // 
            this.cTicket_Tienda.DataPropertyName = "Tienda";
            this.cTicket_Tienda.HeaderText = "Tienda";
            this.cTicket_Tienda.Name = "cTicket_Tienda";
            this.cTicket_Tienda.ReadOnly = true;
            this.cTicket_Tienda.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_Tienda.Visible = false;
            // 
            // cTicket_Codigo
            // 
            this.cTicket_Codigo.DataPropertyName = "Codigo";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTicket_Codigo.DefaultCellStyle = dataGridViewCellStyle18;
            this.cTicket_Codigo.HeaderText = "Código";
            this.cTicket_Codigo.Name = "cTicket_Codigo";
            this.cTicket_Codigo.ReadOnly = true;
            this.cTicket_Codigo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTicket_Codigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_Codigo.Width = 80;
            // 
            // cTicket_Fecha
            // 
            this.cTicket_Fecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.Format = "d";
            dataGridViewCellStyle19.NullValue = null;
            this.cTicket_Fecha.DefaultCellStyle = dataGridViewCellStyle19;
            this.cTicket_Fecha.HeaderText = "Fecha";
            this.cTicket_Fecha.Name = "cTicket_Fecha";
            this.cTicket_Fecha.ReadOnly = true;
            this.cTicket_Fecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cTicket_Total
            // 
            this.cTicket_Total.DataPropertyName = "Total";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            dataGridViewCellStyle20.NullValue = "0";
            this.cTicket_Total.DefaultCellStyle = dataGridViewCellStyle20;
            this.cTicket_Total.HeaderText = "Total";
            this.cTicket_Total.Name = "cTicket_Total";
            this.cTicket_Total.ReadOnly = true;
            this.cTicket_Total.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_Total.Width = 80;
            // 
            // cTicket_NoSobre
            // 
            this.cTicket_NoSobre.DataPropertyName = "NoSobre";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTicket_NoSobre.DefaultCellStyle = dataGridViewCellStyle21;
            this.cTicket_NoSobre.HeaderText = "No. Sobre";
            this.cTicket_NoSobre.Name = "cTicket_NoSobre";
            this.cTicket_NoSobre.ReadOnly = true;
            this.cTicket_NoSobre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_NoSobre.Width = 80;
            // 
            // cTicket_CodAgente
            // 
            this.cTicket_CodAgente.DataPropertyName = "Agente";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTicket_CodAgente.DefaultCellStyle = dataGridViewCellStyle22;
            this.cTicket_CodAgente.HeaderText = "Cod. Agente";
            this.cTicket_CodAgente.Name = "cTicket_CodAgente";
            this.cTicket_CodAgente.ReadOnly = true;
            this.cTicket_CodAgente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_CodAgente.Width = 50;
            // 
            // cTicket_Agente
            // 
            this.cTicket_Agente.DataPropertyName = "Desc_Agente";
            this.cTicket_Agente.HeaderText = "Nombre Agente";
            this.cTicket_Agente.Name = "cTicket_Agente";
            this.cTicket_Agente.ReadOnly = true;
            this.cTicket_Agente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cTicket_Periodo
            // 
            this.cTicket_Periodo.DataPropertyName = "Desc_Periodo";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTicket_Periodo.DefaultCellStyle = dataGridViewCellStyle23;
            this.cTicket_Periodo.HeaderText = "Período Ficha";
            this.cTicket_Periodo.Name = "cTicket_Periodo";
            this.cTicket_Periodo.ReadOnly = true;
            this.cTicket_Periodo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_Periodo.Visible = false;
            this.cTicket_Periodo.Width = 80;
            // 
            // cTicket_CodPeriodo
            // 
            this.cTicket_CodPeriodo.DataPropertyName = "PeriodoFicha";
            this.cTicket_CodPeriodo.HeaderText = "CodPeriodo";
            this.cTicket_CodPeriodo.Name = "cTicket_CodPeriodo";
            this.cTicket_CodPeriodo.ReadOnly = true;
            this.cTicket_CodPeriodo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cTicket_CodPeriodo.Visible = false;
            // 
            // cTicket_NoFicha
            // 
            this.cTicket_NoFicha.DataPropertyName = "NoFicha";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTicket_NoFicha.DefaultCellStyle = dataGridViewCellStyle24;
            this.cTicket_NoFicha.HeaderText = "No.Ficha";
            this.cTicket_NoFicha.Name = "cTicket_NoFicha";
            this.cTicket_NoFicha.ReadOnly = true;
            this.cTicket_NoFicha.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTicket_NoFicha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cTicket_Tipo
            // 
            this.cTicket_Tipo.DataPropertyName = "Tipo";
            this.cTicket_Tipo.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.cTicket_Tipo.HeaderText = "Tipo";
            this.cTicket_Tipo.Name = "cTicket_Tipo";
            this.cTicket_Tipo.ReadOnly = true;
            this.cTicket_Tipo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTicket_Tipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cTicket_Retirado
            // 
            this.cTicket_Retirado.DataPropertyName = "Referencia";
            this.cTicket_Retirado.HeaderText = "Retirado";
            this.cTicket_Retirado.Name = "cTicket_Retirado";
            this.cTicket_Retirado.ReadOnly = true;
            this.cTicket_Retirado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.txtRDepositoAgente);
            this.tabPage3.Controls.Add(this.txtRDeposito_FechaIni);
            this.tabPage3.Controls.Add(this.txtRDeposito_FechaFin);
            this.tabPage3.Controls.Add(this.btnRDepositoActualizar);
            this.tabPage3.Controls.Add(this.dgvRDepositos);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1058, 510);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Retirada de Depositos";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(234, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Agente:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Fecha:";
            // 
            // txtRDepositoAgente
            // 
            this.txtRDepositoAgente.Location = new System.Drawing.Point(281, 7);
            this.txtRDepositoAgente.MaxLength = 10;
            this.txtRDepositoAgente.Name = "txtRDepositoAgente";
            this.txtRDepositoAgente.Size = new System.Drawing.Size(103, 20);
            this.txtRDepositoAgente.TabIndex = 17;
            this.txtRDepositoAgente.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtRDepositoAgente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // txtRDeposito_FechaIni
            // 
            this.txtRDeposito_FechaIni.Location = new System.Drawing.Point(48, 7);
            this.txtRDeposito_FechaIni.Mask = "00/00/0000";
            this.txtRDeposito_FechaIni.Name = "txtRDeposito_FechaIni";
            this.txtRDeposito_FechaIni.PromptChar = ' ';
            this.txtRDeposito_FechaIni.Size = new System.Drawing.Size(83, 20);
            this.txtRDeposito_FechaIni.TabIndex = 15;
            this.txtRDeposito_FechaIni.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtRDeposito_FechaIni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // txtRDeposito_FechaFin
            // 
            this.txtRDeposito_FechaFin.Location = new System.Drawing.Point(137, 7);
            this.txtRDeposito_FechaFin.Mask = "00/00/0000";
            this.txtRDeposito_FechaFin.Name = "txtRDeposito_FechaFin";
            this.txtRDeposito_FechaFin.PromptChar = ' ';
            this.txtRDeposito_FechaFin.Size = new System.Drawing.Size(83, 20);
            this.txtRDeposito_FechaFin.TabIndex = 16;
            this.txtRDeposito_FechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.txtRDeposito_FechaFin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // btnRDepositoActualizar
            // 
            this.btnRDepositoActualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRDepositoActualizar.Location = new System.Drawing.Point(977, 6);
            this.btnRDepositoActualizar.Name = "btnRDepositoActualizar";
            this.btnRDepositoActualizar.Size = new System.Drawing.Size(75, 22);
            this.btnRDepositoActualizar.TabIndex = 18;
            this.btnRDepositoActualizar.Text = "Actualizar";
            this.btnRDepositoActualizar.UseVisualStyleBackColor = true;
            this.btnRDepositoActualizar.Click += new System.EventHandler(this.btnRDepositoActualizar_Click);
            // 
            // dgvRDepositos
            // 
            this.dgvRDepositos.AllowUserToAddRows = false;
            this.dgvRDepositos.AllowUserToDeleteRows = false;
            this.dgvRDepositos.AllowUserToOrderColumns = true;
            this.dgvRDepositos.AllowUserToResizeRows = false;
            this.dgvRDepositos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRDepositos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvRDepositos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRDepositos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cRDeposito_CodTienda,
            this.cRDeposito_Tienda,
            this.cRDeposito_TiendaNCorto,
            this.cRDeposito_Codigo,
            this.cRDeposito_Fecha,
            this.cRDeposito_Total,
            this.cRDeposito_CodAgente,
            this.cRDeposito_Agente,
            this.cRDeposito_NoDeposito});
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRDepositos.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgvRDepositos.Location = new System.Drawing.Point(6, 40);
            this.dgvRDepositos.Name = "dgvRDepositos";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRDepositos.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvRDepositos.RowHeadersVisible = false;
            this.dgvRDepositos.Size = new System.Drawing.Size(1050, 466);
            this.dgvRDepositos.TabIndex = 1;
            this.dgvRDepositos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRDepositos_CellContentClick);
            this.dgvRDepositos.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRDepositos_ColumnHeaderMouseClick);
            // 
            // cboFichaTienda
            // 
            this.cboFichaTienda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFichaTienda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFichaTienda.FormattingEnabled = true;
            this.cboFichaTienda.Location = new System.Drawing.Point(62, 6);
            this.cboFichaTienda.Name = "cboFichaTienda";
            this.cboFichaTienda.Size = new System.Drawing.Size(559, 21);
            this.cboFichaTienda.TabIndex = 2;
            this.cboFichaTienda.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
            this.cboFichaTienda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Control_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Tiendas:";
            // 
            // cRDeposito_CodTienda
            // 
            this.cRDeposito_CodTienda.DataPropertyName = "Cod_Tienda";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cRDeposito_CodTienda.DefaultCellStyle = dataGridViewCellStyle28;
            this.cRDeposito_CodTienda.HeaderText = "Cód. Tienda";
            this.cRDeposito_CodTienda.Name = "cRDeposito_CodTienda";
            this.cRDeposito_CodTienda.ReadOnly = true;
            this.cRDeposito_CodTienda.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cRDeposito_CodTienda.Width = 50;
            // 
            // cRDeposito_Tienda
            // 
            this.cRDeposito_Tienda.DataPropertyName = "Tienda";
            this.cRDeposito_Tienda.HeaderText = "Tienda";
            this.cRDeposito_Tienda.Name = "cRDeposito_Tienda";
            this.cRDeposito_Tienda.ReadOnly = true;
            this.cRDeposito_Tienda.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cRDeposito_Tienda.Visible = false;
            // 
            // cRDeposito_TiendaNCorto
            // 
            this.cRDeposito_TiendaNCorto.DataPropertyName = "Tienda_Nombre_Corto";
            this.cRDeposito_TiendaNCorto.HeaderText = "Tienda";
            this.cRDeposito_TiendaNCorto.Name = "cRDeposito_TiendaNCorto";
            this.cRDeposito_TiendaNCorto.ReadOnly = true;
            this.cRDeposito_TiendaNCorto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cRDeposito_Codigo
            // 
            this.cRDeposito_Codigo.DataPropertyName = "Codigo";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cRDeposito_Codigo.DefaultCellStyle = dataGridViewCellStyle29;
            this.cRDeposito_Codigo.HeaderText = "Código";
            this.cRDeposito_Codigo.Name = "cRDeposito_Codigo";
            this.cRDeposito_Codigo.ReadOnly = true;
            this.cRDeposito_Codigo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cRDeposito_Codigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cRDeposito_Codigo.Width = 80;
            // 
            // cRDeposito_Fecha
            // 
            this.cRDeposito_Fecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.Format = "d";
            dataGridViewCellStyle30.NullValue = null;
            this.cRDeposito_Fecha.DefaultCellStyle = dataGridViewCellStyle30;
            this.cRDeposito_Fecha.HeaderText = "Fecha";
            this.cRDeposito_Fecha.Name = "cRDeposito_Fecha";
            this.cRDeposito_Fecha.ReadOnly = true;
            this.cRDeposito_Fecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cRDeposito_Total
            // 
            this.cRDeposito_Total.DataPropertyName = "Total";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N2";
            dataGridViewCellStyle31.NullValue = null;
            this.cRDeposito_Total.DefaultCellStyle = dataGridViewCellStyle31;
            this.cRDeposito_Total.HeaderText = "Total";
            this.cRDeposito_Total.Name = "cRDeposito_Total";
            this.cRDeposito_Total.ReadOnly = true;
            this.cRDeposito_Total.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cRDeposito_Total.Width = 80;
            // 
            // cRDeposito_CodAgente
            // 
            this.cRDeposito_CodAgente.DataPropertyName = "Agente";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cRDeposito_CodAgente.DefaultCellStyle = dataGridViewCellStyle32;
            this.cRDeposito_CodAgente.HeaderText = "Cod. Agente";
            this.cRDeposito_CodAgente.Name = "cRDeposito_CodAgente";
            this.cRDeposito_CodAgente.ReadOnly = true;
            this.cRDeposito_CodAgente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cRDeposito_CodAgente.Width = 50;
            // 
            // cRDeposito_Agente
            // 
            this.cRDeposito_Agente.DataPropertyName = "Desc_Agente";
            this.cRDeposito_Agente.HeaderText = "Nombre Agente";
            this.cRDeposito_Agente.Name = "cRDeposito_Agente";
            this.cRDeposito_Agente.ReadOnly = true;
            this.cRDeposito_Agente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cRDeposito_NoDeposito
            // 
            this.cRDeposito_NoDeposito.DataPropertyName = "NoDeposito";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cRDeposito_NoDeposito.DefaultCellStyle = dataGridViewCellStyle33;
            this.cRDeposito_NoDeposito.HeaderText = "Deposito";
            this.cRDeposito_NoDeposito.Name = "cRDeposito_NoDeposito";
            this.cRDeposito_NoDeposito.ReadOnly = true;
            this.cRDeposito_NoDeposito.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cRDeposito_NoDeposito.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cRDeposito_NoDeposito.Width = 80;
            // 
            // frmVisor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1069, 573);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboFichaTienda);
            this.Name = "frmVisor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Visor de Fichas y Tickets ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmVisor_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVisor_FormClosing);
            this.Load += new System.EventHandler(this.frmVisor_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFichas)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTickets)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRDepositos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvFichas;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnFichaActualizar;
        private System.Windows.Forms.MaskedTextBox txtFicha_FechaIni;
        private System.Windows.Forms.MaskedTextBox txtFicha_FechaFin;
        private System.Windows.Forms.TextBox txtFicha_NoLote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboFichaTienda;
        private System.Windows.Forms.ComboBox cboFichaEstados;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnTicketActualizar;
        private System.Windows.Forms.DataGridView dgvTickets;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTicketAgente;
        private System.Windows.Forms.MaskedTextBox txtTicket_FechaIni;
        private System.Windows.Forms.MaskedTextBox txtTicket_FechaFin;
        private System.Windows.Forms.CheckBox chkTicketsSinFicha;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgvRDepositos;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtRDepositoAgente;
        private System.Windows.Forms.MaskedTextBox txtRDeposito_FechaIni;
        private System.Windows.Forms.MaskedTextBox txtRDeposito_FechaFin;
        private System.Windows.Forms.Button btnRDepositoActualizar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboTipoTicket;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPeriodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDesPeriodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCodTienda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTienda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTiendaNCorto;
        private System.Windows.Forms.DataGridViewLinkColumn cNoFicha;
        private System.Windows.Forms.DataGridViewLinkColumn cTicket;
        private System.Windows.Forms.DataGridViewTextBoxColumn cImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAgente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAgenteNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDNI;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDomicilio;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPais;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTelefono;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNoLote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUsuarioAlta;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUsuarioMod;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFechaMod;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFechaUltImpresion;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFechaBaja;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_CodTienda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_TiendaNCorto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Tienda;
        private System.Windows.Forms.DataGridViewLinkColumn cTicket_Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_NoSobre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_CodAgente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Agente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Periodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_CodPeriodo;
        private System.Windows.Forms.DataGridViewLinkColumn cTicket_NoFicha;
        private System.Windows.Forms.DataGridViewComboBoxColumn cTicket_Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Retirado;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_CodTienda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_Tienda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_TiendaNCorto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_CodAgente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRDeposito_Agente;
        private System.Windows.Forms.DataGridViewLinkColumn cRDeposito_NoDeposito;
    }
}
