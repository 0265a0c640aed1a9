/*
 * Search dialog for purchase records. On load it fills the period combo and the lot number, then
 * runs a search; the results are filtered to the current store and shown in a grid with a bold
 * total row. Enter, the Accept button or a double click on a row stores that row's period and
 * register number and closes the form with OK, so the caller can read them through getPeriodo and
 * getNoRegistro. Almacen must be set before the form loads, because the first search runs from the
 * Load handler and uses it; 0 keeps every store.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmBuscar : Form
    {
        /// <summary>
        /// Cod_Almacen value that marks the summary row in the results; that row is kept, restyled
        /// and recalculated rather than filtered as a store.
        /// </summary>
        private const int ALMACEN_TOTAL = 999;

        private int almacen;
        private int periodo;
        private int noRegistro;
        /// <summary>
        /// Bold font for the summary row, created on first use in CellFormatting and reused for
        /// later cells.
        /// </summary>
        private Font fuenteTotal;

        public frmBuscar()
        {
            InitializeComponent();
        }

        public int Almacen
        {
            get { return almacen; }
            set { almacen = value; }
        }

        public int getPeriodo()
        {
            return periodo;
        }

        public int getNoRegistro()
        {
            return noRegistro;
        }

        private void frmBuscar_Load(object sender, EventArgs e)
        {
            try
            {
                cboPeriodo.Items.Clear();
                cboPeriodo.DisplayMember = "Descripcion";
                // Code 0 means no period filter; it stays selected unless the current period
                // appears in the list.
                cboPeriodo.Items.Add(new Periodo(0, "(Todos)"));
                cboPeriodo.SelectedIndex = 0;
                int periodoActual = DataPeriodo.Instance().PeriodoActual;
                foreach (Periodo p in DataPeriodo.Instance().GetPeriodos())
                {
                    int i = cboPeriodo.Items.Add(p);
                    if (p.Codigo == periodoActual)
                        cboPeriodo.SelectedIndex = i;
                }
                txtNoLote.Text = DataControlLote.Instance().NoLoteActual.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs even when filling the combo failed, so the grid still loads with whatever
            // criteria are present.
            Buscar();
        }

        private void Buscar()
        {
            DataCompras d = new DataCompras();
            dgvResultado.AutoGenerateColumns = false;
            dgvResultado.DataSource = null;
            try
            {
                int codPeriodo = cboPeriodo.SelectedItem == null ? 0 : ((Periodo)cboPeriodo.SelectedItem).Codigo;
                // An incomplete date is replaced by the empty mask text, so a partial entry is
                // never sent as a date.
                string fechaIni = mtxtFechaIni.MaskCompleted ? mtxtFechaIni.Text : "  /  /";
                string fechaFin = mtxtFechaFin.MaskCompleted ? mtxtFechaFin.Text : "  /  /";

                DataTable tabla = d.Buscar(txtNoRegistro.Text.Trim(), txtNombre.Text.Trim(), txtDNI.Text.Trim(), fechaIni, fechaFin,
                    txtNoLote.Text.Trim(), codPeriodo, almacen, true).Tables[0];
                QuitarOtrosAlmacenes(tabla);
                dgvResultado.DataSource = tabla;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            d = null;
        }

        // Buscar por No.Registro no filtra por tienda: se quitan las fichas de otras tiendas y se rehace el total
        private void QuitarOtrosAlmacenes(DataTable tabla)
        {
            // Walks backwards so that removing a row does not shift rows not yet visited. Example:
            // with store 1 and rows (1, 10), (2, 5), (999, 15), the store 2 row is dropped and the
            // total becomes 10. A non-numeric Cod_Almacen throws, and the catch in Buscar shows
            // the error.
            DataRow filaTotal = null;
            decimal total = 0;
            for (int i = tabla.Rows.Count - 1; i >= 0; i--)
            {
                DataRow fila = tabla.Rows[i];
                int codAlmacen = int.Parse(fila["Cod_Almacen"].ToString());
                if (codAlmacen == ALMACEN_TOTAL)
                {
                    filaTotal = fila;
                }
                else if (almacen != 0 && codAlmacen != almacen)
                {
                    tabla.Rows.Remove(fila);
                }
                else
                {
                    decimal importe;
                    // An unreadable Total adds 0, because TryParse leaves importe at 0.
                    decimal.TryParse(fila["Total"].ToString(), out importe);
                    total += importe;
                }
            }

            if (filaTotal != null)
            {
                // Only the summary row is left, meaning no records matched this store, so that row
                // is dropped too.
                if (tabla.Rows.Count == 1)
                    tabla.Rows.Remove(filaTotal);
                else
                    filaTotal["Total"] = total;
            }
        }

        private bool EsFilaTotal(int rowIndex)
        {
            object valor = dgvResultado.Rows[rowIndex].Cells["cCodAlmacen"].Value;
            return valor != null && valor.ToString() == ALMACEN_TOTAL.ToString();
        }

        private void Aceptar()
        {
            // The summary row has no record behind it, so selecting it does nothing.
            if (dgvResultado.CurrentRow == null || EsFilaTotal(dgvResultado.CurrentRow.Index))
                return;

            periodo = int.Parse(dgvResultado.CurrentRow.Cells["cPeriodo"].Value.ToString());
            noRegistro = int.Parse(dgvResultado.CurrentRow.Cells["cNoRegistro"].Value.ToString());
            // Setting DialogResult closes a modally shown form with OK.
            DialogResult = DialogResult.OK;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Aceptar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void dgvResultado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                Aceptar();
        }

        private void dgvResultado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Aceptar();
                e.Handled = true;
            }
        }

        private void dgvResultado_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && EsFilaTotal(e.RowIndex))
            {
                // Every cell of the summary row is bold. The name cell shows TOTAL, the total cell
                // keeps its value, and all other cells are blanked.
                e.CellStyle.Font = fuenteTotal ?? (fuenteTotal = new Font(dgvResultado.Font, FontStyle.Bold));
                if (e.ColumnIndex == dgvResultado.Columns["cNombre"].Index)
                {
                    e.Value = "TOTAL";
                    e.FormattingApplied = true;
                }
                else if (e.ColumnIndex != dgvResultado.Columns["cTotal"].Index)
                {
                    e.Value = "";
                    e.FormattingApplied = true;
                }
            }
        }

        private void Criterios_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                Buscar();
                e.Handled = true;
            }
        }

        private void txtNumeros_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                Buscar();
                e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                // Blocks everything except digits and Backspace; Enter was already handled above
                // and runs a search.
                e.Handled = true;
            }
        }
    }
}
