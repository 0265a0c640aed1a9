/*
 * Exports the purchase records of a date range to a text file in the tax-agency format. The load
 * handler proposes the current month up to today, and the browse button suggests a file name. The
 * accept button validates both dates and the path, queries the company's records through
 * DataCompras, and writes them with Exportar. If writing fails, the partial file is deleted before
 * the error is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmExportar : Form
    {
        public frmExportar()
        {
            InitializeComponent();
        }

        private void frmExportar_Load(object sender, EventArgs e)
        {
            DateTime hoy = DateTime.Today;
            // Defaults to the first day of the current month through today.
            mtxtFechaIni.Text = new DateTime(hoy.Year, hoy.Month, 1).ToString("dd/MM/yyyy");
            mtxtFechaFin.Text = hoy.ToString("dd/MM/yyyy");
        }

        private void mtxtFecha_Enter(object sender, EventArgs e)
        {
            // Shared by both date boxes; selecting all lets a new date overwrite the old one
            // without deleting first.
            var Ctrl = sender as MaskedTextBox;

            Ctrl.Focus();
            Ctrl.SelectAll();
        }

        private void frmExportar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9)
                btnAceptar.PerformClick();
            else if (e.KeyCode == Keys.F12)
                btnCancelar.PerformClick();
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            // Otherwise proposes Modelo600_<company code>_<yyyyMMdd>.txt, using today's date.
            if (txtArchivo.Text.Trim() != "")
                saveFileDialog1.FileName = txtArchivo.Text.Trim();
            else
                saveFileDialog1.FileName = "Modelo600_" + Configuracion.Instance().Cod_Empresa.ToString() + "_" + DateTime.Today.ToString("yyyyMMdd") + ".txt";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                txtArchivo.Text = saveFileDialog1.FileName;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DateTime fechaIni, fechaFin;

            // An incomplete mask, such as a field left blank, leaves spaces in the text and fails
            // to parse here.
            if (DateTime.TryParse(mtxtFechaIni.Text, out fechaIni) == false)
            {
                MessageBox.Show("Se esperaba una fecha valida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                mtxtFechaIni.Focus();
                return;
            }

            if (DateTime.TryParse(mtxtFechaFin.Text, out fechaFin) == false)
            {
                MessageBox.Show("Se esperaba una fecha valida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                mtxtFechaFin.Focus();
                return;
            }

            // Equal dates are allowed and export a single day.
            if (fechaFin < fechaIni)
            {
                MessageBox.Show("La fecha final no puede ser anterior a la inicial.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                mtxtFechaFin.Focus();
                return;
            }

            if (txtArchivo.Text.Trim() == "")
            {
                MessageBox.Show("Indique el archivo donde se exportarán las fichas.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtArchivo.Focus();
                return;
            }

            string archivo = txtArchivo.Text.Trim();
            // Set only just before writing, so a failure in the query does not delete a file that
            // was already there.
            bool escribiendo = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The dates go to the query as dd/MM/yyyy strings, regardless of how they were
                // typed.
                DataComprasItem[] fichas = new DataCompras().getFichasxFecha(Configuracion.Instance().Cod_Empresa,
                    fechaIni.ToString("dd/MM/yyyy"), fechaFin.ToString("dd/MM/yyyy"));

                if (fichas == null || fichas.Length == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("No hay fichas entre el " + fechaIni.ToString("dd/MM/yyyy") + " y el " + fechaFin.ToString("dd/MM/yyyy") + ".",
                        "Exportar Fichas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Exportar exp = new Exportar { Modelo = eModeloExportacion.TxtAgenciaTributaria, NombreArchivo = archivo };
                escribiendo = true;
                exp.ExportarFicha(fichas);

                Cursor = Cursors.Default;
                MessageBox.Show("Se han exportado " + fichas.Length.ToString() + " fichas al archivo:\n" + archivo,
                    "Exportar Fichas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returns OK so the caller can tell that an export happened; on cancel or error
                // the form closes without OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                if (escribiendo)
                    BorrarArchivoIncompleto(archivo);
                MessageBox.Show("No se pudo exportar las fichas.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /* si la exportacion falla a medias no debe quedar un archivo incompleto */
        private void BorrarArchivoIncompleto(string archivo)
        {
            // Delete errors are swallowed so the export failure message is still shown.
            try
            {
                if (File.Exists(archivo))
                    File.Delete(archivo);
            }
            catch (Exception)
            { }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
