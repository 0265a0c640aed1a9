/*
 * Login dialog. It requires a non-blank user name, then looks up the Id in Usuarios for that name
 * and password over the shared connection from Configuracion.Instance(). On a match it stores the
 * Id and a default permission value in that shared configuration and closes with DialogResult.OK.
 * Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only the user name must be filled in; an empty password is still sent to the query.
            if (txtUsuario.Text.Trim() == "")
            {
                MessageBox.Show("Indique el usuario.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUsuario.Focus();
                return;
            }

            object idUsuario;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT Id FROM Usuarios WHERE Usuario = @Usuario AND Password = @Password", Configuracion.Instance().Conexion);
                cmd.CommandType = CommandType.Text;
                // The name is trimmed but the password is sent as typed, so spaces in the password
                // count.
                cmd.Parameters.AddWithValue("@Usuario", txtUsuario.Text.Trim());
                cmd.Parameters.AddWithValue("@Password", txtPassword.Text);
                // ExecuteScalar returns the first column of the first row, or null when no row
                // matches.
                idUsuario = cmd.ExecuteScalar();
                cmd = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // DBNull covers a matching row whose Id is NULL.
            if (idUsuario == null || idUsuario == DBNull.Value)
            {
                MessageBox.Show("Usuario o contraseña incorrectos.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }

            // Parsing through ToString accepts any integer column type for Id.
            Configuracion.Instance().IdSystemUser = int.Parse(idUsuario.ToString());
            // Valor de los menús y botones que no figuran en los Permisos del usuario: habilitados
            Configuracion.Instance().UserDefaultPermission = 2;

            // DialogResult is set before Close so a caller that opened this form modally can tell
            // a login from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
