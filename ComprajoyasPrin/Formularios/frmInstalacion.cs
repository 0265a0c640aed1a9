using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmInstalacion : Form
    {
        public frmInstalacion()
        {
            InitializeComponent();
        }

        private void btnProbar_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Configuracion.Instance().TestConexion(txtServidor.Text.Trim(), txtUsuario.Text.Trim(), txtPassword.Text, txtBaseDatos.Text.Trim());
                this.Cursor = Cursors.Default;
                MessageBox.Show("Conexión establecida correctamente.", "Probar conexión", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("No es posible conectar con el servidor.\n\r" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtServidor.Text.Trim() == "" || txtBaseDatos.Text.Trim() == "" || txtUsuario.Text.Trim() == "")
            {
                MessageBox.Show("Indique el servidor, la base de datos y el usuario.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string archivo = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\tisajoyas.ini";
            try
            {
                StreamWriter myFile = File.CreateText(archivo);
                myFile.WriteLine("Servidor=" + txtServidor.Text.Trim());
                myFile.WriteLine("BaseDatos=" + txtBaseDatos.Text.Trim());
                myFile.WriteLine("Usuario=" + txtUsuario.Text.Trim());
                myFile.WriteLine("Password=" + DataGeneral.Instance().Encript(txtPassword.Text));
                myFile.WriteLine("Empresa=" + nudEmpresa.Value.ToString("0"));
                myFile.Close();
                myFile = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("No es posible crear el archivo de configuración: " + archivo + "\n\r" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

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
