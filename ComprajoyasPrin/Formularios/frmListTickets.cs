using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmListTickets : Form
    {
        private DataTicket selTicket;

        public frmListTickets()
        {
            InitializeComponent();
        }

        public DataTicket SelTicket
        {
            get { return selTicket; }
        }

        private void frmListTickets_Load(object sender, EventArgs e)
        {
            CargarTickets();
        }

        private void CargarTickets()
        {
            DataTicketsAdmin d = new DataTicketsAdmin();
            dgvTickets.AutoGenerateColumns = false;
            dgvTickets.DataSource = null;
            try
            {
                List<DataTicket> tickets = d.getTicketsSinFicha(Configuracion.Instance().Cod_Empresa);
                dgvTickets.DataSource = tickets;
                lblMensaje.Text = tickets.Count == 0 ? "No hay tickets pendientes de ficha." : "Tickets sin ficha: " + tickets.Count.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            d = null;
        }

        private void Aceptar()
        {
            if (dgvTickets.CurrentRow == null)
                return;

            DataTicket t = (DataTicket)dgvTickets.CurrentRow.DataBoundItem;
            try
            {
                DataTicketsAdmin d = new DataTicketsAdmin();
                selTicket = d.Cargar(t.Codigo, true, t.Cod_almacen);
                d = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (selTicket == null)
            {
                MessageBox.Show("El ticket " + t.Codigo.ToString() + " ya tiene ficha.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CargarTickets();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Aceptar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void dgvTickets_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                Aceptar();
        }

        private void dgvTickets_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Aceptar();
                e.Handled = true;
            }
        }
    }
}
