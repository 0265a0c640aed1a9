/*
 * Collects filters for a production report (checked stores and materials, lot range, date range,
 * daily or monthly model, screen or printer) and renders it with Crystal Reports. Load fills both
 * check lists and picks the first entry of each combo box. Leaving a date box fills an empty date
 * from the lot number or the current time, and in monthly mode the month labels are refreshed.
 * Accept validates the input, loads the .rpt file, points its tables at the configured database,
 * fills nine positional parameters, then shows or prints the report and closes the form.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmInformeProduccion : Form
    {
        #region Eventos

        /// <summary>
        /// Up arrow moves focus back one control by sending Shift+Tab, the reverse of the
        /// Enter-to-Tab handling in the form's KeyPress.
        /// </summary>
        private void Controls_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                SendKeys.Send("+{TAB}");
        }

        private void mtxtFecha_Enter(object sender, EventArgs e)
        {
            var Ctrl = sender as MaskedTextBox;

            // Selecting the whole masked text on entry lets typing replace the old date instead of
            // inserting into it.
            Ctrl.Focus();
            Ctrl.SelectAll();
        }

        private void mtxtFechaIni_Leave(object sender, EventArgs e)
        {
            // With the space prompt char, a date box with no digits trims to "/  /", so this test
            // means the date field is blank.
            if (mtxtFechaIni.Text.Trim() == "/  /")
            {

                // No start lot means the current time is used; otherwise the lot's date is looked
                // up, with 0 here and 1 in the end-date handler. MaxLength 9 keeps the number at
                // most 999,999,999, within int range.
                if (txtNoLoteI.Text == "")
                    mtxtFechaIni.Text = DateTime.Now.ToString();
                else
                    mtxtFechaIni.Text = DataControlLote.Instance().getFechaLote(int.Parse(txtNoLoteI.Text), 0).ToString();

            }

            // Index 1 is "Mensual" in cboModelos, so the month labels are kept in step with the
            // date just edited.
            if(cboModelos.SelectedIndex == 1)
            {                
                MostrarInfoMensual();
            }
        }

        private void mtxtFechaFin_Leave(object sender, EventArgs e)
        {
            if (mtxtFechaFin.Text.Trim() == "/  /")
            {
                if (txtNoLoteF.Text == "")
                    mtxtFechaFin.Text = DateTime.Now.ToString();
                else
                    mtxtFechaFin.Text = DataControlLote.Instance().getFechaLote(int.Parse(txtNoLoteF.Text), 1).ToString();
            }

            if(cboModelos.SelectedIndex == 1)
            {
                MostrarInfoMensual();
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string _Servidor = Configuracion.Instance().Servidor;
            string _Usuario = Configuracion.Instance().Usuario;
            string _Password = Configuracion.Instance().Password;
            string _BaseDatos = Configuracion.Instance().BaseDatos;
            var _EsODBC = Configuracion.Instance().ODBC;
            
            // 0 selects the daily report file, 1 the monthly one; the same index also drives the
            // month widening below.
            int _ModeloReport = cboModelos.SelectedIndex;

            if (lvwEmpresas.CheckedItems.Count == 0)
            {
                MessageBox.Show("Se esperaba al menos una Tienda.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                lvwEmpresas.Focus();
                return;
            }

            if (lvwMateriales.CheckedItems.Count == 0)
            {
                MessageBox.Show("Se esperaba al menos un tipo de material.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                lvwMateriales.Focus();
                return;
            }

            // Both dates must parse here, which is why the DateTime.Parse calls further down can
            // rely on the text; Fecha is reused only as the out target.
            if (DateTime.TryParse(mtxtFechaIni.Text, out DateTime Fecha) == false)
            {
                MessageBox.Show("Se esperaba una fecha valida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                mtxtFechaIni.Focus();
                return;
            }

            if (DateTime.TryParse(mtxtFechaFin.Text, out Fecha) == false)
            {
                MessageBox.Show("Se esperaba una fecha valida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                mtxtFechaFin.Focus();
                return;
            }

            // An empty lot box fails TryParse and leaves 0, and that 0 is what reaches parameters
            // 7 and 8.
            int noLoteI = 0, noLoteF = 0;
            Int32.TryParse(txtNoLoteI.Text, out noLoteI);
            Int32.TryParse(txtNoLoteF.Text, out noLoteF);

            Cursor = Cursors.WaitCursor;
            DateTime fechaI = DateTime.Parse(mtxtFechaIni.Text), fechaF = DateTime.Parse(mtxtFechaFin.Text);

            ReportDocument report = new ReportDocument();

            if (_ModeloReport == 0)
                report.Load(Application.StartupPath + "\\Rpt\\Informe Produccion.rpt");
            else
            {
                report.Load(Application.StartupPath + "\\Rpt\\Informe Produccion Mensual.rpt");

                // The monthly model widens the range to whole months: the start becomes day 01 of
                // its month, and the end becomes day 01 of its month plus one month minus one day,
                // so an end in February of a leap year becomes the 29th.
                fechaI = DateTime.Parse("01/" + fechaI.Month.ToString() + "/" + fechaI.Year.ToString());
                fechaF = DateTime.Parse("01/" + fechaF.Month.ToString() + "/" + fechaF.Year.ToString()).AddMonths(1).AddDays(-1);
            }
                
            
            CrystalDecisions.Shared.TableLogOnInfo logon = new CrystalDecisions.Shared.TableLogOnInfo();

            // Configurar Servidor
            logon.ConnectionInfo.ServerName = _Servidor;
            logon.ConnectionInfo.DatabaseName = _BaseDatos;
            logon.ConnectionInfo.UserID = _Usuario;
            logon.ConnectionInfo.Password = _Password;

            // Every table gets the logon, and its Location is rewritten to database.dbo.table so
            // the report reads the configured database.
            for (int i = 0; i < report.Database.Tables.Count; i++)
            {
                report.Database.Tables[i].ApplyLogOnInfo(logon);
                report.Database.Tables[i].Location = _BaseDatos + ".dbo." + report.Database.Tables[i].Name;
            }

            DataParametros prm = new DataParametros();
            prm.Cargar();

            // Optional parts are appended only when not empty, e.g. CP "28001" adds " (28001)",
            // while an empty NIF adds nothing.
            string dir_empresa = prm.Direccion + ((prm.CP == "") ? "" : " (" + prm.CP + ")") + ((prm.NIF == "") ? "" : " NIF:" + prm.NIF) + ((prm.Telefono == "") ? "" : " TLF: " + prm.Telefono);

            // Parameters are set by index, so this order must match the parameter field order
            // inside both .rpt files.
            report.ParameterFields[0].CurrentValues.Add(NewParameter(prm.NombreEmpresa));
            report.ParameterFields[1].CurrentValues.Add(NewParameter(dir_empresa));
            report.ParameterFields[2].CurrentValues.Add(NewParameter(ListEmpresas()));
            report.ParameterFields[3].CurrentValues.Add(NewParameter(ListMateriales(1)));
            report.ParameterFields[4].CurrentValues.Add(NewParameter(fechaI));
            report.ParameterFields[5].CurrentValues.Add(NewParameter(fechaF));
            report.ParameterFields[6].CurrentValues.Add(NewParameter(DevCriterio()));
            report.ParameterFields[7].CurrentValues.Add(NewParameter(noLoteI));
            report.ParameterFields[8].CurrentValues.Add(NewParameter(noLoteF));

            prm = null;

            // The printer name is applied even for screen output, so printing from the viewer uses
            // the same printer.
            report.PrintOptions.PrinterName = cboImpresoras.SelectPrinter;
            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;

            // Index 0 is "Pantalla": the viewer opens as a child of this form's MDI parent;
            // otherwise one uncollated copy is printed, and 0,0 as the page range means all pages.
            if (cboDispositivo.SelectedIndex == 0)
            {
                var Form = new frmView() { Report = report, MdiParent = this.MdiParent };
                Form.Show();
            }            
            else
            {
                report.PrintToPrinter(1, false, 0, 0);
            }

            report = null;
            Cursor = Cursors.Default;
            // The form closes once the report is handed to the viewer or printer.
            this.Close();
        }

        /// <summary>
        /// Joins the Tags (store codes) of the checked stores with commas, e.g. codes 1 and 3 give
        /// "1,3"; the trailing comma is cut, and no checked store gives "".
        /// </summary>
        private string ListEmpresas()
        {
            string str = "";

            if (lvwEmpresas.CheckedItems.Count > 0)
            {
                foreach (ListViewItem item in lvwEmpresas.CheckedItems)
                    str += item.Tag?.ToString() + ",";

                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

        /// <summary>
        /// campo picks what each checked material contributes: 1 its code, 2 its description, 3
        /// "code - description"; the trailing comma is cut after the loop.
        /// </summary>
        private string ListMateriales(byte campo)
        {
            string str = "";

            if (lvwMateriales.CheckedItems.Count > 0)
            {
                foreach (ListViewItem item in lvwMateriales.CheckedItems)
                {
                    switch (campo)
                    {
                        case 1:
                            str += item.Tag?.ToString() + ",";
                            break;
                        case 2:
                            str += item.Text + ",";
                            break;
                        case 3:
                            str += item.Tag?.ToString() + " - " + item.Text + ",";
                            break;
                    }
                }
            }
            str = str.Substring(0, str.Length - 1);
            return str;
        }

        /// <summary>
        /// Builds the readable filter summary passed as parameter 6.
        /// </summary>
        private string DevCriterio()
        {
            string str = "";

            if (lvwEmpresas.Items.Count > 0)
                str = "Tiendas: " + ListEmpresas();

            if (lvwMateriales.Items.Count > 0)
                str += "  Materiales: " + ListMateriales(2);

            str += "  Fecha: " + mtxtFechaIni.Text + " - " + mtxtFechaFin.Text;

            if (txtNoLoteF.Text != "")
                str += "  Lotes: " + ((txtNoLoteI.Text == "" ) ? "1" : txtNoLoteI.Text) + " - " + txtNoLoteF.Text;
            else
                str += "  Lotes: (Todos)";

            return str;
        }
        #endregion


        public frmInformeProduccion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting cboModelos to 0 raises SelectedIndexChanged, which clears the month labels.
        /// </summary>
        private void frmInformeProduccion_Load(object sender, EventArgs e)
        {
            CargarEmpresas(true);
            CargarMateriales(true);
            
            cboDispositivo.SelectedIndex = 0;
            cboModelos.SelectedIndex = 0;
        }

        /// <summary>
        /// Each store becomes an item keyed and tagged by its code, and ListEmpresas reads those
        /// Tags; only the store matching the configured Cod_Empresa gets vChecked.
        /// </summary>
        private void CargarEmpresas(bool vChecked)
        {
            var Prm = new DataParametros();
            var ListaEmpresas = Prm.getPrmEmpresas();

            foreach (DataParametros obj in ListaEmpresas)
            {
                ListViewItem Item = lvwEmpresas.Items.Add(obj.CodEmpresa.ToString(), obj.NombreEmpresa, 0);
                Item.Tag = obj.CodEmpresa;

                if (obj.CodEmpresa == Configuracion.Instance().Cod_Empresa)
                    Item.Checked = vChecked;
            }
        }

        /// <summary>
        /// Only materials with Clasificacion 0 are listed, each tagged with its code and set to
        /// vChecked.
        /// </summary>
        private void CargarMateriales(bool vChecked)
        {
            var RecursosMateriales = new DataMateriales();
            var ListaMateriales = RecursosMateriales.Materiales;
            
            foreach (Material obj in ListaMateriales)
            {
                if (obj.Clasificacion == 0)
                {
                    ListViewItem Item = lvwMateriales.Items.Add(obj.Codigo.ToString(), obj.Descripcion, 0);
                    Item.Tag = obj.Codigo;
                    Item.Checked = vChecked;
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmInformeProduccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Enter in any control is seen here first and turned into a Tab.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
                SendKeys.Send("{TAB}");
        }


        /// <summary>
        /// Shared by both lot boxes: only digits and Backspace are let through.
        /// </summary>
        private void txtNoLoteI_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (!Char.IsDigit(e.KeyChar) && (Convert.ToChar(Keys.Back) != e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A new start lot clears the start date and reruns its Leave logic, so the date is
        /// refilled from that lot's date.
        /// </summary>
        private void txtNoLoteI_Validated(object sender, EventArgs e)
        {            
            if(txtNoLoteI.Text != "")
            {
                mtxtFechaIni.ResetText();
                mtxtFechaIni_Leave(mtxtFechaIni, null);
            }
        }

        private void txtNoLoteF_Validated(object sender, EventArgs e)
        {
            if (txtNoLoteF.Text != "")
            {
                mtxtFechaFin.ResetText();
                mtxtFechaFin_Leave(mtxtFechaFin, null);
            }
        }

        private void txtNoLoteF_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the monthly model shows month labels; switching back to daily blanks them.
        /// </summary>
        private void cboModelos_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cboModelos.SelectedIndex == 1)
                MostrarInfoMensual();
            else
            {
                lblFechaMensualIni.Text = "";
                lblFechaMensualFin.Text = "";
            }
        }

        /// <summary>
        /// Each label shows the month name in the current culture plus the year; a blank or
        /// unparsable date leaves its label unchanged.
        /// </summary>
        private void MostrarInfoMensual()
        {
            if (mtxtFechaIni.Text.Trim() != "/  /" && DateTime.TryParse(mtxtFechaIni.Text, out DateTime FechaInicial))
            {
                lblFechaMensualIni.Text = ToCapitalCase(FechaInicial.ToString("MMMM")) + " - " + FechaInicial.Year.ToString();
            }

            if (mtxtFechaFin.Text.Trim() != "/  /" && DateTime.TryParse(mtxtFechaFin.Text, out DateTime FechaFinal))
            {
                lblFechaMensualFin.Text = ToCapitalCase(FechaFinal.ToString("MMMM")) + " - " + FechaFinal.Year.ToString();
            }
        }

        /// <summary>
        /// Upper-cases the first letter and lowers the rest, e.g. "marzo" gives "Marzo"; text of
        /// length 0 or 1 returns "".
        /// </summary>
        private string ToCapitalCase(string text)
        {
            string textCapital = "";

            if (text.Length > 1)
                textCapital = (text[0].ToString().ToUpper() + text.Substring(1).ToLower());
            
            return textCapital;
        }

        private void mtxtFechaIni_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }
        /// <summary>
        /// Wraps any value as a single discrete Crystal parameter value for CurrentValues.Add.
        /// </summary>
        private CrystalDecisions.Shared.ParameterDiscreteValue NewParameter(object value)
        {
            var param = new CrystalDecisions.Shared.ParameterDiscreteValue();
            param.Value = value;
            return param;
        }

    }
}
