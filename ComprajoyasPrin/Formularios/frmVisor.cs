/*
 * Shows three filterable lists (fichas, tickets/deposits, and deposit withdrawals), all limited by
 * the shared store combo plus each tab's own date range and filters. Each refresh reads a data
 * class and fills its grid. The fichas grid is bound to the returned table. The tickets and
 * withdrawals grids are filled row by row so a bold total row can be appended; that row must be
 * removed before a header-click sort and added again after it. Link cells open other child forms
 * through the frmMain MDI parent. Column order, width and visibility of all three grids are saved
 * to user settings on closing and restored on load.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;

namespace CompraJoyas
{
    public partial class frmVisor : Form
    {
        /// <summary>
        /// The appended total row of each grid, kept so the header-click handlers can remove it
        /// before sorting; null while the grid has no total row.
        /// </summary>
        DataGridViewRow dataRowTotalTickets;
        DataGridViewRow dataRowTotalRetiradas;

        /// <summary>
        /// Running sums of the Total field, reset at the start of each load and written into the
        /// total row when it is appended.
        /// </summary>
        double totalTickets=0;
        double totalRetiradas = 0;


        public frmVisor()
        {
            InitializeComponent();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Binds the fichas grid straight to the query table. A store code of 0 is sent both when
        /// nothing is selected and when the "(TODAS)" entry (CodEmpresa 0) is chosen.
        /// </summary>
        private void btnFichaActualizar_Click(object sender, EventArgs e)
        {
            DataCompras d = new DataCompras();
            dgvFichas.AutoGenerateColumns=false;
            // Clearing the binding first means the old results are gone even if the query below
            // throws.
            dgvFichas.DataSource = null;

            try
            {
                int tienda = 0;
                if (cboFichaTienda.SelectedItem != null)
                    tienda = ((DataParametros)cboFichaTienda.SelectedItem).CodEmpresa;

                // Index 0 is "Activas" and index 1 is "Borradas", in the order Load adds them.
                // Only the deleted-fichas query shows the cFechaBaja column.
                if (cboFichaEstados.SelectedIndex == 0)
                {
                    dgvFichas.Columns["cFechaBaja"].Visible = false;
                    dgvFichas.DataSource = d.Buscar("", "", "", txtFicha_FechaIni.Text, txtFicha_FechaFin.Text, txtFicha_NoLote.Text, 0, tienda, true).Tables[0];
                    if (dgvFichas.Rows.Count > 0)
                        dgvFichas.Rows[dgvFichas.Rows.Count - 1].Cells["cImporte"].Style.Font = new Font(dgvTickets.Font, FontStyle.Bold);
                }
                else
                {
                    dgvFichas.Columns["cFechaBaja"].Visible = true;
                    dgvFichas.DataSource = d.BuscarBajas("", "", "", txtFicha_FechaIni.Text, txtFicha_FechaFin.Text, txtFicha_NoLote.Text, 0, tienda).Tables[0];
                }

                // Index 0 is the "(TODAS)" entry, so store code and name columns are shown only
                // when rows can come from several stores.
                if (cboFichaTienda.SelectedIndex == 0)
                {
                    dgvFichas.Columns["cCodTienda"].Visible = true;
                    dgvFichas.Columns["cTiendaNCorto"].Visible = true;
                }
                else
                {
                    dgvFichas.Columns["cCodTienda"].Visible = false;
                    dgvFichas.Columns["cTiendaNCorto"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            d = null;
        }

        /// <summary>
        /// Fills a store combo, optionally led by a "(TODAS)" entry with code 0. It selects the
        /// store whose code matches the configured Cod_Empresa; if several match, the last one
        /// wins.
        /// </summary>
        private void CargarComboAlmacenes(ComboBox combo, bool activarTodos)
        {
            DataParametros d = new DataParametros();
            combo.Items.Clear();

            // Activar si queremos mostrar una opcion para el total de Tickets de todas las tiendas.
            if (activarTodos)
            {
                DataParametros tod = new DataParametros();
                tod.CodEmpresa = 0;
                tod.NombreEmpresa = "(TODAS)";
                combo.Items.Add(tod);
            }

            foreach (DataParametros p in d.getPrmEmpresas())
            {
                int R = combo.Items.Add(p);
                if (p.CodEmpresa ==Configuracion.Instance().Cod_Empresa)
                {
                    combo.SelectedIndex = R;
                }
            }
            combo.DisplayMember = "NombreEmpresa";
            combo.ValueMember = "CodEmpresa";
            // With "(TODAS)" present, a count of 2 means only one real store, so there is nothing
            // to choose and the combo is locked.
            if (combo.Items.Count == 2)
                combo.Enabled = false;

            // Tag keeps the starting selection, or -1 when no store matched the configuration.
            combo.Tag = combo.SelectedIndex;
        }

        /// <summary>
        /// Prepares every filter and then opens straight onto the Tickets/Depositos tab with its
        /// data already loaded.
        /// </summary>
        private void frmVisor_Load(object sender, EventArgs e)
        {
            CargarComboAlmacenes(cboFichaTienda, true);

            cboFichaEstados.Items.Add("Activas");
            cboFichaEstados.Items.Add("Borradas");
            cboFichaEstados.SelectedIndex = 0;

            // Restores the saved layouts before any data is shown, so the first load already uses
            // them.
            LoadStateColumns();

            // Today's date as dd/MM/yyyy fills the 00/00/0000 mask exactly, for example
            // 05/03/2024.
            txtFicha_FechaIni.Text= DateTime.Today.ToString("dd/MM/yyyy");
            txtFicha_FechaFin.Text = DateTime.Today.ToString("dd/MM/yyyy");

            txtTicket_FechaIni.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtTicket_FechaFin.Text = DateTime.Today.ToString("dd/MM/yyyy");

            txtRDeposito_FechaIni.Text = DateTime.Today.ToString("dd/MM/yyyy");
            txtRDeposito_FechaFin.Text = DateTime.Today.ToString("dd/MM/yyyy");

            // The combo column turns each row's integer Tipo into its display text through Value
            // and Description. Tipo 99 shows as blank.
            DataGridViewComboBoxColumn comboBoxColumn = (DataGridViewComboBoxColumn)dgvTickets.Columns["cTicket_Tipo"];
            comboBoxColumn.Items.Clear();
            comboBoxColumn.DisplayMember = "Description";
            comboBoxColumn.ValueMember = "Value";
            comboBoxColumn.Items.Add(new GenericItem(0, "COMPRA"));
            comboBoxColumn.Items.Add(new GenericItem(1, "DEPOSITO"));
            comboBoxColumn.Items.Add(new GenericItem(2, "2"));
            comboBoxColumn.Items.Add(new GenericItem(99, ""));

            cboTipoTicket.DisplayMember = "Description";
            cboTipoTicket.ValueMember = "Value";
            cboTipoTicket.Items.Add(new GenericItem(-1, "TODOS"));
            cboTipoTicket.Items.Add(new GenericItem(0, "COMPRA"));
            cboTipoTicket.Items.Add(new GenericItem(1, "DEPOSITO"));
            cboTipoTicket.SelectedIndex = 0;

            // Page index 1 is the Tickets/Depositos tab.
            tabControl1.SelectTab(1);
            CargarTickets();
        }

        /// <summary>
        /// Wired to the filter controls in the designer: Up arrow moves focus back one control by
        /// sending Shift+Tab.
        /// </summary>
        void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                SendKeys.Send("+{TAB}");
        }

        /// <summary>
        /// Enter acts as Tab, so typing through the filters moves forward one control at a time.
        /// </summary>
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

        /// <summary>
        /// Fills the tickets grid by hand instead of binding it, because Rows.Insert, which adds
        /// the total row, cannot be used on a data-bound grid.
        /// </summary>
        private void CargarTickets()
        {
            DataTicketsAdmin d = new DataTicketsAdmin();

            dgvTickets.AutoGenerateColumns = false;
            // Rows.Clear also drops the old total row, so the stored reference is nulled to stop
            // the header-click handler removing a row that is gone.
            dgvTickets.Rows.Clear();
            dgvTickets.AllowUserToOrderColumns = false;
            totalTickets = 0;
            dataRowTotalTickets = null;
            
            try
            {
                int tienda = 0;
                if (cboFichaTienda.SelectedItem != null)
                        tienda = ((DataParametros)cboFichaTienda.SelectedItem).CodEmpresa;

                int agente = 0;
                // Empty or non-numeric text leaves agente at 0, which is what the query receives
                // as the agent filter.
                int.TryParse(txtTicketAgente.Text, out agente);

                foreach (DataRow r in d.getTickets(tienda,  txtTicket_FechaIni.Text, txtTicket_FechaFin.Text, chkTicketsSinFicha.Checked,
                    agente, ((GenericItem)cboTipoTicket.SelectedItem).Value, false,0).Tables[0].Rows)
                {
                    // Values are placed by position in the grid's column order; DataPropertyName
                    // is not used here. A parse failure (for example an empty NoFicha) throws to
                    // the catch. The rows already inserted stay, and no total row is added.
                    dgvTickets.Rows.Insert(dgvTickets.Rows.Count, 
                        int.Parse(r["Cod_Tienda"].ToString()), 
                        r["Tienda"].ToString(),
                        r["Tienda_Nombre_Corto"].ToString(), 
                        r["Codigo"].ToString(), 
                        DateTime.Parse(r["Fecha"].ToString()), 
                        double.Parse(r["Total"].ToString()), 
                        r["NoSobre"].ToString(),
                        r["Agente"].ToString(), 
                        r["Desc_Agente"].ToString(), 
                        r["Desc_Periodo"].ToString(), 
                        r["PeriodoFicha"].ToString(), 
                        int.Parse(r["NoFicha"].ToString()), 
                        int.Parse(r["Tipo"].ToString()),
                        r["Referencia"].ToString() 
            );
                    // The sum is taken from the source row, not from the grid cell, so an example
                    // of 120.50 and 79.50 accumulates to 200.
                    totalTickets += double.Parse(r["Total"].ToString());
                }

                if (cboFichaTienda.SelectedIndex == 0)
                {
                    dgvTickets.Columns["cTicket_CodTienda"].Visible = true;
                    dgvTickets.Columns["cTicket_TiendaNCorto"].Visible = true;
                }
                else
                {
                    dgvTickets.Columns["cTicket_CodTienda"].Visible = false;
                    dgvTickets.Columns["cTicket_TiendaNCorto"].Visible = false;
                }

                // The period code stays hidden, but the ficha link handler still reads it to open
                // the right ficha.
                dgvTickets.Columns["cTicket_CodPeriodo"].Visible = false;

                // Appended last so it sits below all data rows.
                Tickets_AgregarTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            d = null;

           
        }

        /// <summary>
        /// Same pattern as the ticket load for withdrawals, with only store, date and agent
        /// filters.
        /// </summary>
        private void CargarRetiradas()
        {
            DataRDepositoAdmin d = new DataRDepositoAdmin();

            dgvRDepositos.AutoGenerateColumns = false;
            dgvRDepositos.Rows.Clear();
            dgvRDepositos.AllowUserToOrderColumns = false;
            totalRetiradas = 0;
            dataRowTotalRetiradas = null;

            try
            {
                int tienda = 0;
                if (cboFichaTienda.SelectedItem != null)
                    tienda = ((DataParametros)cboFichaTienda.SelectedItem).CodEmpresa;

                int agente = 0;
                int.TryParse(txtRDepositoAgente.Text, out agente);

                foreach (DataRow r in d.getTickets(tienda, txtRDeposito_FechaIni.Text, txtRDeposito_FechaFin.Text, agente).Tables[0].Rows)
                {
                    // Positional values again, matching the nine withdrawal columns in designer
                    // order.
                    dgvRDepositos.Rows.Insert(dgvRDepositos.Rows.Count,
                        int.Parse(r["Cod_Tienda"].ToString()),
                        r["Tienda"].ToString(),
                        r["Tienda_Nombre_Corto"].ToString(),
                        r["Codigo"].ToString(),
                        DateTime.Parse(r["Fecha"].ToString()),
                        double.Parse(r["Total"].ToString()),
                        r["Agente"].ToString(),
                        r["Desc_Agente"].ToString(),
                        r["NoDeposito"].ToString());

                    totalRetiradas += double.Parse(r["Total"].ToString());
                }

                if (cboFichaTienda.SelectedIndex == 0)
                {
                    dgvRDepositos.Columns["cRDeposito_CodTienda"].Visible = true;
                    dgvRDepositos.Columns["cRDeposito_TiendaNCorto"].Visible = true;
                }
                else
                {
                    dgvRDepositos.Columns["cRDeposito_CodTienda"].Visible = false;
                    dgvRDepositos.Columns["cRDeposito_TiendaNCorto"].Visible = false;
                }

                Retiradas_AgregarTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            d = null;

            
        }

        /// <summary>
        /// Links work only for active fichas (state index 0). The ticket link opens the ticket tool
        /// and the ficha link opens the ficha by store, period and number. Casting MdiParent to
        /// frmMain requires this form to be a child of frmMain; otherwise the error is caught and
        /// shown.
        /// </summary>
        private void dgvFichas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 & cboFichaEstados.SelectedIndex == 0)
                {
                    if (e.ColumnIndex == dgvFichas.Columns["cTicket"].Index)
                    {
                        ((frmMain)this.MdiParent).Open_frmToolFixTicket(int.Parse(dgvFichas.Rows[e.RowIndex].Cells["cCodTienda"].Value.ToString()),
                            int.Parse(dgvFichas.Rows[e.RowIndex].Cells["cTicket"].Value.ToString()));
                    }
                    else if (e.ColumnIndex == dgvFichas.Columns["cNoFicha"].Index)
                    {
                        ((frmMain)this.MdiParent).Open_FichaCompra(int.Parse(dgvFichas.Rows[e.RowIndex].Cells["cCodTienda"].Value.ToString()),
                                                                   int.Parse(dgvFichas.Rows[e.RowIndex].Cells["cPeriodo"].Value.ToString()),  
                                                                   int.Parse(dgvFichas.Rows[e.RowIndex].Cells["cNoFicha"].Value.ToString()));
                    }
                
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboFichaEstados_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the ticket tool from the code link or the ficha from the number link, using the
        /// hidden period column. On the total row these cells hold empty strings, so int.Parse
        /// throws and the message box shows instead.
        /// </summary>
        private void dgvTickets_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgvTickets.Columns["cTicket_Codigo"].Index)
                    {
                        ((frmMain)this.MdiParent).Open_frmToolFixTicket(int.Parse(dgvTickets.Rows[e.RowIndex].Cells["cTicket_CodTienda"].Value.ToString()),
                            int.Parse(dgvTickets.Rows[e.RowIndex].Cells["cTicket_Codigo"].Value.ToString()));
                    }
                    else if (e.ColumnIndex == dgvTickets.Columns["cTicket_NoFicha"].Index)
                    {
                        ((frmMain)this.MdiParent).Open_FichaCompra(int.Parse(dgvTickets.Rows[e.RowIndex].Cells["cTicket_CodTienda"].Value.ToString()),
                                                                   int.Parse(dgvTickets.Rows[e.RowIndex].Cells["cTicket_CodPeriodo"].Value.ToString()),
                                                                   int.Parse(dgvTickets.Rows[e.RowIndex].Cells["cTicket_NoFicha"].Value.ToString()));
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves all three layouts to user settings and persists them at once with Save.
        /// </summary>
        void SaveStateColumns()
        {
            Properties.Settings.Default.DGViewFichaColumnsState = SaveGridStateColumns(dgvFichas);
            Properties.Settings.Default.DGViewTicketColumnsState = SaveGridStateColumns(dgvTickets);
            Properties.Settings.Default.DGViewRDepositoColumnsState= SaveGridStateColumns(dgvRDepositos);
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Each column becomes "displayIndex,width,visible", with the index padded to two digits.
        /// Example: index 3, width 80, visible gives "03,80,True".
        /// </summary>
        private StringCollection SaveGridStateColumns(DataGridView grid)
        {
            StringCollection sc = null;
            try
            {
                sc = new StringCollection();
                foreach (DataGridViewColumn r in grid.Columns)
                {
                    sc.Add(string.Format("{0},{1},{2}", r.DisplayIndex.ToString("D2"), r.Width, r.Visible));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return sc;
        }

        void LoadStateColumns()
        {
            LoadGridStateColumns(dgvFichas, Properties.Settings.Default.DGViewFichaColumnsState);
            LoadGridStateColumns(dgvTickets, Properties.Settings.Default.DGViewTicketColumnsState);
            LoadGridStateColumns(dgvRDepositos, Properties.Settings.Default.DGViewRDepositoColumnsState);
        }

        /// <summary>
        /// Applies saved entries by position: the i-th string sets the i-th column. The saved list
        /// must therefore match the grid's current column order and count. A null collection, as
        /// when nothing has been saved yet, leaves the designer layout unchanged.
        /// </summary>
        private void LoadGridStateColumns(DataGridView grid, StringCollection ColumnsState)
        {
            if (ColumnsState != null)
            {
                int i = 0;
                foreach (String e in ColumnsState)
                {
                    string[] Templ = e.Split(',');
                    // "03" parses to 3. Width and visibility come from the second and third
                    // fields.
                    grid.Columns[i].DisplayIndex = short.Parse(Templ[0]);
                    grid.Columns[i].Width = short.Parse(Templ[1]);
                    grid.Columns[i].Visible = bool.Parse(Templ[2]);
                    i++;
                }
            }
        }

        /// <summary>
        /// Layout is saved on every close, so the next Load restores it.
        /// </summary>
        private void frmVisor_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveStateColumns();
        }

        private void btnRDepositoActualizar_Click(object sender, EventArgs e)
        {
            CargarRetiradas();
        }

        private void dgvRDepositos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgvRDepositos.Columns["cRDeposito_NoDeposito"].Index)
                    {
                        ((frmMain)this.MdiParent).Open_frmToolFixTicket(int.Parse(dgvRDepositos.Rows[e.RowIndex].Cells["cRDeposito_CodTienda"].Value.ToString()),
                            int.Parse(dgvRDepositos.Rows[e.RowIndex].Cells["cRDeposito_NoDeposito"].Value.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Paints dgvFichas onto the print page's Graphics, with a clip rectangle the size of this
        /// form.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PaintEventArgs arguments = new PaintEventArgs(e.Graphics, new Rectangle(new Point(0, 0), this.Size));
            this.InvokePaint(dgvFichas, arguments);
        }

        /// <summary>
        /// Repaints all three grids whenever the form regains focus.
        /// </summary>
        private void frmVisor_Activated(object sender, EventArgs e)
        {
            dgvTickets.Refresh();
            dgvRDepositos.Refresh();
            dgvFichas.Refresh();
        }

        /// <summary>
        /// Adds the total row only when there are data rows. Its six positional values leave the
        /// first four columns blank, put "Total:" in the Fecha column and the sum in the Total
        /// column as a "0.00" string. Example: 200 shows as "200.00".
        /// </summary>
        private void Tickets_AgregarTotal()
        {
            if (dgvTickets.Rows.Count > 0)
            {
                dgvTickets.Rows.Insert(dgvTickets.Rows.Count, "", "", "", "", "Total:", totalTickets.ToString("0.00"));
                // The reference is kept so a later sort can remove exactly this row.
                dataRowTotalTickets = dgvTickets.Rows[dgvTickets.Rows.Count - 1];

                Font ft = new Font(dgvTickets.Font, FontStyle.Bold);
                dgvTickets.Rows[dgvTickets.Rows.Count - 1].Cells["cTicket_Fecha"].Style.Font = ft;
                dgvTickets.Rows[dgvTickets.Rows.Count - 1].Cells["cTicket_Total"].Style.Font = ft;
            }
        }

        /// <summary>
        /// Same total-row logic for the withdrawals grid, using its Fecha and Total columns.
        /// </summary>
        private void Retiradas_AgregarTotal()
        {
            if (dgvRDepositos.Rows.Count > 0)
            {
                dgvRDepositos.Rows.Insert(dgvRDepositos.Rows.Count, "", "", "", "", "Total:", totalRetiradas.ToString("0.00"));
                dataRowTotalRetiradas = dgvRDepositos.Rows[dgvRDepositos.Rows.Count - 1];

                Font ft = new Font(dgvRDepositos.Font, FontStyle.Bold);
                dgvRDepositos.Rows[dgvRDepositos.Rows.Count - 1].Cells["cRDeposito_Fecha"].Style.Font = ft;
                dgvRDepositos.Rows[dgvRDepositos.Rows.Count - 1].Cells["cRDeposito_Total"].Style.Font = ft;
            }
        }

        /// <summary>
        /// The columns use Programmatic sort mode, so sorting happens here. The total row is taken
        /// out first so it is not sorted among the data, then appended again at the bottom.
        /// </summary>
        private void dgvTickets_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataRowTotalTickets != null)
            {
                dgvTickets.Rows.Remove(dataRowTotalTickets);
            }

            Ordenar(dgvTickets, dgvTickets.Columns[e.ColumnIndex]);

            Tickets_AgregarTotal();
        }

        /// <summary>
        /// Toggles direction per column. Clicking the same column while it is ascending sorts
        /// descending; any other case sorts ascending and clears the old column's glyph. Example:
        /// Total clicked three times gives ascending, then descending, then ascending again.
        /// </summary>
        private void Ordenar(DataGridView grid, DataGridViewColumn newColumn)
        {
            DataGridViewColumn oldColumn = grid.SortedColumn;
            ListSortDirection direction;
            if (oldColumn != null)
            {
                if (oldColumn == newColumn && grid.SortOrder == SortOrder.Ascending)
                    direction = ListSortDirection.Descending;
                else
                {
                    direction = ListSortDirection.Ascending;
                    if (oldColumn != null)
                        oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
                direction = ListSortDirection.Ascending;

            if (newColumn == null)
            {
                MessageBox.Show("Selection no válida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Sort records newColumn as SortedColumn, and the next click reads it to decide the
            // direction.
            grid.Sort(newColumn, direction);
            newColumn.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>
        /// Same remove, sort and re-append sequence as the tickets grid, using the withdrawals
        /// total row.
        /// </summary>
        private void dgvRDepositos_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataRowTotalRetiradas != null)
            {
                dgvRDepositos.Rows.Remove(dataRowTotalRetiradas);
            }

            Ordenar(dgvRDepositos, dgvRDepositos.Columns[e.ColumnIndex]);

            Retiradas_AgregarTotal();
        }
    }
}
