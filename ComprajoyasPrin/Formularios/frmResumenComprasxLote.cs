using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CompraJoyas
{
    public partial class frmResumenComprasxLote : Form
    {
        private int periodo;
        private int noLoteI;
        private int noLoteF;

        public frmResumenComprasxLote()
        {
            InitializeComponent();
        }

        private void frmResumenComprasxLote_Load(object sender, EventArgs e)
        {
            cboDispositivo.SelectedIndex = 0;

            int periodoActual = DataPeriodo.Instance().PeriodoActual;
            cboPeriodo.Items.Clear();
            cboPeriodo.DisplayMember = "Descripcion";
            foreach (Periodo p in DataPeriodo.Instance().GetPeriodos())
            {
                int idx = cboPeriodo.Items.Add(p);
                if (p.Codigo == periodoActual)
                    cboPeriodo.SelectedIndex = idx;
            }

            int loteActual = DataControlLote.Instance().NoLoteActual;
            txtNoLoteI.Text = (loteActual > 1 ? loteActual - 1 : loteActual).ToString();
            txtNoLoteF.Text = loteActual.ToString();
        }

        private bool LeerLotes()
        {
            if (cboPeriodo.SelectedItem == null)
            {
                MessageBox.Show("Se esperaba un periodo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboPeriodo.Focus();
                return false;
            }
            if (!int.TryParse(txtNoLoteI.Text, out noLoteI) || noLoteI <= 0)
            {
                MessageBox.Show("Se esperaba un número de lote válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNoLoteI.Focus();
                return false;
            }
            if (!int.TryParse(txtNoLoteF.Text, out noLoteF) || noLoteF < noLoteI)
            {
                MessageBox.Show("El lote final debe ser mayor o igual que el lote inicial.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNoLoteF.Focus();
                return false;
            }
            periodo = ((Periodo)cboPeriodo.SelectedItem).Codigo;
            return true;
        }

        private DataTable Mostrar()
        {
            if (!LeerLotes())
                return null;

            SqlCommand cmd = new SqlCommand("SELECT fc.NoLote, fc.NoRegistro, MIN(fc.Fecha) AS Fecha, MIN(fc.Nombre) + ' ' + MIN(fc.Apellido) AS Nombre, MIN(fc.DNI) AS DNI, " +
                                            " SUM(ISNULL(fcr.Peso,0)) AS Peso, SUM(ISNULL(ROUND(fcr.Peso * fcr.Precio,2),0)) AS Importe " +
                                            " FROM FichaCompra fc LEFT JOIN FichaCompraResumen fcr ON fcr.Cod_Empresa = fc.Cod_Empresa AND fcr.Periodo = fc.Periodo AND fcr.NoRegistro = fc.NoRegistro " +
                                            " WHERE fc.Cod_Empresa = @empresa AND fc.Periodo = @periodo AND fc.NoLote BETWEEN @loteIni AND @loteFin " +
                                            " GROUP BY fc.NoLote, fc.NoRegistro ORDER BY fc.NoLote, fc.NoRegistro", Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@empresa", Configuracion.Instance().Cod_Empresa);
            cmd.Parameters.AddWithValue("@periodo", periodo);
            cmd.Parameters.AddWithValue("@loteIni", noLoteI);
            cmd.Parameters.AddWithValue("@loteFin", noLoteF);
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds, "ResumenComprasxLote");

            dgvFichas.AutoGenerateColumns = false;
            dgvFichas.DataSource = ds.Tables[0];

            decimal peso = 0, importe = 0;
            foreach (DataRow fila in ds.Tables[0].Rows)
            {
                peso += decimal.Parse(fila["Peso"].ToString());
                importe += decimal.Parse(fila["Importe"].ToString());
            }
            txtFichas.Text = ds.Tables[0].Rows.Count.ToString();
            txtPeso.Text = peso.ToString("N2");
            txtImporte.Text = importe.ToString("N2");

            return ds.Tables[0];
        }

        private void btnMostrar_Click(object sender, EventArgs e)
        {
            try
            {
                Mostrar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable datos = Mostrar();
                if (datos != null)
                    Imprimir(datos);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor = Cursors.Default;
        }

        private void Imprimir(DataTable datos)
        {
            string _BaseDatos = Configuracion.Instance().BaseDatos;

            ReportDocument report = new ReportDocument();
            report.Load(Application.StartupPath + "\\Rpt\\Resumen Compras x Lote.rpt");

            CrystalDecisions.Shared.TableLogOnInfo logon = new CrystalDecisions.Shared.TableLogOnInfo();

            // Configurar Servidor
            logon.ConnectionInfo.ServerName = Configuracion.Instance().Servidor;
            logon.ConnectionInfo.DatabaseName = _BaseDatos;
            logon.ConnectionInfo.UserID = Configuracion.Instance().Usuario;
            logon.ConnectionInfo.Password = Configuracion.Instance().Password;

            for (int i = 0; i < report.Database.Tables.Count; i++)
            {
                report.Database.Tables[i].ApplyLogOnInfo(logon);
                report.Database.Tables[i].Location = _BaseDatos + ".dbo." + report.Database.Tables[i].Name;
            }

            DataParametros prm = new DataParametros();
            prm.Cargar();

            string dir_empresa = prm.Direccion + ((prm.CP == "") ? "" : " (" + prm.CP + ")") + ((prm.NIF == "") ? "" : " NIF:" + prm.NIF) + ((prm.Telefono == "") ? "" : " TLF: " + prm.Telefono);

            report.ParameterFields["Empresa"].CurrentValues.Add(NewParameter(prm.NombreEmpresa));
            report.ParameterFields["Direccion"].CurrentValues.Add(NewParameter(dir_empresa));
            report.ParameterFields["Periodo"].CurrentValues.Add(NewParameter(((Periodo)cboPeriodo.SelectedItem).Descripcion));
            report.ParameterFields["LoteInicial"].CurrentValues.Add(NewParameter(noLoteI));
            report.ParameterFields["LoteFinal"].CurrentValues.Add(NewParameter(noLoteF));
            prm = null;

            report.SetDataSource(datos);

            report.PrintOptions.PrinterName = cboImpresoras.SelectPrinter;
            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;

            if (cboDispositivo.SelectedIndex == 0)
            {
                var Form = new frmView() { Report = report, MdiParent = this.MdiParent };
                Form.Show();
            }
            else
            {
                report.PrintToPrinter(1, false, 0, 0);
                report.Close();
            }

            report = null;
        }

        private CrystalDecisions.Shared.ParameterDiscreteValue NewParameter(object value)
        {
            var param = new CrystalDecisions.Shared.ParameterDiscreteValue();
            param.Value = value;
            return param;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtNoLote_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (Convert.ToChar(Keys.Back) != e.KeyChar))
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
            else if (keyData == Keys.F12)
            {
                btnSalir.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
