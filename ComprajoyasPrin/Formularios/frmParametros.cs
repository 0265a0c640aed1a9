/*
 * Edits the stored parameters held in DataParametros. Load creates one instance in prm, calls
 * Cargar and copies its properties into the text boxes. Aceptar requires a NIF and checks four
 * numeric boxes. It then writes every box back into that same prm and calls Salvar, closing with
 * DialogResult.OK only if the save succeeds. btnAceptar_Click relies on prm having been set by a
 * successful Load.
 */
using System;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmParametros : Form
    {
        /// <summary>
        /// Aceptar writes into this same loaded object, so properties the form does not edit, such
        /// as CodEmpresa, keep their loaded values when Salvar runs.
        /// </summary>
        private DataParametros prm;

        public frmParametros()
        {
            InitializeComponent();
        }

        private void frmParametros_Load(object sender, EventArgs e)
        {
            try
            {
                // If creating or loading fails, the error is shown and the form closes before any
                // box is filled.
                prm = new DataParametros();
                prm.Cargar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            // CodEmpresa appears only in the title bar and cannot be edited here.
            this.Text = "Parámetros [" + prm.CodEmpresa.ToString() + "]";
            txtNombre.Text = prm.NombreEmpresa;
            txtNIF.Text = prm.NIF;
            txtDireccion.Text = prm.Direccion;
            txtCP.Text = prm.CP;
            txtTelefono.Text = prm.Telefono;
            txtOrigenFoto.Text = prm.FichaOrigenFoto;
            txtNoRegInicial.Text = prm.NoRegistroInicial.ToString();
            txtNoRegLetra.Text = prm.NoRegistroLetra;
            txtNoLoteInicial.Text = prm.NoLoteInicial.ToString();
            txtConCodEmpresa.Text = prm.TisaCon_CodEmpresa.ToString();
            txtCodAlmacen.Text = prm.Tisa_CodAlmacen.ToString();
            txtLoteDebe.Text = prm.TisaCon_LoteDebe;
            txtLoteHaber.Text = prm.TisaCon_LoteHaber;
            txtTicketDebe.Text = prm.TisaCon_TicketDebe;
            txtTicketHaber.Text = prm.TisaCon_TicketHaber;
        }

        /// <summary>
        /// Returns true for a blank box, with valor 0, or for a parsable int. Otherwise it warns
        /// using campo, focuses the box and returns false. For example, "" gives 0, " 12 " gives
        /// 12, and "12a" fails. Values outside the int range also fail.
        /// </summary>
        private bool LeerEntero(TextBox txt, string campo, out int valor)
        {
            valor = 0;
            if (txt.Text.Trim() == "" || int.TryParse(txt.Text.Trim(), out valor))
                return true;

            MessageBox.Show("El campo \"" + campo + "\" debe ser un número.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txt.Focus();
            return false;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtNIF.Text.Trim() == "")
            {
                MessageBox.Show("Indique el NIF de la tienda.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNIF.Focus();
                return;
            }

            int noRegInicial, noLoteInicial, conCodEmpresa, codAlmacen;
            // The || chain stops at the first invalid box, so only one warning appears and prm is
            // left untouched.
            if (!LeerEntero(txtNoRegInicial, "Nº registro inicial", out noRegInicial) ||
                !LeerEntero(txtNoLoteInicial, "Nº lote inicial", out noLoteInicial) ||
                !LeerEntero(txtConCodEmpresa, "Empresa contable", out conCodEmpresa) ||
                !LeerEntero(txtCodAlmacen, "Almacén ERP", out codAlmacen))
                return;

            // Copying starts only after every check has passed. Text is trimmed, and a blank
            // numeric box is stored as 0.
            prm.NombreEmpresa = txtNombre.Text.Trim();
            prm.NIF = txtNIF.Text.Trim();
            prm.Direccion = txtDireccion.Text.Trim();
            prm.CP = txtCP.Text.Trim();
            prm.Telefono = txtTelefono.Text.Trim();
            prm.FichaOrigenFoto = txtOrigenFoto.Text.Trim();
            prm.NoRegistroInicial = noRegInicial;
            prm.NoRegistroLetra = txtNoRegLetra.Text.Trim();
            prm.NoLoteInicial = noLoteInicial;
            prm.TisaCon_CodEmpresa = conCodEmpresa;
            prm.Tisa_CodAlmacen = codAlmacen;
            prm.TisaCon_LoteDebe = txtLoteDebe.Text.Trim();
            prm.TisaCon_LoteHaber = txtLoteHaber.Text.Trim();
            prm.TisaCon_TicketDebe = txtTicketDebe.Text.Trim();
            prm.TisaCon_TicketHaber = txtTicketHaber.Text.Trim();

            try
            {
                // If Salvar throws, the form stays open with the edits kept, so Aceptar can be
                // pressed again.
                prm.Salvar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Nothing is saved here; only Aceptar calls Salvar.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOrigenFoto_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. Cancelling it leaves the text box unchanged.
            folderBrowserDialog1.SelectedPath = txtOrigenFoto.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtOrigenFoto.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
