using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmResumenCompras : Form
    {
        /// <summary>
        /// Chooses the mode before Load runs. True lets the user browse any period and lot; false
        /// closes the current lot.
        /// </summary>
        private bool preview;
        /// <summary>
        /// True only after BloquearLote(true) succeeds, so FormClosed releases just a lock this
        /// form took. Cleared once the lot is closed or unlocked.
        /// </summary>
        private bool loteBloqueado = false;
        private int periodo;
        private int noLote;

        public frmResumenCompras()
        {
            InitializeComponent();
        }

        public bool Preview
        {
            get { return preview; }
            set { preview = value; }
        }

        private void frmResumenCompras_Load(object sender, EventArgs e)
        {
            cboDispositivo.SelectedIndex = 0;

            periodo = DataPeriodo.Instance().PeriodoActual;
            noLote = DataControlLote.Instance().NoLoteActual;

            cboPeriodo.Items.Clear();
            cboPeriodo.DisplayMember = "Descripcion";
            foreach (Periodo p in DataPeriodo.Instance().GetPeriodos())
            {
                int idx = cboPeriodo.Items.Add(p);
                // If the current period is not listed, nothing is selected and LeerLote rejects
                // the lot until one is chosen.
                if (p.Codigo == periodo)
                    cboPeriodo.SelectedIndex = idx;
            }
            txtNoLote.Text = noLote.ToString();

            // Only preview mode can change the lot. Close mode is fixed to the current one.
            cboPeriodo.Enabled = preview;
            txtNoLote.ReadOnly = !preview;
            btnMostrar.Visible = preview;
            btnCerrarLote.Visible = !preview;

            if (preview)
            {
                this.Text = "Resumen Compra";
                Mostrar();
            }
            else
            {
                this.Text = "Cerrar Lote " + noLote.ToString();
                try
                {
                    // If locking fails, closing is disabled but the fichas are still listed. The
                    // flag is set only after the call returns.
                    DataControlLote.Instance().BloquearLote(true);
                    loteBloqueado = true;
                }
                catch (Exception ex)
                {
                    btnCerrarLote.Enabled = false;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                try
                {
                    CargarFichas();
                    MostrarTotalesLoteActual();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void MostrarTotalesLoteActual()
        {
            int[] rango = DataControlLote.Instance().getRangoFichas(periodo, noLote);
            int cantidad = DataControlLote.Instance().getCantidadFichas(Configuracion.Instance().Cod_Empresa, periodo, noLote);

            // A null range or one starting at 0 means the lot has no fichas.
            if (rango != null && rango[0] != 0)
                txtFichas.Text = cantidad.ToString() + " (del " + rango[0].ToString() + " al " + rango[1].ToString() + ")";
            else
                txtFichas.Text = "0";
            txtPeso.Text = DataControlLote.Instance().getPesoLoteActual().ToString("N2");
            txtImporte.Text = DataControlLote.Instance().getImporteLoteActual().ToString("N2");
        }

        private bool LeerLote()
        {
            // In close mode periodo and noLote stay as read in Load, and the inputs are ignored.
            if (!preview)
                return true;

            int lote;
            if (cboPeriodo.SelectedItem == null)
            {
                MessageBox.Show("Se esperaba un periodo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboPeriodo.Focus();
                return false;
            }
            // Rejects empty, zero and non-numeric text, which pasting can still insert. MaxLength
            // 9 keeps values up to 999,999,999, inside int range.
            if (!int.TryParse(txtNoLote.Text, out lote) || lote <= 0)
            {
                MessageBox.Show("Se esperaba un número de lote válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNoLote.Focus();
                return false;
            }
            // Fields change only after both checks pass, so a rejected entry keeps the previous
            // lot.
            periodo = ((Periodo)cboPeriodo.SelectedItem).Codigo;
            noLote = lote;
            return true;
        }

        private void Mostrar()
        {
            if (!LeerLote())
                return;

            try
            {
                DataTable fichas = CargarFichas();
                decimal peso = 0, importe = 0;
                int regIni = 0, regFin = 0;
                foreach (DataRow fila in fichas.Rows)
                {
                    int noRegistro = int.Parse(fila["NoRegistro"].ToString());
                    // 0 means "not set yet", which relies on registry numbers being positive. Rows
                    // 15, 16 and 18 give "3 (del 15 al 18)".
                    if (regIni == 0 || noRegistro < regIni)
                        regIni = noRegistro;
                    if (noRegistro > regFin)
                        regFin = noRegistro;
                    peso += decimal.Parse(fila["Peso"].ToString());
                    importe += decimal.Parse(fila["Importe"].ToString());
                }

                if (fichas.Rows.Count > 0)
                    txtFichas.Text = fichas.Rows.Count.ToString() + " (del " + regIni.ToString() + " al " + regFin.ToString() + ")";
                else
                    txtFichas.Text = "0";
                txtPeso.Text = peso.ToString("N2");
                txtImporte.Text = importe.ToString("N2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private DataTable CargarFichas()
        {
            // The LEFT JOIN keeps fichas that have no summary rows; they show Peso and Importe 0.
            // Each line is rounded before summing, e.g. 1.5 × 2.333 = 3.4995 gives 3.50. The MIN
            // calls only satisfy GROUP BY.
            SqlCommand cmd = new SqlCommand("SELECT fc.NoRegistro, MIN(fc.Fecha) AS Fecha, MIN(fc.Nombre) + ' ' + MIN(fc.Apellido) AS Nombre, MIN(fc.DNI) AS DNI, " +
                                            " SUM(ISNULL(fcr.Peso,0)) AS Peso, SUM(ISNULL(ROUND(fcr.Peso * fcr.Precio,2),0)) AS Importe " +
                                            " FROM FichaCompra fc LEFT JOIN FichaCompraResumen fcr ON fcr.Cod_Empresa = fc.Cod_Empresa AND fcr.Periodo = fc.Periodo AND fcr.NoRegistro = fc.NoRegistro " +
                                            " WHERE fc.Cod_Empresa = @empresa AND fc.Periodo = @periodo AND fc.NoLote = @lote " +
                                            " GROUP BY fc.NoRegistro ORDER BY fc.NoRegistro", Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@empresa", Configuracion.Instance().Cod_Empresa);
            cmd.Parameters.AddWithValue("@periodo", periodo);
            cmd.Parameters.AddWithValue("@lote", noLote);
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds);

            // Only the designer columns are shown, bound through DataPropertyName.
            dgvFichas.AutoGenerateColumns = false;
            dgvFichas.DataSource = ds.Tables[0];
            return ds.Tables[0];
        }

        private void Imprimir()
        {
            InformeResumenCompra informe = new InformeResumenCompra(this);
            informe.Periodo = periodo;
            informe.NoLote = noLote;
            informe.Impresora = cboImpresoras.SelectPrinter;
            // Index 0 is "Pantalla", sent to preview.
            informe.Dispositivo = cboDispositivo.SelectedIndex == 0 ? OutputDevice.Preview : OutputDevice.Printer;
            informe.NumCopias = (int)nudCopias.Value;
            informe.Totalizar = chkTotalizar.Checked;
            informe.PaginaInicial = (int)nudPaginaInicial.Value;
            informe.Imprimir();
            informe = null;
        }

        private void btnMostrar_Click(object sender, EventArgs e)
        {
            Mostrar();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (!LeerLote())
                return;

            Cursor = Cursors.WaitCursor;
            try
            {
                Imprimir();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor = Cursors.Default;
        }

        private void btnCerrarLote_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != MessageBox.Show("¿Está seguro que desea cerrar el lote " + noLote.ToString() + "?",
                    "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                return;

            Cursor = Cursors.WaitCursor;
            decimal importe;
            try
            {
                // Read before CerrarLote. This value, not a later read, goes to the accounting
                // entry.
                importe = DataControlLote.Instance().getImporteLoteActual();
                int[] rango = DataControlLote.Instance().getRangoFichas(periodo, noLote);
                // A lot whose range starts at 0 or is null has no fichas, so it is closed without
                // printing a report.
                if (rango != null && rango[0] != 0)
                    Imprimir();

                // Not reached if printing throws, so the lot stays open and FormClosed still
                // unlocks it.
                DataControlLote.Instance().CerrarLote();
                loteBloqueado = false;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A failed accounting entry does not undo the close. The lot stays closed and the user
            // is only warned.
            string asiento = "";
            if (Configuracion.Instance().ContabilidadActiva)
            {
                try
                {
                    asiento = new Contabilidad().CrearAsientoLote(Configuracion.Instance().Cod_Empresa, noLote, (double)importe, DateTime.Today);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("El lote se ha cerrado, pero no fue posible crear el asiento contable.\n\r" + ex.Message, "¡ATENCION!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            Cursor = Cursors.Default;

            MessageBox.Show("El lote " + noLote.ToString() + " se ha cerrado correctamente." + (asiento != "" ? "\n\rAsiento: " + asiento : ""),
                "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtNoLote_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter shows the lot. Any other non-digit key except Backspace is discarded.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                Mostrar();
                e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && (Convert.ToChar(Keys.Back) != e.KeyChar))
            {
                e.Handled = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F8)
            {
                btnImprimir.PerformClick();
                return true;
            }
            else if (keyData == Keys.F9 && btnCerrarLote.Visible)
            {
                btnCerrarLote.PerformClick();
                return true;
            }
            else if (keyData == Keys.F12)
            {
                btnSalir.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frmResumenCompras_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (loteBloqueado)
            {
                // Unlock errors are ignored so the form can always close.
                try
                {
                    DataControlLote.Instance().BloquearLote(false);
                }
                catch (Exception)
                { }
                loteBloqueado = false;
            }
        }
    }
}
