/*
 * Lists tickets in a grid, filtered by store, date range, agent, ticket type and two check boxes,
 * and opens a ticket or its purchase record from the grid. On load the store and type combos are
 * filled, both dates are set to today and the list is loaded once. CargarTickets reads the
 * filters, binds the first table that getTickets returns, and shows the store columns only for the
 * all-stores choice. A row with store 999 and type 99 is treated as a totals row: its cells are
 * blanked except date and total, which are bold, and the open handlers ignore it. Opening goes
 * through the MDI parent when it is frmMain, or else through a standalone frmToolFixTicket.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmVisorTickets : Form
    {
        /// <summary>
        /// A bold copy of the grid font, built on the first DataBindingComplete and reused for
        /// every later reload.
        /// </summary>
        private Font fuenteTotal;

        public frmVisorTickets()
        {
            InitializeComponent();
        }

        private void frmVisorTickets_Load(object sender, EventArgs e)
        {
            CargarComboAlmacenes();

            cboTipoTicket.DisplayMember = "Description";
            cboTipoTicket.ValueMember = "Value";
            cboTipoTicket.Items.Add(new GenericItem(-1, "TODOS"));
            cboTipoTicket.Items.Add(new GenericItem(0, "COMPRA"));
            cboTipoTicket.Items.Add(new GenericItem(1, "DEPOSITO"));
            cboTipoTicket.SelectedIndex = 0;

            // The dates stay as dd/MM/yyyy text and go to getTickets unparsed, so the default
            // range is only today.
            txtTicket_FechaIni.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtTicket_FechaFin.Text = DateTime.Today.ToString("dd/MM/yyyy");

            // Called last, so the combos already hold their default selections when CargarTickets
            // reads them.
            CargarTickets();
        }

        /* VisorTickets_Vista (tisajoyas.ini, visorticketsvista): 0 = los tickets de todas las tiendas,
           1 = solo los de la tienda actual */
        private void CargarComboAlmacenes()
        {
            DataParametros d = new DataParametros();
            cboTienda.Items.Clear();

            if (Configuracion.Instance().VisorTickets_Vista == 0)
            {
                // Entry with code 0: when it is chosen, CargarTickets passes 0 and makes the two
                // store columns visible.
                DataParametros tod = new DataParametros();
                tod.CodEmpresa = 0;
                tod.NombreEmpresa = "(TODAS)";
                cboTienda.Items.Add(tod);

                foreach (DataParametros p in d.getPrmEmpresas())
                    cboTienda.Items.Add(p);

                cboTienda.SelectedIndex = 0;
            }
            else
            {
                foreach (DataParametros p in d.getPrmEmpresas())
                {
                    // Only the configured store is added and selected, because Add returns the new
                    // index. If none matches, the combo stays empty and CargarTickets falls back
                    // to Cod_Empresa.
                    if (p.CodEmpresa == Configuracion.Instance().Cod_Empresa)
                        cboTienda.SelectedIndex = cboTienda.Items.Add(p);
                }
                cboTienda.Enabled = false;
            }
            cboTienda.DisplayMember = "NombreEmpresa";
            cboTienda.ValueMember = "CodEmpresa";
        }

        void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                SendKeys.Send("+{TAB}");
        }

        void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void btnTicketActualizar_Click(object sender, EventArgs e)
        {
            CargarTickets();
        }

        private void CargarTickets()
        {
            DataTicketsAdmin d = new DataTicketsAdmin();

            dgvTickets.AutoGenerateColumns = false;
            // The old rows are dropped first, so if getTickets throws, the grid stays empty and
            // only the message is shown.
            dgvTickets.DataSource = null;

            try
            {
                int tienda = Configuracion.Instance().Cod_Empresa;
                if (cboTienda.SelectedItem != null)
                    tienda = ((DataParametros)cboTienda.SelectedItem).CodEmpresa;

                int agente = 0;
                // Empty or non-numeric text leaves agente at 0, because TryParse sets 0 when it
                // fails.
                int.TryParse(txtTicketAgente.Text, out agente);

                int tipo = -1;
                if (cboTipoTicket.SelectedItem != null)
                    tipo = ((GenericItem)cboTipoTicket.SelectedItem).Value;

                DataSet ds = d.getTickets(tienda, txtTicket_FechaIni.Text, txtTicket_FechaFin.Text, chkTicketsSinFicha.Checked,
                    agente, tipo, chkTotal.Checked, 0);
                dgvTickets.DataSource = ds.Tables[0];

                // Example: choosing "(TODAS)" makes tienda 0, which shows both columns; any single
                // store hides them.
                dgvTickets.Columns["cTicket_CodTienda"].Visible = tienda == 0;
                dgvTickets.Columns["cTicket_TiendaNCorto"].Visible = tienda == 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            d = null;
        }

        /* la fila de total que agrega getTickets: Cod_Tienda 999, Tipo 99 */
        private bool EsFilaTotal(DataGridViewRow row)
        {
            // Both values are compared as strings, so int, string or DBNull cells all work. DBNull
            // gives "" and is never a totals row.
            return Convert.ToString(row.Cells["cTicket_CodTienda"].Value) == "999" && Convert.ToString(row.Cells["cTicket_Tipo"].Value) == "99";
        }

        private void dgvTickets_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The ?? with assignment builds the font once; later binds reuse the stored instance.
            Font ft = fuenteTotal ?? (fuenteTotal = new Font(dgvTickets.Font, FontStyle.Bold));
            foreach (DataGridViewRow row in dgvTickets.Rows)
            {
                if (EsFilaTotal(row))
                {
                    row.Cells["cTicket_Fecha"].Style.Font = ft;
                    row.Cells["cTicket_Total"].Style.Font = ft;
                }
            }
        }

        private void dgvTickets_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string columna = dgvTickets.Columns[e.ColumnIndex].Name;
            // These two columns return early, so in the totals row they keep their values, and the
            // bold font set in DataBindingComplete applies to them.
            if (columna == "cTicket_Fecha" || columna == "cTicket_Total")
                return;

            if (EsFilaTotal(dgvTickets.Rows[e.RowIndex]))
            {
                // Every other cell of the totals row is blanked, including Tipo, whose 99 has no
                // case in the switch below.
                e.Value = "";
                e.FormattingApplied = true;
            }
            else if (columna == "cTicket_Tipo")
            {
                // Codes 0, 1 and 2 get names; any other code keeps its raw value but is still
                // marked as formatted.
                switch (Convert.ToString(e.Value))
                {
                    case "0": e.Value = "COMPRA"; break;
                    case "1": e.Value = "DEPOSITO"; break;
                    case "2": e.Value = "RETIRADA"; break;
                }
                e.FormattingApplied = true;
            }
            else if (columna == "cTicket_Retirado" && Convert.ToString(e.Value) == "0")
            {
                // Only a Retirado of "0" is blanked; other values show as they are.
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        private void dgvTickets_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Each column lookup is by name, so a missing column throws and the catch
                    // shows the message.
                    if (e.ColumnIndex == dgvTickets.Columns["cTicket_Codigo"].Index)
                    {
                        AbrirTicket(e.RowIndex);
                    }
                    else if (e.ColumnIndex == dgvTickets.Columns["cTicket_NoFicha"].Index)
                    {
                        DataGridViewRow row = dgvTickets.Rows[e.RowIndex];
                        int noFicha = 0;
                        // The record opens only for a non-total row with a positive NoFicha under
                        // a frmMain parent; otherwise the click does nothing. A non-numeric store
                        // or period throws into the catch.
                        if (!EsFilaTotal(row) && int.TryParse(Convert.ToString(row.Cells["cTicket_NoFicha"].Value), out noFicha) && noFicha > 0
                            && this.MdiParent is frmMain)
                        {
                            ((frmMain)this.MdiParent).Open_FichaCompra(int.Parse(row.Cells["cTicket_CodTienda"].Value.ToString()),
                                                                       int.Parse(row.Cells["cTicket_CodPeriodo"].Value.ToString()),
                                                                       noFicha);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvTickets_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double clicks on the Codigo and NoFicha columns are left to CellContentClick, so a
            // ticket is not opened a second time from here.
            if (e.RowIndex < 0 || e.ColumnIndex == dgvTickets.Columns["cTicket_Codigo"].Index || e.ColumnIndex == dgvTickets.Columns["cTicket_NoFicha"].Index)
                return;

            try
            {
                AbrirTicket(e.RowIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AbrirTicket(int rowIndex)
        {
            DataGridViewRow row = dgvTickets.Rows[rowIndex];
            // The totals row has no ticket of its own, so nothing opens.
            if (EsFilaTotal(row))
                return;

            int tienda = int.Parse(row.Cells["cTicket_CodTienda"].Value.ToString());
            int codigo = int.Parse(row.Cells["cTicket_Codigo"].Value.ToString());

            // Under frmMain the form is opened by frmMain. Otherwise a new form loads the ticket
            // with CargarTicket before Show, without a modal wait.
            if (this.MdiParent is frmMain)
            {
                ((frmMain)this.MdiParent).Open_frmToolFixTicket(tienda, codigo);
            }
            else
            {
                frmToolFixTicket f = new frmToolFixTicket();
                f.CargarTicket(tienda, codigo);
                f.Show();
            }
        }
    }
}
