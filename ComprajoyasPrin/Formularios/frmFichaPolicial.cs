using System;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmFichaPolicial : Form
    {
        private int noLote;
        private int noPeriodo;
        private int noRegistro;
        private bool cargado = false;

        public frmFichaPolicial()
        {
            InitializeComponent();
        }

        public int NoLote
        {
            get { return noLote; }
            set { noLote = value; }
        }

        public int NoPeriodo
        {
            get { return noPeriodo; }
            set { noPeriodo = value; }
        }

        public int NoRegistro
        {
            get { return noRegistro; }
            set { noRegistro = value; }
        }

        /// <summary>
        /// Zero in NoPeriodo, NoLote or NoRegistro means "use the current value": the current
        /// period, the current lot, or the lot's whole record range.
        /// </summary>
        private void frmFichaPolicial_Load(object sender, EventArgs e)
        {
            try
            {
                int periodo = noPeriodo == 0 ? DataPeriodo.Instance().PeriodoActual : noPeriodo;
                cboPeriodo.Items.Clear();
                cboPeriodo.DisplayMember = "Descripcion";
                foreach (Periodo p in DataPeriodo.Instance().GetPeriodos())
                {
                    int i = cboPeriodo.Items.Add(p);
                    // Picks the requested period. If no item matches, the check below falls back
                    // to the first item.
                    if (p.Codigo == periodo)
                        cboPeriodo.SelectedIndex = i;
                }
                if (cboPeriodo.SelectedIndex == -1 && cboPeriodo.Items.Count > 0)
                    cboPeriodo.SelectedIndex = 0;

                txtNoLote.Text = (noLote == 0 ? DataControlLote.Instance().NoLoteActual : noLote).ToString();
                // A given record number prints just that one record (start = end). Otherwise the
                // range comes from the lot.
                if (noRegistro != 0)
                {
                    txtRegistroIni.Text = noRegistro.ToString();
                    txtRegistroFin.Text = noRegistro.ToString();
                }
                else
                {
                    CargarRango();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            chkSinNIF.Visible = Configuracion.Instance().ActivarFotosSinNIF;
            // Setting index 0 raises cboDispositivo_SelectedIndexChanged, which enables or
            // disables the printer controls to match.
            cboDispositivo.SelectedIndex = 0;
            nudCopias.Value = 1;
            // Set last, and outside the try, so the SelectedIndexChanged events raised while
            // filling the combo do not call CargarRango early. The handlers work again even if
            // loading failed.
            cargado = true;
        }

        private int PeriodoSeleccionado()
        {
            return cboPeriodo.SelectedItem == null ? 0 : ((Periodo)cboPeriodo.SelectedItem).Codigo;
        }

        private void CargarRango()
        {
            int lote;
            txtRegistroIni.Text = "";
            txtRegistroFin.Text = "";
            // The fields are cleared first, so an invalid lot or a missing period never leaves a
            // stale range on screen.
            if (!int.TryParse(txtNoLote.Text, out lote) || PeriodoSeleccionado() == 0)
                return;

            try
            {
                int[] rango = DataControlLote.Instance().getRangoFichas(PeriodoSeleccionado(), lote);
                // rango[0] is the first record and rango[1] the last. A last value of 0 is treated
                // as "no records", and the fields stay empty.
                if (rango != null && rango[1] != 0)
                {
                    txtRegistroIni.Text = rango[0].ToString();
                    txtRegistroFin.Text = rango[1].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cargado)
                CargarRango();
        }

        private void txtNoLote_Validated(object sender, EventArgs e)
        {
            if (cargado)
                CargarRango();
        }

        private void cboDispositivo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboImpresoras.Enabled = cboDispositivo.SelectedIndex == (int)OutputDevice.Printer;
            nudCopias.Enabled = cboImpresoras.Enabled;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            int lote, registroIni, registroFin;
            if (!int.TryParse(txtNoLote.Text, out lote))
            {
                MessageBox.Show("Se esperaba un número de lote.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNoLote.Focus();
                return;
            }
            if (!int.TryParse(txtRegistroIni.Text, out registroIni) || registroIni <= 0)
            {
                MessageBox.Show("Se esperaba el número de registro inicial.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRegistroIni.Focus();
                return;
            }
            if (!int.TryParse(txtRegistroFin.Text, out registroFin) || registroFin < registroIni)
            {
                MessageBox.Show("Se esperaba un número de registro final mayor o igual que el inicial.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRegistroFin.Focus();
                return;
            }
            if (PeriodoSeleccionado() == 0)
            {
                MessageBox.Show("Se esperaba un periodo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboPeriodo.Focus();
                return;
            }

            Cursor = Cursors.WaitCursor;
            InformeFichas informe = new InformeFichas(this);
            try
            {
                informe.Periodo = PeriodoSeleccionado();
                informe.NoLote = lote;
                informe.NoRegistroIni = registroIni;
                informe.NoRegistroFin = registroFin;
                informe.Dispositivo = (OutputDevice)cboDispositivo.SelectedIndex;
                informe.Impresora = cboImpresoras.SelectPrinter;
                informe.NumCopias = (int)nudCopias.Value;
                informe.ImagenProcesada += new ProcessImageEventHandler(informe_ImagenProcesada);
                informe.Imprimir(chkSinNIF.Checked ? (short)TipoFoto.SinDNI : (short)TipoFoto.ConDNI);
                // Only real output (printer or file) stamps the print date on the records. Preview
                // does not.
                if (informe.Dispositivo != OutputDevice.Preview)
                    informe.UpdateFechaImpresionFichas();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                pbProgreso.Value = 0;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor = Cursors.Default;
            pbProgreso.Value = 0;

            if (informe.Dispositivo == OutputDevice.Pdf)
                MessageBox.Show("Se ha exportado el archivo:\n\r" + informe.NombrePdfExportado, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            informe = null;
            this.Close();
        }

        private void informe_ImagenProcesada(int total, int index)
        {
            pbProgreso.Maximum = total;
            // Maximum is set before Value, and Value is capped at total. Otherwise a ProgressBar
            // throws when Value is above Maximum.
            pbProgreso.Value = Math.Min(index, total);
            // Forces a repaint while printing runs on the UI thread.
            pbProgreso.Refresh();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter moves to the next field. Only digits and Backspace are accepted as typed keys.
        /// </summary>
        private void txtNumeros_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
    }
}
