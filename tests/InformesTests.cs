/*
 * Opens frmInformeProduccion as a child of a plain MDI container, as frmMain would, fills in
 * stores, materials, dates and lots, presses accept, and checks what reaches the report. On
 * screen, the report opens a frmView child whose viewer text lists the report file and numbered
 * parameters; sent to the printer, a new file appears in the Impresiones folder instead. A static
 * container field links Abrir, Visor and Cerrar, so each test opens one form and closes the
 * container in finally. Moving focus between controls stands in for the user leaving a field,
 * which is when the form fills in dates.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CompraJoyas;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Informe de Produccion: frmInformeProduccion como hija MDI (como la abre frmMain), al visor frmView o a la impresora */
    [Collection("BaseDatos")]
    public class InformesTests
    {
        public InformesTests()
        {
            // Each test begins on store 1, which the defaults checked below expect.
            BaseDatos.UsarAlmacen(1);
        }

        /// <summary>
        /// Holds the container of the last opened form. Visor looks for frmView among its children,
        /// and Cerrar closes it with everything inside.
        /// </summary>
        static Form mdi;

        /* un contenedor MDI como frmMain, con el informe abierto dentro */
        static frmInformeProduccion Abrir()
        {
            // Created and shown on the UI thread, with messages processed so the report form's
            // load has filled its lists before it is returned.
            return Ventanas.EnUI(() =>
            {
                mdi = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1024, 768) };
                mdi.Show();
                frmInformeProduccion f = new frmInformeProduccion { MdiParent = mdi };
                f.Show();
                Ventanas.Procesar();
                return f;
            });
        }

        static void Cerrar()
        {
            Ventanas.EnUI(() => mdi?.Close());
        }

        static T C<T>(Form f, string nombre) where T : Control
        {
            return Ventanas.Control<T>(f, nombre);
        }

        /* pasa el foco de un control a otro, como el tabulador: Leave y Validated del primero */
        static void Tabular(Form f, string de, string a)
        {
            // Messages are processed after each focus change, so the events fire before the next
            // step.
            C<Control>(f, de).Focus();
            Ventanas.Procesar();
            C<Control>(f, a).Focus();
            Ventanas.Procesar();
        }

        static string[] Visor()
        {
            // The viewer's first inner control holds the parameters as text; its lines are
            // normalized to \n and split so tests can match whole lines. If no viewer opened, the
            // failure lists the messages shown.
            frmView vista = mdi.MdiChildren.OfType<frmView>().SingleOrDefault();
            Assert.True(vista != null, "no se abrio el visor: " + string.Join(" | ", Ventanas.Mensajes));
            return C<CrystalReportViewer>(vista, "crystalReportViewer1").Controls[0].Text.Replace("\r\n", "\n").Split('\n');
        }

        [Fact]
        public void InformeProduccion_DiarioPorPantallaAbreElVisorConLosParametros()
        {
            frmInformeProduccion f = Abrir();
            try
            {
                Ventanas.EnUI(() =>
                {
                    ListView tiendas = C<ListView>(f, "lvwEmpresas"), materiales = C<ListView>(f, "lvwMateriales");
                    // By default the stores list matches the company list and only store 1 is
                    // checked. Every material is checked, and those are exactly the materials of
                    // Clasificacion 0.
                    Assert.Equal(new DataParametros().getPrmEmpresas().Select(p => p.NombreEmpresa), tiendas.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal(new object[] { 1 }, tiendas.CheckedItems.Cast<ListViewItem>().Select(i => i.Tag));
                    Assert.Equal(new DataMateriales().Materiales.Where(m => m.Clasificacion == 0).Select(m => m.Descripcion), materiales.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal(materiales.Items.Count, materiales.CheckedItems.Count);

                    // Every store is checked and the second material unchecked, and the expected
                    // comma-separated lists are built from the same items.
                    foreach (ListViewItem i in tiendas.Items) i.Checked = true;
                    materiales.Items[1].Checked = false;
                    string almacenes = string.Join(",", tiendas.Items.Cast<ListViewItem>().Select(i => i.Tag));
                    string codigos = string.Join(",", materiales.CheckedItems.Cast<ListViewItem>().Select(i => i.Tag));
                    string nombres = string.Join(",", materiales.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));
                    C<MaskedTextBox>(f, "mtxtFechaIni").Text = "01/03/2024";
                    C<MaskedTextBox>(f, "mtxtFechaFin").Text = "15/03/2024";
                    Ventanas.Pulsar(f, "btnAceptar");

                    // Accepting closes the form and opens the viewer in the container.
                    Assert.True(f.IsDisposed);
                    string[] texto = Visor();
                    DataParametros prm = new DataParametros();
                    prm.Cargar();
                    Assert.Contains("Informe: Informe Produccion.rpt", texto);
                    Assert.Contains("Parametro0: " + prm.NombreEmpresa, texto);
                    // Parametro1 starts with the address followed by " ("; what comes after is not
                    // checked.
                    Assert.Contains(texto, l => l.StartsWith("Parametro1: " + prm.Direccion + " ("));
                    Assert.Contains("Parametro2: " + almacenes, texto);
                    Assert.Contains("Parametro3: " + codigos, texto);
                    Assert.Contains("Parametro4: " + new DateTime(2024, 3, 1), texto);
                    Assert.Contains("Parametro5: " + new DateTime(2024, 3, 15), texto);
                    Assert.Contains("Parametro6: Tiendas: " + almacenes + "  Materiales: " + nombres + "  Fecha: 01/03/2024 - 15/03/2024  Lotes: (Todos)", texto);
                    Assert.Contains("Parametro7: 0", texto);
                    Assert.Contains("Parametro8: 0", texto);
                });
            }
            finally
            {
                Cerrar();
            }
        }

        [Fact]
        public void InformeProduccion_MensualPorImpresoraTomaLosMesesEnterosYLaImpresoraElegida()
        {
            // The files already in Impresiones are recorded, so the single new one can be found
            // after printing.
            string carpeta = Path.Combine(BaseDatos.Carpeta, "Impresiones");
            Directory.CreateDirectory(carpeta);
            string[] antes = Directory.GetFiles(carpeta);
            frmInformeProduccion f = Abrir();
            try
            {
                string impresora = Ventanas.EnUI(() =>
                {
                    ComboxImpresoras impresoras = C<ComboxImpresoras>(f, "cboImpresoras");
                    Assert.Equal(PrinterSettings.InstalledPrinters.Count, impresoras.Items.Count);
                    // With no printers installed the combo is empty and SelectPrinter gives an
                    // empty string, which the file's first line reports as predeterminada.
                    if (impresoras.Items.Count == 0)
                        Assert.Equal("", impresoras.SelectPrinter);

                    C<MaskedTextBox>(f, "mtxtFechaIni").Text = "15/01/2024";
                    C<MaskedTextBox>(f, "mtxtFechaFin").Text = "10/02/2024";
                    // Model index 1 is monthly, so 15/01/2024 and 10/02/2024 widen to whole
                    // months. They are shown as Enero - 2024 and Febrero - 2024 and passed as 1
                    // January to 29 February 2024, since 2024 is a leap year.
                    C<ComboBox>(f, "cboModelos").SelectedIndex = 1;
                    Assert.Equal("Enero - 2024", C<Label>(f, "lblFechaMensualIni").Text);
                    Assert.Equal("Febrero - 2024", C<Label>(f, "lblFechaMensualFin").Text);
                    // Device index 1 sends the report to the printer, so no viewer opens.
                    C<ComboBox>(f, "cboDispositivo").SelectedIndex = 1;
                    Ventanas.Pulsar(f, "btnAceptar");

                    Assert.True(f.IsDisposed);
                    Assert.Empty(mdi.MdiChildren.OfType<frmView>());
                    return impresoras.SelectPrinter;
                });

                string archivo = Directory.GetFiles(carpeta).Except(antes).Single();
                string[] texto = File.ReadAllLines(archivo);
                File.Delete(archivo);
                Assert.Equal("Impresora: " + (impresora == "" ? "predeterminada" : impresora), texto[0]);
                Assert.Contains("Informe: Informe Produccion Mensual.rpt", texto);
                Assert.Contains("Parametro4: " + new DateTime(2024, 1, 1), texto);
                Assert.Contains("Parametro5: " + new DateTime(2024, 2, 29), texto);
            }
            finally
            {
                Cerrar();
            }
        }

        [Fact]
        public void InformeProduccion_FechasDeLosLotesYDeHoy()
        {
            // dos fichas en un lote propio, que se borran al terminar
            const int lote = 9001;
            try
            {
                // The later date is saved first, so the checks below show the range runs from the
                // earliest to the latest date of the lot, not in save order.
                foreach (DateTime fecha in new[] { new DateTime(2023, 1, 20, 11, 0, 0), new DateTime(2023, 1, 3, 10, 0, 0) })
                {
                    DataComprasItem ficha = DatosTests.NuevaFicha("X7654321P", 1m, 38.5m);
                    ficha.NoLote = lote;
                    ficha.Fecha = fecha;
                    new DataCompras().Guardar(ficha, false);
                }
                frmInformeProduccion f = Abrir();
                Ventanas.EnUI(() =>
                {
                    MaskedTextBox ini = C<MaskedTextBox>(f, "mtxtFechaIni"), fin = C<MaskedTextBox>(f, "mtxtFechaFin");
                    Tabular(f, "mtxtFechaIni", "mtxtFechaFin");
                    // After leaving the start field, it holds today's date.
                    Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), ini.Text);

                    // Typing lot 9001 in both lot fields and leaving the second one fills the date
                    // range from the lot's records: 3 January to 20 January 2023.
                    C<TextBox>(f, "txtNoLoteI").Text = lote.ToString();
                    Tabular(f, "txtNoLoteI", "txtNoLoteF");
                    C<TextBox>(f, "txtNoLoteF").Text = lote.ToString();
                    Tabular(f, "txtNoLoteF", "cboModelos");
                    Assert.Equal("03/01/2023", ini.Text);
                    Assert.Equal("20/01/2023", fin.Text);

                    Ventanas.Pulsar(f, "btnAceptar");
                    string[] texto = Visor();
                    Assert.Contains("Parametro4: " + new DateTime(2023, 1, 3), texto);
                    Assert.Contains("Parametro5: " + new DateTime(2023, 1, 20), texto);
                    // The lot range appears in the summary line and as Parametro7 and 8.
                    Assert.Contains(texto, l => l.EndsWith("  Fecha: 03/01/2023 - 20/01/2023  Lotes: 9001 - 9001"));
                    Assert.Contains("Parametro7: 9001", texto);
                    Assert.Contains("Parametro8: 9001", texto);
                });
            }
            finally
            {
                Cerrar();
                // Both deletes filter through a subquery on FichaCompra, so FichaCompraResumen
                // goes first, while the lot's FichaCompra rows still exist to match.
                string donde = " WHERE Cod_Empresa = 1 AND Periodo = " + DataPeriodo.Instance().PeriodoActual + " AND NoRegistro IN (SELECT NoRegistro FROM FichaCompra WHERE Cod_Empresa = 1 AND NoLote = " + lote + ")";
                BaseDatos.Valor("DELETE FROM FichaCompraResumen" + donde);
                BaseDatos.Valor("DELETE FROM FichaCompra" + donde);
            }
        }

        [Fact]
        public void InformeProduccion_SinTiendaSinMaterialOConFechaMalaAvisaYNoSigue()
        {
            frmInformeProduccion f = Abrir();
            try
            {
                Ventanas.EnUI(() =>
                {
                    ListView tiendas = C<ListView>(f, "lvwEmpresas"), materiales = C<ListView>(f, "lvwMateriales");
                    MaskedTextBox ini = C<MaskedTextBox>(f, "mtxtFechaIni"), fin = C<MaskedTextBox>(f, "mtxtFechaFin");
                    // Messages shown earlier are counted, so only this test's four errors are
                    // compared.
                    int mensajes = Ventanas.Mensajes.Count;
                    foreach (ListViewItem i in tiendas.Items) i.Checked = false;
                    // Each of the four presses fails on one input: no store, no material,
                    // 31/02/2024, which is not a date, and an empty end date.
                    Ventanas.Pulsar(f, "btnAceptar");
                    tiendas.Items[0].Checked = true;
                    foreach (ListViewItem i in materiales.Items) i.Checked = false;
                    Ventanas.Pulsar(f, "btnAceptar");
                    materiales.Items[0].Checked = true;
                    ini.Text = "31/02/2024";
                    fin.Text = "01/03/2024";
                    // con el modelo mensual, la fecha mala no rompe el formulario al salir del campo
                    C<ComboBox>(f, "cboModelos").SelectedIndex = 1;
                    // The end label is still computed from 01/03/2024.
                    Tabular(f, "mtxtFechaIni", "mtxtFechaFin");
                    Assert.Equal("Marzo - 2024", C<Label>(f, "lblFechaMensualFin").Text);
                    Ventanas.Pulsar(f, "btnAceptar");
                    ini.Text = "01/02/2024";
                    fin.Text = "";
                    Ventanas.Pulsar(f, "btnAceptar");

                    Assert.Equal(new[] { "Error: Se esperaba al menos una Tienda.", "Error: Se esperaba al menos un tipo de material.",
                        "Error: Se esperaba una fecha valida.", "Error: Se esperaba una fecha valida." }, Ventanas.Mensajes.Skip(mensajes));
                    Assert.False(f.IsDisposed);
                    // After the errors the form stays open with focus on the end date, the last
                    // field reported, and no viewer has opened.
                    Assert.Same(fin, f.ActiveControl);
                    Assert.Empty(mdi.MdiChildren.OfType<frmView>());
                });
            }
            finally
            {
                Cerrar();
            }
        }
    }
}
