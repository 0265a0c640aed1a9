/*
 * Loads balances from DataPrestamosCompras.getSaldoAlmacenes into dgvSaldos when the form loads
 * and on each Actualizar click, and shows any exception in a message box.
 */
using System;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmVerSaldos : Form
    {
        public frmVerSaldos()
        {
            InitializeComponent();
        }

        private void frmVerSaldos_Load(object sender, EventArgs e)
        {
            CargarSaldos();
        }

        private void CargarSaldos()
        {
            // Only columns already defined on the grid are shown, and no columns are built from
            // the returned data.
            dgvSaldos.AutoGenerateColumns = false;
            // Clearing the source before fetching means a failed reload leaves an empty grid
            // instead of stale rows.
            dgvSaldos.DataSource = null;
            try
            {
                DataPrestamosCompras prestamos = new DataPrestamosCompras();
                dgvSaldos.DataSource = prestamos.getSaldoAlmacenes();
                prestamos = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            CargarSaldos();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
