/*
 * Lets a shop list its reopened lots, close one of them again, or reopen a closed lot chosen by
 * period and number. On load it shows the shop name, fills the period list with Periodo objects,
 * preselects the current period and then fills the grid. BuscarLote validates the inputs and
 * checks the lot. The Buscar button uses it only to show details, and Reabrir calls it again
 * before asking for confirmation. Each reopen or close is followed by reloading the grid.
 */
using System;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmControlLotes : Form
    {
        public frmControlLotes()
        {
            InitializeComponent();
        }

        private void frmControlLotes_Load(object sender, EventArgs e)
        {
            lblTienda.Text = new DataParametros().getNombreAlmacen(Configuracion.Instance().Cod_Empresa);

            int periodoActual = DataPeriodo.Instance().PeriodoActual;
            cboPeriodo.Items.Clear();
            cboPeriodo.DisplayMember = "Descripcion";
            foreach (Periodo p in DataPeriodo.Instance().GetPeriodos())
            {
                // Add returns the new item's index. If no period matches the current one, nothing
                // stays selected and BuscarLote asks for a period.
                int idx = cboPeriodo.Items.Add(p);
                if (p.Codigo == periodoActual)
                    cboPeriodo.SelectedIndex = idx;
            }
            lblInfoLote.Text = "";

            CargarLotesAbiertos();
        }

        private void CargarLotesAbiertos()
        {
            // Only the designer's columns are shown, each bound through its DataPropertyName.
            dgvLotes.AutoGenerateColumns = false;
            // Cleared first, so if the query throws, the grid is left empty instead of showing
            // stale rows.
            dgvLotes.DataSource = null;
            try
            {
                dgvLotes.DataSource = DataControlLote.Instance().getLotesAbiertos();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private DataLote BuscarLote()
        {
            lblInfoLote.Text = "";
            int noLote;
            if (cboPeriodo.SelectedItem == null)
            {
                MessageBox.Show("Se esperaba un periodo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboPeriodo.Focus();
                return null;
            }
            // KeyPress lets only digits and backspace in, but text can still be pasted, so it is
            // parsed here and zero is rejected. With MaxLength 9 the largest entry, 999999999,
            // still fits in an int.
            if (!int.TryParse(txtNoLote.Text, out noLote) || noLote <= 0)
            {
                MessageBox.Show("Se esperaba un número de lote válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNoLote.Focus();
                return null;
            }

            int almacen = Configuracion.Instance().Cod_Empresa;
            int periodo = ((Periodo)cboPeriodo.SelectedItem).Codigo;

            // Null covers both a lot that does not exist and one not yet closed.
            DataLote dl = DataControlLote.Instance().getLote(almacen, periodo, noLote);
            if (dl == null)
            {
                lblInfoLote.Text = "El lote " + noLote.ToString() + " no existe o aún no se ha cerrado.";
                return null;
            }
            // A lot that is already reopened is not offered for reopening again.
            if (DataControlLote.Instance().isLoteAbierto(almacen, periodo, noLote))
            {
                lblInfoLote.Text = "El lote " + noLote.ToString() + " ya está reabierto.";
                return null;
            }

            // The fichas count is stored on the returned lot so Reabrir can quote it in its
            // confirmation.
            dl.CantFichas = DataControlLote.Instance().getCantidadFichas(almacen, periodo, noLote);
            lblInfoLote.Text = "Lote " + noLote.ToString() + " cerrado el " + dl.FechaCerrado.ToShortDateString() + ", " + dl.CantFichas.ToString() + " fichas.";
            // The checkbox names the previous lot: for lot 15 it reads "Mover sus fichas al lote
            // 14".
            chkMoverFichas.Text = "Mover sus fichas al lote " + (noLote - 1).ToString();
            return dl;
        }

        private void btnBuscarLote_Click(object sender, EventArgs e)
        {
            try
            {
                BuscarLote();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnReabrir_Click(object sender, EventArgs e)
        {
            try
            {
                // Searches again so the lot is checked against the current inputs at the moment of
                // reopening, not against those of an earlier Buscar.
                DataLote dl = BuscarLote();
                if (dl == null)
                    return;

                string mensaje = "¿Está seguro que desea reabrir el lote " + dl.NoLote.ToString() + "?";
                if (chkMoverFichas.Checked)
                    mensaje += "\n\rSus " + dl.CantFichas.ToString() + " fichas pasarán al lote " + (dl.NoLote - 1).ToString() + ".";

                // Button2 (No) is the default, so pressing Enter does not confirm.
                if (DialogResult.Yes == MessageBox.Show(mensaje, "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    // Uses the keys of the found lot, not the form fields. The checkbox decides
                    // whether its fichas move to lot NoLote - 1.
                    DataControlLote.Instance().ReabrirLote(dl.Cod_Almacen, dl.Periodo, dl.NoLote, chkMoverFichas.Checked);
                    lblInfoLote.Text = "Lote " + dl.NoLote.ToString() + " reabierto.";
                    CargarLotesAbiertos();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCerrarLote_Click(object sender, EventArgs e)
        {
            // Null when no row is current or its bound item is not a DataLote.
            DataLote dl = dgvLotes.CurrentRow == null ? null : dgvLotes.CurrentRow.DataBoundItem as DataLote;
            if (dl == null)
            {
                MessageBox.Show("Seleccione el lote reabierto que desea cerrar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (DialogResult.Yes == MessageBox.Show("¿Está seguro que desea cerrar el lote " + dl.NoLote.ToString() + " de " + dl.Nombre_Almacen + " (periodo " + dl.DescPeriodo + ")?",
                    "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                try
                {
                    DataControlLote.Instance().CerrarLoteReAbierto(dl.Cod_Almacen, dl.Periodo, dl.NoLote);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Runs even when closing failed, so the grid shows the stored state.
                CargarLotesAbiertos();
            }
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            CargarLotesAbiertos();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtNoLote_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than a digit or backspace is swallowed.
            if (!Char.IsDigit(e.KeyChar) && (Convert.ToChar(Keys.Back) != e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
