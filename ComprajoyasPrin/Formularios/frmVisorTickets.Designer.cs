namespace CompraJoyas
{
    partial class frmVisorTickets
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
            this.label4 = new System.Windows.Forms.Label();
            this.cboTienda = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboTipoTicket = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTicket_FechaIni = new System.Windows.Forms.MaskedTextBox();
            this.txtTicket_FechaFin = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTicketAgente = new System.Windows.Forms.TextBox();
            this.chkTicketsSinFicha = new System.Windows.Forms.CheckBox();
            this.chkTotal = new System.Windows.Forms.CheckBox();
            this.btnTicketActualizar = new System.Windows.Forms.Button();
            this.dgvTickets = new System.Windows.Forms.DataGridView();
            this.cTicket_CodTienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_TiendaNCorto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Tienda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Codigo = new System.Windows.Forms.DataGridViewLinkColumn();
            this.cTicket_Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_NoSobre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_NIF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_CodAgente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Agente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Periodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_CodPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_NoFicha = new System.Windows.Forms.DataGridViewLinkColumn();
            this.cTicket_Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTicket_Retirado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTickets)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Tienda:";
            // 
            // cboTienda
            // 
            this.cboTienda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTienda.FormattingEnabled = true;
            this.cboTienda.Location = new System.Drawing.Point(53, 7);
            this.cboTienda.Name = "cboTienda";
            this.cboTienda.Size = new System.Drawing.Size(180, 21);
            this.cboTienda.TabIndex = 0;
            this.cboTienda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(241, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Tipo:";
            // 
            // cboTipoTicket
            // 
            this.cboTipoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoTicket.FormattingEnabled = true;
            this.cboTipoTicket.Location = new System.Drawing.Point(276, 7);
            this.cboTipoTicket.Name = "cboTipoTicket";
            this.cboTipoTicket.Size = new System.Drawing.Size(110, 21);
            this.cboTipoTicket.TabIndex = 1;
            this.cboTipoTicket.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(394, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Fecha:";
            // 
            // txtTicket_FechaIni
            // 
            this.txtTicket_FechaIni.Location = new System.Drawing.Point(437, 7);
            this.txtTicket_FechaIni.Mask = "00/00/0000";
            this.txtTicket_FechaIni.Name = "txtTicket_FechaIni";
            this.txtTicket_FechaIni.PromptChar = ' ';
            this.txtTicket_FechaIni.Size = new System.Drawing.Size(83, 20);
            this.txtTicket_FechaIni.TabIndex = 2;
            this.txtTicket_FechaIni.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.txtTicket_FechaIni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtTicket_FechaFin
            // 
            this.txtTicket_FechaFin.Location = new System.Drawing.Point(526, 7);
            this.txtTicket_FechaFin.Mask = "00/00/0000";
            this.txtTicket_FechaFin.Name = "txtTicket_FechaFin";
            this.txtTicket_FechaFin.PromptChar = ' ';
            this.txtTicket_FechaFin.Size = new System.Drawing.Size(83, 20);
            this.txtTicket_FechaFin.TabIndex = 3;
            this.txtTicket_FechaFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.txtTicket_FechaFin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(617, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Agente:";
            // 
            // txtTicketAgente
            // 
            this.txtTicketAgente.Location = new System.Drawing.Point(664, 7);
            this.txtTicketAgente.MaxLength = 10;
            this.txtTicketAgente.Name = "txtTicketAgente";
            this.txtTicketAgente.Size = new System.Drawing.Size(70, 20);
            this.txtTicketAgente.TabIndex = 4;
            this.txtTicketAgente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.txtTicketAgente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // chkTicketsSinFicha
            // 
            this.chkTicketsSinFicha.AutoSize = true;
            this.chkTicketsSinFicha.Location = new System.Drawing.Point(744, 9);
            this.chkTicketsSinFicha.Name = "chkTicketsSinFicha";
            this.chkTicketsSinFicha.Size = new System.Drawing.Size(123, 17);
            this.chkTicketsSinFicha.TabIndex = 5;
            this.chkTicketsSinFicha.Text = "Solo tickets sin ficha";
            this.chkTicketsSinFicha.UseVisualStyleBackColor = true;
            this.chkTicketsSinFicha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.chkTicketsSinFicha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // chkTotal
            // 
            this.chkTotal.AutoSize = true;
            this.chkTotal.Location = new System.Drawing.Point(873, 9);
            this.chkTotal.Name = "chkTotal";
            this.chkTotal.Size = new System.Drawing.Size(50, 17);
            this.chkTotal.TabIndex = 6;
            this.chkTotal.Text = "Total";
            this.chkTotal.UseVisualStyleBackColor = true;
            this.chkTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.chkTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // btnTicketActualizar
            // 
            this.btnTicketActualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTicketActualizar.Location = new System.Drawing.Point(977, 6);
            this.btnTicketActualizar.Name = "btnTicketActualizar";
            this.btnTicketActualizar.Size = new System.Drawing.Size(75, 22);
            this.btnTicketActualizar.TabIndex = 7;
            this.btnTicketActualizar.Text = "Actualizar";
            this.btnTicketActualizar.UseVisualStyleBackColor = true;
            this.btnTicketActualizar.Click += new System.EventHandler(this.btnTicketActualizar_Click);
            // 
            // dgvTickets
            // 
            this.dgvTickets.AllowUserToAddRows = false;
            this.dgvTickets.AllowUserToDeleteRows = false;
            this.dgvTickets.AllowUserToResizeRows = false;
            this.dgvTickets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTickets.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTickets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTickets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTicket_CodTienda,
            this.cTicket_TiendaNCorto,
            this.cTicket_Tienda,
            this.cTicket_Codigo,
            this.cTicket_Fecha,
            this.cTicket_Total,
            this.cTicket_NoSobre,
            this.cTicket_NIF,
            this.cTicket_CodAgente,
            this.cTicket_Agente,
            this.cTicket_Periodo,
            this.cTicket_CodPeriodo,
            this.cTicket_NoFicha,
            this.cTicket_Tipo,
            this.cTicket_Retirado});
            this.dgvTickets.Location = new System.Drawing.Point(6, 34);
            this.dgvTickets.MultiSelect = false;
            this.dgvTickets.Name = "dgvTickets";
            this.dgvTickets.ReadOnly = true;
            this.dgvTickets.RowHeadersVisible = false;
            this.dgvTickets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTickets.Size = new System.Drawing.Size(1051, 470);
            this.dgvTickets.TabIndex = 8;
            this.dgvTickets.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTickets_CellContentClick);
            this.dgvTickets.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTickets_CellDoubleClick);
            this.dgvTickets.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTickets_CellFormatting);
            this.dgvTickets.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvTickets_DataBindingComplete);
            // 
            // cTicket_CodTienda
            // 
            this.cTicket_CodTienda.DataPropertyName = "Cod_Tienda";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTicket_CodTienda.DefaultCellStyle = dataGridViewCellStyle2;
            this.cTicket_CodTienda.HeaderText = "Cód. Tienda";
            this.cTicket_CodTienda.Name = "cTicket_CodTienda";
            this.cTicket_CodTienda.ReadOnly = true;
            this.cTicket_CodTienda.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_CodTienda.Width = 50;
            // 
            // cTicket_TiendaNCorto
            // 
            this.cTicket_TiendaNCorto.DataPropertyName = "Tienda_Nombre_Corto";
            this.cTicket_TiendaNCorto.HeaderText = "Tienda";
            this.cTicket_TiendaNCorto.Name = "cTicket_TiendaNCorto";
            this.cTicket_TiendaNCorto.ReadOnly = true;
            this.cTicket_TiendaNCorto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cTicket_Tienda
            // 
            this.cTicket_Tienda.DataPropertyName = "Tienda";
            this.cTicket_Tienda.HeaderText = "Tienda";
            this.cTicket_Tienda.Name = "cTicket_Tienda";
            this.cTicket_Tienda.ReadOnly = true;
            this.cTicket_Tienda.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_Tienda.Visible = false;
            // 
            // cTicket_Codigo
            // 
            this.cTicket_Codigo.DataPropertyName = "Codigo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTicket_Codigo.DefaultCellStyle = dataGridViewCellStyle3;
            this.cTicket_Codigo.HeaderText = "Código";
            this.cTicket_Codigo.Name = "cTicket_Codigo";
            this.cTicket_Codigo.ReadOnly = true;
            this.cTicket_Codigo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTicket_Codigo.Width = 80;
            // 
            // cTicket_Fecha
            // 
            this.cTicket_Fecha.DataPropertyName = "Fecha";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTicket_Fecha.DefaultCellStyle = dataGridViewCellStyle4;
            this.cTicket_Fecha.HeaderText = "Fecha";
            this.cTicket_Fecha.Name = "cTicket_Fecha";
            this.cTicket_Fecha.ReadOnly = true;
            this.cTicket_Fecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cTicket_Total
            // 
            this.cTicket_Total.DataPropertyName = "Total";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            this.cTicket_Total.DefaultCellStyle = dataGridViewCellStyle5;
            this.cTicket_Total.HeaderText = "Total";
            this.cTicket_Total.Name = "cTicket_Total";
            this.cTicket_Total.ReadOnly = true;
            this.cTicket_Total.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_Total.Width = 80;
            // 
            // cTicket_NoSobre
            // 
            this.cTicket_NoSobre.DataPropertyName = "NoSobre";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTicket_NoSobre.DefaultCellStyle = dataGridViewCellStyle6;
            this.cTicket_NoSobre.HeaderText = "No. Sobre";
            this.cTicket_NoSobre.Name = "cTicket_NoSobre";
            this.cTicket_NoSobre.ReadOnly = true;
            this.cTicket_NoSobre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_NoSobre.Width = 80;
            // 
            // cTicket_NIF
            // 
            this.cTicket_NIF.DataPropertyName = "NIF";
            this.cTicket_NIF.HeaderText = "NIF";
            this.cTicket_NIF.Name = "cTicket_NIF";
            this.cTicket_NIF.ReadOnly = true;
            this.cTicket_NIF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_NIF.Width = 90;
            // 
            // cTicket_CodAgente
            // 
            this.cTicket_CodAgente.DataPropertyName = "Agente";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTicket_CodAgente.DefaultCellStyle = dataGridViewCellStyle7;
            this.cTicket_CodAgente.HeaderText = "Cod. Agente";
            this.cTicket_CodAgente.Name = "cTicket_CodAgente";
            this.cTicket_CodAgente.ReadOnly = true;
            this.cTicket_CodAgente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_CodAgente.Width = 50;
            // 
            // cTicket_Agente
            // 
            this.cTicket_Agente.DataPropertyName = "Desc_Agente";
            this.cTicket_Agente.HeaderText = "Nombre Agente";
            this.cTicket_Agente.Name = "cTicket_Agente";
            this.cTicket_Agente.ReadOnly = true;
            this.cTicket_Agente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cTicket_Periodo
            // 
            this.cTicket_Periodo.DataPropertyName = "Desc_Periodo";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTicket_Periodo.DefaultCellStyle = dataGridViewCellStyle8;
            this.cTicket_Periodo.HeaderText = "Período Ficha";
            this.cTicket_Periodo.Name = "cTicket_Periodo";
            this.cTicket_Periodo.ReadOnly = true;
            this.cTicket_Periodo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_Periodo.Width = 80;
            // 
            // cTicket_CodPeriodo
            // 
            this.cTicket_CodPeriodo.DataPropertyName = "PeriodoFicha";
            this.cTicket_CodPeriodo.HeaderText = "CodPeriodo";
            this.cTicket_CodPeriodo.Name = "cTicket_CodPeriodo";
            this.cTicket_CodPeriodo.ReadOnly = true;
            this.cTicket_CodPeriodo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cTicket_CodPeriodo.Visible = false;
            // 
            // cTicket_NoFicha
            // 
            this.cTicket_NoFicha.DataPropertyName = "NoFicha";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cTicket_NoFicha.DefaultCellStyle = dataGridViewCellStyle9;
            this.cTicket_NoFicha.HeaderText = "No.Ficha";
            this.cTicket_NoFicha.Name = "cTicket_NoFicha";
            this.cTicket_NoFicha.ReadOnly = true;
            this.cTicket_NoFicha.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cTicket_NoFicha.Width = 80;
            // 
            // cTicket_Tipo
            // 
            this.cTicket_Tipo.DataPropertyName = "Tipo";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cTicket_Tipo.DefaultCellStyle = dataGridViewCellStyle10;
            this.cTicket_Tipo.HeaderText = "Tipo";
            this.cTicket_Tipo.Name = "cTicket_Tipo";
            this.cTicket_Tipo.ReadOnly = true;
            this.cTicket_Tipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cTicket_Retirado
            // 
            this.cTicket_Retirado.DataPropertyName = "Referencia";
            this.cTicket_Retirado.HeaderText = "Retirado";
            this.cTicket_Retirado.Name = "cTicket_Retirado";
            this.cTicket_Retirado.ReadOnly = true;
            this.cTicket_Retirado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmVisorTickets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1063, 510);
            this.Controls.Add(this.dgvTickets);
            this.Controls.Add(this.btnTicketActualizar);
            this.Controls.Add(this.chkTotal);
            this.Controls.Add(this.chkTicketsSinFicha);
            this.Controls.Add(this.txtTicketAgente);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTicket_FechaFin);
            this.Controls.Add(this.txtTicket_FechaIni);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboTipoTicket);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboTienda);
            this.Controls.Add(this.label4);
            this.Name = "frmVisorTickets";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Visor de Tickets";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmVisorTickets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTickets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboTienda;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboTipoTicket;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox txtTicket_FechaIni;
        private System.Windows.Forms.MaskedTextBox txtTicket_FechaFin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTicketAgente;
        private System.Windows.Forms.CheckBox chkTicketsSinFicha;
        private System.Windows.Forms.CheckBox chkTotal;
        private System.Windows.Forms.Button btnTicketActualizar;
        private System.Windows.Forms.DataGridView dgvTickets;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_CodTienda;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_TiendaNCorto;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Tienda;
        private System.Windows.Forms.DataGridViewLinkColumn cTicket_Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Fecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_NoSobre;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_NIF;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_CodAgente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Agente;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Periodo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_CodPeriodo;
        private System.Windows.Forms.DataGridViewLinkColumn cTicket_NoFicha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTicket_Retirado;
    }
}
