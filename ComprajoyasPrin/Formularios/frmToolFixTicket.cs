/*
 * Lets an operator load one purchase, deposit or withdrawal ticket by number, edit its header
 * fields and either save them or cancel the ticket. CargarTicket fetches the ticket into the
 * shared ticket field, and MostrarTicket copies it into the controls; Limpiar empties them and
 * sets the field back to null. The save and cancel handlers write through DataTicketsAdmin and
 * then reload the ticket, so the screen always shows what was persisted. The edit group and the
 * action buttons are enabled only while a ticket is loaded.
 */
using System;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmToolFixTicket : Form
    {
        /// <summary>
        /// Holds the loaded ticket, or null when none is loaded; the save and cancel handlers do
        /// nothing while it is null.
        /// </summary>
        private DataTicket ticket = null;
        /// <summary>
        /// Store used by the Load button; it starts as the configured company code and is replaced
        /// by the store of each CargarTicket call.
        /// </summary>
        private int codAlmacen = 0;

        public frmToolFixTicket()
        {
            InitializeComponent();
            dgvLineas.AutoGenerateColumns = false;
            codAlmacen = Configuracion.Instance().Cod_Empresa;
        }

        /// <summary>
        /// CargarTicket is public and may run before the form is shown, so periods load only if
        /// missing and an already loaded ticket is not cleared.
        /// </summary>
        private void frmToolFixTicket_Load(object sender, EventArgs e)
        {
            if (cboPeriodoFicha.Items.Count == 0)
                CargarPeriodos();
            if (ticket == null)
                Limpiar();
        }

        /// <summary>
        /// Exceptions from the data layer are not caught here; btnCargar_Click catches them, while
        /// other callers must do so themselves.
        /// </summary>
        public void CargarTicket(int codAlmacen, int noTicket)
        {
            if (cboPeriodoFicha.Items.Count == 0)
                CargarPeriodos();

            this.codAlmacen = codAlmacen;
            // The number is written first so it stays in the box even when the lookup finds
            // nothing.
            txtNoTicket.Text = noTicket.ToString();

            DataTicketsAdmin d = new DataTicketsAdmin();
            ticket = d.Cargar(noTicket, false, codAlmacen);
            d = null;

            // A null result from Cargar is treated as "ticket not found" for that store.
            if (ticket == null)
            {
                Limpiar();
                MessageBox.Show("No existe el ticket " + noTicket.ToString() + " en la tienda " + codAlmacen.ToString() + ".", "Corregir Ticket", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNoTicket.Focus();
                return;
            }

            MostrarTicket();
        }

        private void CargarPeriodos()
        {
            cboPeriodoFicha.Items.Clear();
            cboPeriodoFicha.DisplayMember = "Descripcion";
            cboPeriodoFicha.ValueMember = "Codigo";
            // Code 0 means no period, and it is always the first entry; btnGuardar_Click saves 0
            // when nothing is selected.
            cboPeriodoFicha.Items.Add(new Periodo(0, "(Ninguno)"));
            foreach (Periodo p in DataPeriodo.Instance().GetPeriodos())
                cboPeriodoFicha.Items.Add(p);
        }

        /// <summary>
        /// Selects the entry whose Codigo matches. If none does, it appends a placeholder whose
        /// description is the number itself, so period 7 adds (7, "7"). A later call with 7 finds
        /// that placeholder, so it is not added twice.
        /// </summary>
        private void SeleccionarPeriodo(int periodo)
        {
            foreach (Periodo p in cboPeriodoFicha.Items)
            {
                if (p.Codigo == periodo)
                {
                    cboPeriodoFicha.SelectedItem = p;
                    return;
                }
            }
            // Items.Add returns the new index, which then becomes the selection.
            cboPeriodoFicha.SelectedIndex = cboPeriodoFicha.Items.Add(new Periodo(periodo, periodo.ToString()));
        }

        private void MostrarTicket()
        {
            lblTienda.Text = ticket.Cod_almacen.ToString() + " - " + new DataParametros().getNombreAlmacen(ticket.Cod_almacen);
            switch (ticket.Tipo)
            {
                case 0: lblTipo.Text = "COMPRA"; break;
                case 1: lblTipo.Text = "DEPOSITO"; break;
                case 2: lblTipo.Text = "RETIRADA"; break;
                default: lblTipo.Text = ticket.Tipo.ToString(); break;
            }
            lblTotal.Text = ticket.Total.ToString("N2");
            lblAsiento.Text = ticket.Asiento.ToString();
            // NoFicha -1 marks a cancelled ticket; a deposit (Tipo 1) with a nonzero Referencia
            // shows the withdrawal that took it.
            lblEstado.Text = ticket.NoFicha == -1 ? "ANULADO" : (ticket.Tipo == 1 && ticket.Referencia != 0 ? "RETIRADO (" + ticket.Referencia.ToString() + ")" : "");

            mtxtFecha.Text = ticket.Fecha.ToString("dd/MM/yyyy");
            txtNoSobre.Text = ticket.NoSobre.ToString();
            txtNIF.Text = ticket.NIF;
            // A postal code of 0 is shown blank and others are padded to five digits, so 8001
            // shows as "08001".
            txtCodigoPostal.Text = ticket.CodigoPostal == 0 ? "" : ticket.CodigoPostal.ToString("00000");
            SeleccionarPeriodo(ticket.PeriodoFicha);
            txtNoFicha.Text = ticket.NoFicha.ToString();
            txtTag.Text = ticket.Tag;

            // Setting the source to null first forces the grid to rebind even when the same list
            // is assigned again.
            dgvLineas.DataSource = null;
            dgvLineas.DataSource = ticket.Detalles;

            groupBox2.Enabled = true;
            btnGuardar.Enabled = true;
            // A cancelled ticket cannot be cancelled again.
            btnAnular.Enabled = ticket.NoFicha != -1;
        }

        private void Limpiar()
        {
            ticket = null;
            lblTienda.Text = "";
            lblTipo.Text = "";
            lblTotal.Text = "";
            lblAsiento.Text = "";
            lblEstado.Text = "";
            mtxtFecha.Text = "";
            txtNoSobre.Text = "";
            txtNIF.Text = "";
            txtCodigoPostal.Text = "";
            cboPeriodoFicha.SelectedIndex = -1;
            txtNoFicha.Text = "";
            txtTag.Text = "";
            dgvLineas.DataSource = null;

            groupBox2.Enabled = false;
            btnGuardar.Enabled = false;
            btnAnular.Enabled = false;
        }

        private void btnCargar_Click(object sender, EventArgs e)
        {
            int noTicket;
            // Rejects empty, non-numeric, zero and negative input before any lookup.
            if (!int.TryParse(txtNoTicket.Text, out noTicket) || noTicket <= 0)
            {
                MessageBox.Show("Se esperaba un número de ticket.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtNoTicket.Focus();
                return;
            }

            try
            {
                CargarTicket(codAlmacen, noTicket);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates the fields in screen order, stops at the first bad one and focuses it. Only
        /// then does it copy the values into the ticket, save, and reload.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (ticket == null)
                return;

            DateTime fecha;
            int noSobre, codigoPostal = 0, noFicha;

            if (!DateTime.TryParse(mtxtFecha.Text, out fecha))
            {
                MessageBox.Show("Se esperaba una fecha valida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                mtxtFecha.Focus();
                return;
            }

            if (!int.TryParse(txtNoSobre.Text, out noSobre) || noSobre < 0)
            {
                MessageBox.Show("El número de sobre no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtNoSobre.Focus();
                return;
            }

            // A blank postal code is allowed and keeps codigoPostal at 0, which matches the blank
            // display for 0.
            if (txtCodigoPostal.Text.Trim() != "" && (!int.TryParse(txtCodigoPostal.Text, out codigoPostal) || codigoPostal < 0))
            {
                MessageBox.Show("El código postal no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtCodigoPostal.Focus();
                return;
            }

            // Accepted values are -1 (cancelled), 0 (no form) or a positive form number.
            if (!int.TryParse(txtNoFicha.Text, out noFicha) || noFicha < -1)
            {
                MessageBox.Show("El número de ficha no es válido (0 sin ficha, -1 anulado).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtNoFicha.Focus();
                return;
            }

            string nif = txtNIF.Text.Trim().ToUpper();
            if (nif != "")
            {
                DataCliente c = new DataCliente();
                // The value is accepted if it passes either the NIF/CIF/NIE check or the passport
                // check. Otherwise the user must confirm, and the dialog defaults to No.
                if (!c.valida_NIFCIFNIE(nif) && !c.ValidarNumeroPasaporte(nif))
                {
                    if (MessageBox.Show("El NIF " + nif + " no parece válido. ¿Desea guardarlo de todas formas?", "Corregir Ticket",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        txtNIF.Focus();
                        return;
                    }
                }
            }

            int periodoFicha = cboPeriodoFicha.SelectedItem == null ? 0 : ((Periodo)cboPeriodoFicha.SelectedItem).Codigo;

            // Only the date part is edited and the original time is kept: a ticket from 03/05
            // 14:30 changed to 10/05 becomes 10/05 14:30.
            ticket.Fecha = fecha.Date + ticket.Fecha.TimeOfDay;
            ticket.NoSobre = noSobre;
            ticket.NIF = nif;
            ticket.CodigoPostal = codigoPostal;
            ticket.PeriodoFicha = periodoFicha;
            ticket.NoFicha = noFicha;
            ticket.Tag = txtTag.Text.Trim();

            Cursor = Cursors.WaitCursor;
            try
            {
                // al actualizar, Salvar vuelve a sumar las lineas al stock: el stock sumado otra vez se descuenta
                DataTicketsAdmin d = new DataTicketsAdmin();
                // Salvar returns the ticket code, and that code is used to reload the ticket.
                int codigo = d.Salvar(ticket);
                d.AnularStockAlrivan(ticket);
                d = null;
                CargarTicket(ticket.Cod_almacen, codigo);
                // The cursor is reset before each message box so the wait cursor does not stay
                // during the dialog.
                Cursor = Cursors.Default;
                MessageBox.Show("Ticket " + codigo.ToString() + " guardado.", "Corregir Ticket", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAnular_Click(object sender, EventArgs e)
        {
            if (ticket == null)
                return;

            if (ticket.NoFicha == -1)
            {
                MessageBox.Show("El ticket ya está anulado.", "Corregir Ticket", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A deposit that was already withdrawn is blocked, matching the RETIRADO state shown
            // in MostrarTicket.
            if (ticket.Tipo == 1 && ticket.Referencia != 0)
            {
                MessageBox.Show("El depósito ya fue retirado (retirada " + ticket.Referencia.ToString() + "): no se puede anular.", "Corregir Ticket", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            string aviso = "¿Desea anular el ticket " + ticket.Codigo.ToString() + " por " + ticket.Total.ToString("N2") + "?";
            if (ticket.NoFicha > 0)
                aviso += "\nEl ticket está asociado a la ficha " + ticket.NoFicha.ToString() + ".";
            aviso += "\nSe anulará su asiento contable.";

            // Defaults to No so that pressing Enter does not cancel the ticket.
            if (MessageBox.Show(aviso, "Anular Ticket", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            Cursor = Cursors.WaitCursor;
            try
            {
                DataTicketsAdmin d = new DataTicketsAdmin();
                d.Anular(ticket);
                // el material del ticket anulado sale del stock
                d.AnularStockAlrivan(ticket);
                d = null;
                // The reload shows the new state and disables the cancel button.
                CargarTicket(ticket.Cod_almacen, ticket.Codigo);
                Cursor = Cursors.Default;
                MessageBox.Show("Ticket anulado.", "Anular Ticket", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only digits and Backspace reach the box. Enter in the ticket-number box triggers a load,
        /// and every other key, including Enter itself, is suppressed.
        /// </summary>
        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (Convert.ToChar(Keys.Back) != e.KeyChar))
            {
                if (sender == txtNoTicket && e.KeyChar == Convert.ToChar(Keys.Enter))
                    btnCargar.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// F9 saves and F12 closes; the save handler itself also returns when no ticket is loaded.
        /// </summary>
        private void frmToolFixTicket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
                btnGuardar.PerformClick();
            else if (e.KeyCode == Keys.F12)
                btnCerrar.PerformClick();
        }
    }
}
