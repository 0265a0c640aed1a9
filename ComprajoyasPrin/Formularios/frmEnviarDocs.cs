/*
 * Builds one lot's paperwork and emails it, all on the UI thread. On load the form picks the
 * period, lot and photo mode; the send button validates them and asks DataControlLote for the
 * lot's record range. It then has InformeFichas produce the record image files and
 * InformeResumenCompra a PDF summary. Enviar attaches every produced file and sends them over SMTP
 * using the settings in MailSetup. Application.DoEvents calls keep the progress label and bar
 * repainting during the long steps, while the disabled button blocks a second send.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmEnviarDocs : Form
    {
        public frmEnviarDocs()
        {
            InitializeComponent();
        }

        private void frmEnviarDocs_Load(object sender, EventArgs e)
        {
            cboPeriodo.DisplayMember = "Descripcion";
            cboPeriodo.ValueMember = "Codigo";
            // Preselects the current period as the items are added; if it is not in the list, the
            // first item is chosen, and the combo stays empty only when there are no periods.
            int periodoActual = DataPeriodo.Instance().PeriodoActual;
            foreach (Periodo p in DataPeriodo.Instance().GetPeriodos())
            {
                int idx = cboPeriodo.Items.Add(p);
                if (p.Codigo == periodoActual)
                    cboPeriodo.SelectedIndex = idx;
            }
            if (cboPeriodo.SelectedIndex == -1 && cboPeriodo.Items.Count > 0)
                cboPeriodo.SelectedIndex = 0;

            // por defecto el ultimo lote cerrado
            int lote = DataControlLote.Instance().NoLoteActual;
            // A current lot of 5 proposes 4, and 1 stays 1; a 0 is shown as is and later fails the
            // noLote <= 0 check.
            txtNoLote.Text = (lote > 1 ? lote - 1 : lote).ToString();

            cboVista.DisplayMember = "Description";
            cboVista.ValueMember = "Value";
            cboVista.Items.Add(new GenericItem((int)TipoFoto.ConDNI, "Con los datos del cliente"));
            if (Configuracion.Instance().ActivarFotosSinNIF)
                cboVista.Items.Add(new GenericItem((int)TipoFoto.SinDNI, "Sin NIF"));
            cboVista.SelectedIndex = 0;
            // The selector is only enabled when the photos-without-NIF option added a second
            // choice.
            cboVista.Enabled = cboVista.Items.Count > 1;

            lblProgreso.Text = "";
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            int noLote;
            if (cboPeriodo.SelectedItem == null)
            {
                MessageBox.Show("Seleccione el período.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cboPeriodo.Focus();
                return;
            }
            // Also needed when digits-only typing was enforced, since pasted text bypasses the
            // KeyPress filter.
            if (!int.TryParse(txtNoLote.Text, out noLote) || noLote <= 0)
            {
                MessageBox.Show("Se esperaba un número de lote.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtNoLote.Focus();
                return;
            }
            if (txtPara.Text.Trim() == "")
            {
                MessageBox.Show("Indique la dirección de correo del destinatario.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtPara.Focus();
                return;
            }

            Periodo periodo = (Periodo)cboPeriodo.SelectedItem;
            // Safe to cast without a null check because the load handler always selects index 0.
            int vista = ((GenericItem)cboVista.SelectedItem).Value;

            // DoEvents below lets queued clicks and F9 presses run; a disabled button ignores
            // PerformClick, so a second send cannot start midway.
            btnEnviar.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                MailSetup setup;
                try
                {
                    // Wrapped so the user sees which file failed, with the underlying message
                    // appended.
                    setup = new MailSetup();
                }
                catch (Exception ex)
                {
                    throw new Exception("No se pudo leer la configuración del correo (mail.cfg).\n" + ex.Message);
                }

                int[] rango = DataControlLote.Instance().getRangoFichas(periodo.Codigo, noLote);
                // A null result or a zero start record both mean an empty lot; the early return
                // still passes through finally, which re-enables the button.
                if (rango == null || rango[0] == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("No hay fichas en el lote " + noLote.ToString() + " del período " + periodo.Descripcion + ".",
                        "Enviar Documentos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // imagenes de las fichas con su cabecera, comprimidas con 7za
                lblProgreso.Text = "Preparando las fichas " + rango[0].ToString() + " a " + rango[1].ToString() + "...";
                progressBar1.Value = 0;
                Application.DoEvents();

                InformeFichas fichas = new InformeFichas(this);
                fichas.Periodo = periodo.Codigo;
                fichas.NoLote = noLote;
                fichas.NoRegistroIni = rango[0];
                fichas.NoRegistroFin = rango[1];
                // Drives the progress bar through fichas_ImagenProcesada while each image is
                // created.
                fichas.ImagenProcesada += new ProcessImageEventHandler(fichas_ImagenProcesada);
                List<string> adjuntos = fichas.CrearFichasJPG(vista);

                // resumen de compras del lote
                lblProgreso.Text = "Preparando el resumen de compras...";
                Application.DoEvents();
                InformeResumenCompra resumen = new InformeResumenCompra(this);
                resumen.Periodo = periodo.Codigo;
                resumen.NoLote = noLote;
                resumen.Dispositivo = OutputDevice.Pdf;
                resumen.Imprimir();
                // Imprimir gives no result of its own, so success is judged by the exported PDF
                // existing on disk.
                if (string.IsNullOrEmpty(resumen.NombrePdfExportado) || !File.Exists(resumen.NombrePdfExportado))
                    throw new Exception("No se pudo generar el resumen de compras del lote " + noLote.ToString() + ".");
                adjuntos.Add(resumen.NombrePdfExportado);

                lblProgreso.Text = "Enviando el correo...";
                Application.DoEvents();
                Enviar(setup, noLote, rango, adjuntos);

                lblProgreso.Text = "Documentos del lote " + noLote.ToString() + " enviados.";
                Cursor = Cursors.Default;
                MessageBox.Show("Se han enviado los documentos del lote " + noLote.ToString() + " a " + txtPara.Text.Trim() + ".",
                    "Enviar Documentos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                lblProgreso.Text = "No se han enviado los documentos.";
                string mensaje = ex.Message;
                // Only one level of inner exception is added to the message.
                if (ex.InnerException != null)
                    mensaje += "\n" + ex.InnerException.Message;
                MessageBox.Show("No se pudo enviar los documentos.\n" + mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
                btnEnviar.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the message from the form fields plus company data loaded from DataParametros,
        /// then sends it synchronously; any SMTP or attachment error propagates to btnEnviar_Click.
        /// </summary>
        private void Enviar(MailSetup setup, int noLote, int[] rango, List<string> adjuntos)
        {
            DataParametros prm = new DataParametros();
            prm.Cargar();

            // Disposing the message also disposes its attachments, releasing the file handles on
            // the generated files.
            using (MailMessage mensaje = new MailMessage())
            {
                mensaje.From = new MailAddress(setup.From_mail, setup.From_name);
                foreach (string para in txtPara.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (para.Trim() != "")
                        mensaje.To.Add(para.Trim());
                }

                mensaje.Subject = txtAsunto.Text.Trim() != "" ? txtAsunto.Text.Trim()
                    : "Documentos lote " + noLote.ToString() + " - " + prm.NombreEmpresa;
                mensaje.Body = (txtMensaje.Text.Trim() != "" ? txtMensaje.Text.Trim() + "\r\n\r\n" : "")
                    + "Se adjuntan las fichas " + rango[0].ToString() + " a " + rango[1].ToString() + " del lote " + noLote.ToString()
                    + " y el resumen de compras.\r\n\r\n" + prm.NombreEmpresa + "\r\n" + prm.Direccion;

                foreach (string archivo in adjuntos)
                    mensaje.Attachments.Add(new Attachment(archivo));

                // host de mail.cfg, con puerto opcional: servidor[:puerto]
                string host = setup.Host ?? "";
                int puerto = 25;
                // "servidor:587" gives host "servidor" and port 587; without a colon, or with a
                // colon at the start, port 25 is used. A non-numeric suffix keeps the whole string
                // as host, and port is reset to 25 because the failed TryParse set it to 0.
                int dosPuntos = host.LastIndexOf(':');
                if (dosPuntos > 0 && int.TryParse(host.Substring(dosPuntos + 1), out puerto))
                    host = host.Substring(0, dosPuntos);
                else
                    puerto = 25;

                using (SmtpClient smtp = new SmtpClient(host, puerto))
                {
                    smtp.EnableSsl = setup.EnableSsl;
                    // Without a user the client sends without explicit credentials.
                    if (!string.IsNullOrEmpty(setup.User))
                        smtp.Credentials = new NetworkCredential(setup.User, setup.Password);
                    smtp.Send(mensaje);
                }
            }
        }

        /// <summary>
        /// Maximum is set before Value, and Math.Min clamps the index, because ProgressBar rejects
        /// a Value above Maximum; for total 10 and index 12 the bar shows 10.
        /// </summary>
        private void fichas_ImagenProcesada(int total, int index)
        {
            progressBar1.Maximum = total;
            progressBar1.Value = Math.Min(index, total);
            lblProgreso.Text = "Ficha " + index.ToString() + " de " + total.ToString();
            Application.DoEvents();
        }

        private void txtNoLote_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only, so no sign or separator can be typed.
            if (!Char.IsDigit(e.KeyChar) && (Convert.ToChar(Keys.Back) != e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void frmEnviarDocs_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 sends and F12 closes, through the same click handlers as the buttons.
            if (e.KeyCode == Keys.F9)
                btnEnviar.PerformClick();
            else if (e.KeyCode == Keys.F12)
                btnCerrar.PerformClick();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
