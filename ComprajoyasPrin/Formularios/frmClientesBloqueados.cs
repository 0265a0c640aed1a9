/*
 * Looks up a client by identity number, shows the client's name, surnames, blocked flag and
 * reason, and saves edits to them. A successful search keeps the loaded object in a field and
 * unlocks the edit area. Changing the NIF afterwards discards that object, so saving writes to the
 * client that was last looked up.
 */
using System;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmClientesBloqueados : Form
    {
        /// <summary>
        /// Client loaded by the last successful search. It is null while nothing is loaded, and
        /// then saving does nothing.
        /// </summary>
        private DataCliente cliente;

        public frmClientesBloqueados()
        {
            InitializeComponent();
        }

        private void txtNIF_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search through the button and is marked handled, so the text box does
            // not process the key itself.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnBuscar.PerformClick();
                e.Handled = true;
            }
        }

        private void txtNIF_TextChanged(object sender, EventArgs e)
        {
            // Compared in the same trimmed, upper-case form the search uses. Any other value drops
            // the loaded client and locks the edit area, so Save cannot write these fields under a
            // NIF other than the one shown.
            if (cliente != null && txtNIF.Text.Trim().ToUpper() != cliente.DNI)
            {
                cliente = null;
                txtNombre.Text = "";
                txtApellidos.Text = "";
                chkBloqueado.Checked = false;
                txtMotivo.Text = "";
                lblEstado.Text = "";
                groupBox1.Enabled = false;
                btnGuardar.Enabled = false;
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            string nif = txtNIF.Text.Trim().ToUpper();
            if (nif == "")
            {
                MessageBox.Show("Indique el NIF del cliente.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNIF.Focus();
                return;
            }

            DataCliente c = new DataCliente();
            // The number is accepted when either validator passes.
            if (!c.valida_NIFCIFNIE(nif) && !c.ValidarNumeroPasaporte(nif))
            {
                MessageBox.Show("El NIF \"" + nif + "\" no es válido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNIF.Focus();
                return;
            }

            try
            {
                c.CargarDatos(nif);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Stored only after CargarDatos succeeds, so a failed load leaves the previous state
            // untouched.
            cliente = c;
            txtNombre.Text = c.Nombre;
            txtApellidos.Text = c.Apellidos;
            chkBloqueado.Checked = c.Bloqueado;
            txtMotivo.Text = c.Motivo;
            // A null name after loading is treated as a client not yet registered. The fields stay
            // editable so the name and surnames can be entered.
            lblEstado.Text = c.Nombre == null ? "Cliente no registrado: indique el nombre y los apellidos." : "";
            groupBox1.Enabled = true;
            btnGuardar.Enabled = true;
            txtNombre.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cliente == null)
                return;

            cliente.Nombre = txtNombre.Text.Trim();
            cliente.Apellidos = txtApellidos.Text.Trim();
            cliente.Bloqueado = chkBloqueado.Checked;
            cliente.Motivo = txtMotivo.Text.Trim();

            try
            {
                cliente.Actualizar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // OK tells a caller using ShowDialog that the changes were saved. On failure the
            // method has already returned and the form stays open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
