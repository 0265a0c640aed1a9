/*
 * Records a deposit against a chosen store and shows that store's balance. On load, the store list
 * is filled and the configured company is preselected. Any change of store runs MostrarSaldo to
 * fetch the balance. Accepting checks the store, the date and an amount above zero, then calls
 * setIngreso. After a successful save it clears the amount and shows the refreshed balance.
 */
using System;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmPrestamos : Form
    {
        public frmPrestamos()
        {
            InitializeComponent();
        }

        private void frmPrestamos_Load(object sender, EventArgs e)
        {
            DataParametros prm = new DataParametros();
            cboAlmacen.Items.Clear();
            foreach (DataParametros empresa in prm.getPrmEmpresas())
            {
                // Items.Add returns the new item's index, so the configured company can be
                // selected as soon as it is added. Setting SelectedIndex fires
                // SelectedIndexChanged, which already loads the balance.
                int idx = cboAlmacen.Items.Add(empresa);
                if (empresa.CodEmpresa == Configuracion.Instance().Cod_Empresa)
                    cboAlmacen.SelectedIndex = idx;
            }
            // The items are DataParametros objects, so the combo shows NombreEmpresa and casts
            // SelectedItem back to read CodEmpresa.
            cboAlmacen.DisplayMember = "NombreEmpresa";
            cboAlmacen.ValueMember = "CodEmpresa";
            prm = null;

            mtxtFecha.Text = DateTime.Today.ToString("dd/MM/yyyy");
            MostrarSaldo();
        }

        private void MostrarSaldo()
        {
            // Clearing first leaves the box empty when nothing is selected or the query throws.
            txtSaldo.Text = "";
            if (cboAlmacen.SelectedItem != null)
            {
                try
                {
                    DataPrestamosCompras prestamos = new DataPrestamosCompras();
                    // N2 shows two decimals with group separators from the current culture, for
                    // example 1234.5 becomes 1,234.50 in an English culture.
                    txtSaldo.Text = prestamos.getSaldoAlmacen(((DataParametros)cboAlmacen.SelectedItem).CodEmpresa).ToString("N2");
                    prestamos = null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cboAlmacen_SelectedIndexChanged(object sender, EventArgs e)
        {
            MostrarSaldo();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DateTime fecha;
            decimal importe;

            if (cboAlmacen.SelectedItem == null)
            {
                MessageBox.Show("Se esperaba una tienda.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboAlmacen.Focus();
                return;
            }
            if (!DateTime.TryParse(mtxtFecha.Text, out fecha))
            {
                MessageBox.Show("Se esperaba una fecha valida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mtxtFecha.Focus();
                return;
            }
            // A blank, non-numeric, zero or negative amount is rejected before anything is saved.
            if (!decimal.TryParse(txtImporte.Text, out importe) || importe <= 0)
            {
                MessageBox.Show("Se esperaba un importe válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtImporte.Focus();
                return;
            }

            try
            {
                DataPrestamosCompras prestamos = new DataPrestamosCompras();
                prestamos.setIngreso(((DataParametros)cboAlmacen.SelectedItem).CodEmpresa, fecha, importe);
                prestamos = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            txtImporte.Text = "";
            // Re-reading the balance lets the message below quote the value after the deposit. If
            // that read fails, the message shows an empty balance.
            MostrarSaldo();
            MessageBox.Show("Ingreso realizado correctamente.\n\rSaldo actual: " + txtSaldo.Text, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both '.' and ',' are turned into ',', and only one is allowed, so typing "12.5"
            // yields "12,5".
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                if (((TextBox)sender).Text.IndexOf(",") == -1)
                {
                    e.KeyChar = ',';
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                // Blocks every other key except digits and Backspace.
                e.Handled = true;
            }
        }

        private void mtxtFecha_Enter(object sender, EventArgs e)
        {
            mtxtFecha.Focus();
            // Selecting all on entry lets typing replace the whole date.
            mtxtFecha.SelectAll();
        }
    }
}
