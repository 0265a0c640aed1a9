/*
 * Drives the ticket-correction, ticket-viewer, tax-export and send-documents windows through their
 * controls, then checks the database, stock book, files and mail they leave behind. Shared helpers
 * create tickets, open a form on the UI thread and close it after an action, run an export into a
 * temporary file, and prepare a fresh lot with two records and their photos. Mail tests start a
 * local SMTP receiver process, point mail.cfg at it, and then unpack the received .eml and its zip
 * attachment by hand. The xUnit "BaseDatos" collection keeps these tests from running in parallel
 * over the shared database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Herramientas: Corregir Ticket, Visor Tickets, Exportar a Hacienda y Enviar Documentos */
    [Collection("BaseDatos")]
    public class HerramientasTests
    {
        /// <summary>
        /// Binding flags for the private instance members of frmMain and frmVisorTickets that the
        /// tests reach by reflection.
        /// </summary>
        const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        public HerramientasTests()
        {
            // xUnit builds a new instance for each test, so every test begins on store 1 even if
            // an earlier one switched to store 2.
            BaseDatos.UsarAlmacen(1);
        }

        /// <summary>
        /// Saves a ticket for the configured company with one line of weight 2 and the given
        /// amount, a matching total and one payment, and returns the code Salvar assigns. NoSobre
        /// is set to the type, so a type 0 ticket starts with NoSobre 0.
        /// </summary>
        static int NuevoTicket(int tipo, decimal importe)
        {
            DataTicket t = new DataTicket { Cod_almacen = Configuracion.Instance().Cod_Empresa, Tipo = tipo, Fecha = DateTime.Now, NIF = "12345678Z", CodigoPostal = 28001, NoSobre = tipo };
            t.Detalles.Add(new DataTicketLinea { Tipo = 1, Peso = 2m, Importe = importe });
            t.Total = importe;
            t.Pagos.Add(new DataTicketPago { IdTipoPago = 0, Valor = importe, Concepto = "" });
            return new DataTicketsAdmin().Salvar(t);
        }

        /// <summary>
        /// Sums the stock-book quantities recorded against one document, so a test can compare
        /// stock before and after an action.
        /// </summary>
        static decimal Stock(int documento) => InterfaseTGest.Libro.Abrir().Stock.Where(s => s.Documento == documento).Sum(s => s.Cantidad);

        /// <summary>
        /// Reads one column of a store 1 ticket as text, with the column name and the code
        /// concatenated into the query.
        /// </summary>
        static string Campo(int codigo, string campo) => BaseDatos.Valor("SELECT " + campo + " FROM Tickets WHERE Cod_Almacen=1 AND Codigo=" + codigo).ToString();

        static void Texto(Control f, string control, string texto) => Ventanas.Control<Control>(f, control).Text = texto;

        /* abre el formulario, le aplica la accion en el hilo de interfaz y lo cierra */
        static void Con<T>(Action<T> accion) where T : Form, new()
        {
            // The form is created, shown and its pending messages processed on the UI thread, so
            // its load logic has run before the action. In finally, the canned answer is set to
            // Yes so a question raised while closing does not block the close. The form is then
            // closed even when an assertion inside the action fails.
            T f = Ventanas.EnUI(() => { T n = new T(); n.Show(); Ventanas.Procesar(); return n; });
            try { Ventanas.EnUI(() => accion(f)); }
            finally
            {
                Ventanas.Respuesta = DialogResult.Yes;
                Ventanas.EnUI(() => f.Close());
            }
        }

        [Fact]
        public void CorregirTicket_GuardaFechaSobreNifYCpSinRepetirPagosNiStock()
        {
            int codigo = NuevoTicket(0, 50m);
            decimal stock = Stock(codigo);
            // Yesterday, or tomorrow when today is January 1, so the new date always differs from
            // the ticket's creation date and stays in the same year.
            DateTime fecha = DateTime.Today.AddDays(DateTime.Today.DayOfYear > 1 ? -1 : 1);
            Con<frmToolFixTicket>(f =>
            {
                f.CargarTicket(1, codigo);
                Assert.Equal(1, Ventanas.Control<DataGridView>(f, "dgvLineas").Rows.Count);
                // The 50m ticket's total is shown as 50,00.
                Assert.Equal("50,00", Ventanas.Control<Label>(f, "lblTotal").Text);
                Texto(f, "mtxtFecha", fecha.ToString("dd/MM/yyyy"));
                Texto(f, "txtNoSobre", "7");
                // The lowercase NIF and the zero-padded postal code are typed on purpose: the
                // saved values are checked below as X1234567L and 8019.
                Texto(f, "txtNIF", "x1234567l");
                Texto(f, "txtCodigoPostal", "08019");
                Ventanas.Pulsar(f, "btnGuardar");
            });
            Assert.Equal("Corregir Ticket: Ticket " + codigo + " guardado.", Ventanas.UltimoMensaje());
            Assert.Equal(fecha, DateTime.Parse(Campo(codigo, "Fecha")).Date);
            Assert.Equal("7 X1234567L 8019", Campo(codigo, "NoSobre") + " " + Campo(codigo, "NIF") + " " + Campo(codigo, "CodigoPostal"));
            // The ticket was created with one payment, and saving the correction must leave
            // exactly one. The document's stock must also be unchanged.
            Assert.Equal("1", BaseDatos.Valor("SELECT COUNT(*) FROM Tickets_Pagos WHERE Cod_Almacen=1 AND Codigo=" + codigo).ToString());
            Assert.Equal(stock, Stock(codigo));
        }

        [Fact]
        public void CorregirTicket_AnulaSoloSiSeConfirmaConSuAsientoYStock()
        {
            int codigo = NuevoTicket(0, 50m);
            // The accounting entry number is read before annulling, so its movements can be found
            // afterwards.
            int asiento = int.Parse(Campo(codigo, "Asiento"));
            decimal stock = Stock(codigo);
            Con<frmToolFixTicket>(f =>
            {
                f.CargarTicket(1, codigo);
                // With the canned answer No, the annul question is declined and NoFicha stays 0.
                // Only the second press, answered Yes, annuls the ticket.
                Ventanas.Respuesta = DialogResult.No;
                Ventanas.Pulsar(f, "btnAnular");
                Assert.Equal("0", Campo(codigo, "NoFicha"));
                Ventanas.Respuesta = DialogResult.Yes;
                Ventanas.Pulsar(f, "btnAnular");
                Assert.Equal("ANULADO", Ventanas.Control<Label>(f, "lblEstado").Text);
            });
            // An annulled ticket is marked with NoFicha -1 and every movement of its entry for
            // this document is flagged as annulled. Its stock also drops by the line's weight of
            // 2.
            Assert.Equal("-1", Campo(codigo, "NoFicha"));
            Assert.All(InterfaseTGest.Libro.Abrir().Movimientos.Where(m => m.Asiento == asiento && m.Documento == codigo.ToString()), m => Assert.True(m.Anulado));
            Assert.Equal(stock - 2m, Stock(codigo));
        }

        [Fact]
        public void CorregirTicket_AvisaTicketInexistenteYNoGuardaNifNoValidoSinConfirmar()
        {
            int codigo = NuevoTicket(0, 20m);
            Con<frmToolFixTicket>(f =>
            {
                // Code 999999 is expected not to exist; loading it reports the error and leaves
                // the save button disabled.
                f.CargarTicket(1, 999999);
                Assert.StartsWith("Corregir Ticket: No existe el ticket 999999", Ventanas.UltimoMensaje());
                Assert.False(Ventanas.Control<Button>(f, "btnGuardar").Enabled);

                f.CargarTicket(1, codigo);
                Texto(f, "txtNIF", "1234");
                // Answering No to the invalid-NIF warning cancels the save, so the NIF stored at
                // creation remains.
                Ventanas.Respuesta = DialogResult.No;
                Ventanas.Pulsar(f, "btnGuardar");
                Assert.Contains("El NIF 1234 no parece válido", Ventanas.UltimoMensaje());
            });
            Assert.Equal("12345678Z", Campo(codigo, "NIF"));
        }

        [Fact]
        public void VisorTickets_FiltraLosDeUnaTiendaYAbreElTicketEnSuTienda()
        {
            // The three tickets are created in store 2 while the application runs from store 1, so
            // the viewer has to look at another store. One ticket is free, one gets a record
            // number through SetNoFicha, and one is of type 1 with agent 7.
            BaseDatos.UsarAlmacen(2);
            int libre = NuevoTicket(0, 10m), conFicha = NuevoTicket(0, 20m), deposito = NuevoTicket(1, 30m);
            new DataTicketsAdmin().SetNoFicha(new DataTicket { Cod_almacen = 2, Codigo = conFicha }, 1, 5);
            BaseDatos.Valor("UPDATE Tickets SET Agente=7 WHERE Cod_Almacen=2 AND Codigo=" + deposito);
            BaseDatos.UsarAlmacen(1);
            // The viewer's view setting is forced to 0 before the main window opens, so the test
            // does not depend on a value left by an earlier run.
            Configuracion.Instance().VisorTickets_Vista = 0;
            // The login action is registered before frmMain is shown; it fills admin/admin and
            // accepts once frmLogin opens.
            Ventanas.AlAbrir<frmLogin>(l =>
            {
                Texto(l, "txtUsuario", "admin");
                Texto(l, "txtPassword", "admin");
                Ventanas.Pulsar(l, "btnAceptar");
            });
            try
            {
                Con<frmMain>(main =>
                {
                    ((ToolStripMenuItem)typeof(frmMain).GetField("visorTicketsToolStripMenuItem", Privado).GetValue(main)).PerformClick();
                    // The menu item clicked above is a private field of frmMain, so it is read by
                    // reflection. The viewer then opens as the only MDI child of its type.
                    frmVisorTickets v = main.MdiChildren.OfType<frmVisorTickets>().Single();
                    ComboBox tienda = Ventanas.Control<ComboBox>(v, "cboTienda");
                    // The store combo holds DataParametros items, and selecting the one with
                    // company 2 points the viewer at that store.
                    tienda.SelectedItem = tienda.Items.Cast<DataParametros>().Single(p => p.CodEmpresa == 2);
                    // las filas por codigo (0 la de total) y, de ellas, los tickets de esta prueba
                    Dictionary<int, DataRow> filas(bool sinFicha, string agente, int tipo)
                    {
                        // Each call sets the without-record checkbox, the agent text and the type
                        // index, turns totals on, refreshes, and keys the grid's DataTable rows by
                        // ticket code. The row whose Cod_Tienda is 999 is the totals row and gets
                        // key 0, so it cannot collide with a ticket code.
                        Ventanas.Control<CheckBox>(v, "chkTicketsSinFicha").Checked = sinFicha;
                        Texto(v, "txtTicketAgente", agente);
                        Ventanas.Control<ComboBox>(v, "cboTipoTicket").SelectedIndex = tipo;
                        Ventanas.Control<CheckBox>(v, "chkTotal").Checked = true;
                        Ventanas.Pulsar(v, "btnTicketActualizar");
                        return ((DataTable)Ventanas.Control<DataGridView>(v, "dgvTickets").DataSource).Rows.Cast<DataRow>()
                            .ToDictionary(r => r["Cod_Tienda"].ToString() == "999" ? 0 : int.Parse(r["Codigo"].ToString()));
                    }
                    // Keeps only this test's three ticket codes from a result, sorted, so other
                    // tickets of store 2 do not affect the comparisons.
                    int[] mios(Dictionary<int, DataRow> f) => f.Keys.Where(new[] { libre, conFicha, deposito }.Contains).OrderBy(c => c).ToArray();
                    Dictionary<int, DataRow> todos = filas(false, "", 0);
                    Assert.Equal(new[] { libre, conFicha, deposito }, mios(todos));
                    // The totals row must equal the sum of Total over every ticket row shown, not
                    // only this test's rows.
                    Assert.Equal(todos.Where(t => t.Key > 0).Sum(t => (decimal)t.Value["Total"]), (decimal)todos[0]["Total"]);
                    // Showing only tickets without a record drops conFicha. Agent 7 and type index
                    // 2 each leave only the deposit ticket, which was created with type 1.
                    Assert.Equal(new[] { libre, deposito }, mios(filas(true, "", 0)));
                    Assert.Equal(new[] { deposito }, mios(filas(false, "7", 0)));
                    Assert.Equal(new[] { deposito }, mios(filas(false, "", 2)));
                    // el enlace del codigo del ticket
                    DataGridView dgv = Ventanas.Control<DataGridView>(v, "dgvTickets");
                    // Finds the grid row of the deposit ticket by its code column. It then calls
                    // the private cell-content-click handler with that column and row, as a click
                    // on the code link would.
                    int fila = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cTicket_Codigo"].Value.ToString() == deposito.ToString()).Index;
                    typeof(frmVisorTickets).GetMethod("dgvTickets_CellContentClick", Privado).Invoke(v, new object[] { dgv, new DataGridViewCellEventArgs(dgv.Columns["cTicket_Codigo"].Index, fila) });
                    // Processing messages lets the form opened by the handler appear before it is
                    // searched for among the MDI children.
                    Ventanas.Procesar();
                    frmToolFixTicket fix = main.MdiChildren.OfType<frmToolFixTicket>().Single();
                    // The correction form must show the ticket's own store 2 and its type, not
                    // store 1, where the application runs.
                    Assert.Equal("2 - JOYERÍA NORTE DEPOSITO", Ventanas.Control<Label>(fix, "lblTienda").Text + " " + Ventanas.Control<Label>(fix, "lblTipo").Text);
                });
            }
            finally { BaseDatos.UsarAlmacen(1); }
        }

        static string Exportar(string desde, string hasta)
        {
            // Each export goes to a new temp file with a GUID name. The path is returned even when
            // nothing is written, so tests can check that no file exists.
            string archivo = Path.Combine(Path.GetTempPath(), "modelo600_" + Guid.NewGuid().ToString("N") + ".txt");
            Con<frmExportar>(f =>
            {
                Texto(f, "mtxtFechaIni", desde);
                Texto(f, "mtxtFechaFin", hasta);
                Texto(f, "txtArchivo", archivo);
                Ventanas.Pulsar(f, "btnAceptar");
            });
            return archivo;
        }

        [Fact]
        public void Exportar_EscribeElModelo600DeLasFichasDeLaTienda()
        {
            string hoy = DateTime.Today.ToString("dd/MM/yyyy");
            DataComprasItem ficha = DatosTests.NuevaFicha("Y7654321G", 3.5m, 40m);
            ficha.Domicilio = "Calle Mayor 3";
            // The record is dated today, so an export from today to today picks it up along with
            // any other record of the day.
            int no = new DataCompras().Guardar(ficha, false);
            string archivo = Exportar(hoy, hoy);
            try
            {
                Assert.StartsWith("Exportar Fichas: Se han exportado", Ventanas.UltimoMensaje());
                string[] lineas = File.ReadAllLines(archivo);
                // The export writes B lines and T lines that start with the record number. The
                // address appears upper-cased, and the count check pairs one T line with each B
                // line.
                Assert.Contains(lineas, l => l.StartsWith("\"B\",\"" + no + "\",\"" + hoy + "\",\"ORO 18K 3.5g ") && l.Contains("\"14000\""));
                Assert.Contains(lineas, l => l.StartsWith("\"T\",\"" + no + "\",\"Y7654321G\",\"Prez Ana\"") && l.Contains("\"CALLE MAYOR 3\",\"28\",\"28079\",\"28001\""));
                Assert.Equal(lineas.Count(l => l.StartsWith("\"B\"")), lineas.Count(l => l.StartsWith("\"T\"")));

                // en un ordenador con el punto como separador decimal, el mismo importe
                System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // The culture is restored in finally even if ExportarFicha throws, so later tests
                // keep the original culture.
                try { new Exportar { Modelo = eModeloExportacion.TxtAgenciaTributaria, NombreArchivo = archivo }.ExportarFicha(new[] { new DataCompras().CargarX(1, ficha.Periodo, no) }); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
                Assert.Contains("\"14000\"", File.ReadAllText(archivo));
            }
            finally { File.Delete(archivo); }
        }

        [Fact]
        public void Exportar_AvisaSinFichasYMunicipioSinCodigoModelo600()
        {
            // A January 1990 range is expected to hold no records: the message names the range and
            // no file is created.
            string archivo = Exportar("01/01/1990", "31/01/1990");
            Assert.Equal("Exportar Fichas: No hay fichas entre el 01/01/1990 y el 31/01/1990.", Ventanas.UltimoMensaje());
            Assert.False(File.Exists(archivo));

            // Adds municipality 990, which the record below uses; exporting that record is then
            // expected to fail with a "sin código modelo 600" error. Both rows are removed in
            // finally.
            BaseDatos.Valor("INSERT INTO Paises_Municipios (Cod_Pais, Cod_Provincia, Cod_Municipio, Nombre, ISOCodigo) VALUES (10, 28, 990, 'SIN CODIGO', '990')");
            DataComprasItem ficha = DatosTests.NuevaFicha("Y7654321G", 1m, 40m);
            ficha.IdMunicipio = 990;
            int no = new DataCompras().Guardar(ficha, false);
            try
            {
                string hoy = DateTime.Today.ToString("dd/MM/yyyy");
                archivo = Exportar(hoy, hoy);
                Assert.StartsWith("Error: No se pudo exportar las fichas.", Ventanas.UltimoMensaje());
                Assert.Contains("sin código modelo 600", Ventanas.UltimoMensaje());
                // After the failure reported by the form, no file remains at the path.
                Assert.False(File.Exists(archivo));

                // lo escrito hasta el error queda en el archivo, cerrado
                Exportar exp = new Exportar { Modelo = eModeloExportacion.TxtAgenciaTributaria, NombreArchivo = archivo };
                // Calling ExportarFicha directly shows that the exception carries the same text
                // and that the B line was written before the failure.
                Assert.Contains("sin código modelo 600", Assert.ThrowsAny<Exception>(() => exp.ExportarFicha(new[] { new DataCompras().CargarX(no) })).Message);
                Assert.StartsWith("\"B\",\"" + no + "\"", File.ReadAllText(archivo));
                File.Delete(archivo);
            }
            finally
            {
                // Cleanup runs even when an assertion fails: first the record in the current
                // period, then the added municipality.
                new DataCompras().Eliminar(1, DataPeriodo.Instance().PeriodoActual, no);
                BaseDatos.Valor("DELETE FROM Paises_Municipios WHERE Cod_Pais=10 AND Cod_Provincia=28 AND Cod_Municipio=990");
            }
        }

        /* el receptor de stubs/Smtp en un puerto libre, y mail.cfg junto al ejecutable apuntando a el */
        sealed class Correo : IDisposable
        {
            /// <summary>
            /// Each receiver gets its own temp folder. Mensajes lists the .eml files saved there,
            /// and Dispose deletes the folder.
            /// </summary>
            public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "smtp_" + Guid.NewGuid().ToString("N"));
            Process proceso;

            public Correo(bool rechazar)
            {
                // The stub is built only when its DLL is missing, into a smtp folder under the
                // test folder. Reading the build output to the end waits for dotnet build to
                // finish before the DLL is used.
                string dll = Path.Combine(BaseDatos.Carpeta, "smtp", "Smtp.dll");
                if (!File.Exists(dll))
                    Process.Start(new ProcessStartInfo("dotnet", "build \"" + Path.Combine(BaseDatos.Carpeta, "../../../../stubs/Smtp/Smtp.csproj") + "\" -nologo -v q -nodeReuse:false -p:UseSharedCompilation=false -o \""
                        + Path.GetDirectoryName(dll) + "\"") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
                int puerto = 0;
                // A free port is found by starting a listener on port 0 and stopping it, and the
                // receiver is launched on that port. If its first stderr line lacks "escuchando",
                // the process is killed and another port is tried. From attempt 5 on, the process
                // is kept whatever it printed, so the loop always ends.
                for (int intento = 0; proceso == null; intento++)
                {
                    // si otro toma el puerto antes que el receptor, este no llega a escuchar: se prueba otro
                    TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
                    libre.Start();
                    puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
                    libre.Stop();
                    proceso = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" \"" + Carpeta + "\" --puerto " + puerto + (rechazar ? " --rechazar" : ""))
                        { UseShellExecute = false, RedirectStandardError = true });
                    if (!(proceso.StandardError.ReadLine() ?? "").Contains("escuchando") && intento < 5)
                    {
                        if (!proceso.HasExited) proceso.Kill();
                        proceso = null;
                    }
                }
                // mail.cfg next to the executable now sends to the receiver's port without SSL.
                // The file is overwritten by each receiver and by the configuration test below.
                File.WriteAllLines(Path.Combine(BaseDatos.Carpeta, "mail.cfg"), new[] { "host=127.0.0.1:" + puerto, "from_mail=tienda@comprajoyas.local", "enablessl=0" });
            }

            public string[] Mensajes() => Directory.GetFiles(Carpeta, "*.eml");

            public void Dispose()
            {
                // The receiver is killed and awaited before the folder is deleted.
                proceso.Kill();
                proceso.WaitForExit();
                Directory.Delete(Carpeta, true);
            }
        }

        /* un lote nuevo de la tienda 1 con dos fichas y sus fotos donde las guarda FichaCompra, enviado con frmEnviarDocs y cerrado */
        static void EnviarLote(bool rechazar, Action<Correo, int, int[]> comprobar)
        {
            // If the current lot already has records, it is locked and closed, so the two records
            // below start a new, empty lot.
            DataControlLote lote = DataControlLote.Instance();
            int periodo = DataPeriodo.Instance().PeriodoActual;
            if (lote.getCantidadFichas(1, periodo, lote.NoLoteActual) > 0)
            {
                lote.BloquearLote(true);
                lote.CerrarLote();
            }
            int noLote = lote.NoLoteActual;
            // The photos go to Images/1/<period description>/<lot>, named
            // _Ficha_1.<period>.<record>.JPG. Each is a blank 320x240 JPEG.
            string fotos = Path.Combine(BaseDatos.Carpeta, "Images", "1", DataPeriodo.Instance().getPeriodo(1, periodo).Descripcion, noLote.ToString());
            Directory.CreateDirectory(fotos);
            try
            {
                int[] fichas = { new DataCompras().Guardar(DatosTests.NuevaFicha("X1234567L", 1m, 40m), false), new DataCompras().Guardar(DatosTests.NuevaFicha("Y7654321G", 2m, 40m), false) };
                foreach (int no in fichas)
                    using (Bitmap foto = new Bitmap(320, 240))
                        foto.Save(Path.Combine(fotos, "_Ficha_1." + periodo + "." + no + ".JPG"), ImageFormat.Jpeg);
                // The receiver is disposed inside try, before the finally block deletes the photos
                // and closes the test's lot.
                using (Correo correo = new Correo(rechazar))
                    comprobar(correo, noLote, fichas);
            }
            finally
            {
                Directory.Delete(fotos, true);
                // The lot is locked and closed at the end, so the next test again starts from a
                // new lot.
                lote.BloquearLote(true);
                lote.CerrarLote();
            }
        }

        static void Enviar(int noLote) => Con<frmEnviarDocs>(f =>
        {
            Texto(f, "txtNoLote", noLote.ToString());
            Texto(f, "txtPara", "policia@example.es");
            Ventanas.Pulsar(f, "btnEnviar");
        });

        /* los adjuntos de un .eml, por nombre */
        static Dictionary<string, byte[]> Adjuntos(string eml)
        {
            // The file is read as ISO-8859-1 so that each byte maps to one character. The first
            // boundary= value found splits the message. Each part with a name, a blank line ending
            // its headers and the word attachment is base64-decoded from that blank line on, with
            // all whitespace removed. A later part with the same name replaces an earlier one.
            Dictionary<string, byte[]> adjuntos = new Dictionary<string, byte[]>();
            string texto = File.ReadAllText(eml, Encoding.GetEncoding("ISO-8859-1"));
            string frontera = Regex.Match(texto, "boundary=\"?([^\";\r\n]+)").Groups[1].Value;
            foreach (string parte in texto.Split(new[] { "--" + frontera }, StringSplitOptions.None))
            {
                Match nombre = Regex.Match(parte, "name=\"?([^\";\r\n]+)");
                int cuerpo = parte.IndexOf("\r\n\r\n");
                if (nombre.Success && cuerpo > 0 && parte.Contains("attachment"))
                    adjuntos[nombre.Groups[1].Value] = Convert.FromBase64String(Regex.Replace(parte.Substring(cuerpo), "\\s", ""));
            }
            return adjuntos;
        }

        /* las entradas de un zip, por nombre, de sus cabeceras locales */
        static Dictionary<string, byte[]> EntradasZip(byte[] zip)
        {
            // Walks the zip local file headers while the four bytes at the position match their
            // signature. Each header gives the compressed size (offset 18), the name length (26)
            // and the extra length (28), and the data starts after the 30-byte fixed header, the
            // name and the extra field. Method 8 at offset 8 is deflate and gets decompressed; any
            // other method is copied as is. The next header follows the data, and the walk stops
            // at the first other signature.
            Dictionary<string, byte[]> entradas = new Dictionary<string, byte[]>();
            for (int i = 0; BitConverter.ToInt32(zip, i) == 0x04034B50; )
            {
                int tam = BitConverter.ToInt32(zip, i + 18), nombre = BitConverter.ToUInt16(zip, i + 26), inicio = i + 30 + nombre + BitConverter.ToUInt16(zip, i + 28);
                Stream datos = new MemoryStream(zip, inicio, tam);
                if (BitConverter.ToUInt16(zip, i + 8) == 8)
                    datos = new DeflateStream(datos, CompressionMode.Decompress);
                MemoryStream leido = new MemoryStream();
                datos.CopyTo(leido);
                entradas[Encoding.ASCII.GetString(zip, i + 30, nombre)] = leido.ToArray();
                i = inicio + tam;
            }
            return entradas;
        }

        [Fact]
        public void EnviarDocs_MandaLasFichasComprimidasYElResumenPorCorreo()
        {
            EnviarLote(false, (correo, noLote, fichas) =>
            {
                Enviar(noLote);
                Assert.Equal("Enviar Documentos: Se han enviado los documentos del lote " + noLote + " a policia@example.es.", Ventanas.UltimoMensaje());
                // The single .eml holds a zip named after the lot, whose entries are one JPG per
                // record, named by record number.
                Dictionary<string, byte[]> adjuntos = Adjuntos(correo.Mensajes().Single());
                Dictionary<string, byte[]> jpgs = EntradasZip(adjuntos["RALBENIX-LOTE-" + noLote + ".zip"]);
                Assert.Equal(fichas.Select(n => "RALBENIX-LOTE-" + n + ".JPG").OrderBy(n => n), jpgs.Keys.OrderBy(n => n));
                // Each entry must be a JPEG 320 pixels wide and taller than the 240-pixel source
                // photo.
                foreach (byte[] jpg in jpgs.Values)
                    using (Image ficha = Image.FromStream(new MemoryStream(jpg)))
                        Assert.True(ficha.RawFormat.Equals(ImageFormat.Jpeg) && ficha.Width == 320 && ficha.Height > 240, "la foto lleva encima la cabecera");
                // The summary attachment is found by its name prefix and decoded as Windows-1252,
                // and it must list the NIFs of both records.
                string resumen = Encoding.GetEncoding(1252).GetString(adjuntos.Single(a => a.Key.StartsWith("Resumen Compra Emp-1-Lote-" + noLote)).Value);
                Assert.Contains("X1234567L", resumen);
                Assert.Contains("Y7654321G", resumen);
            });
        }

        [Fact]
        public void EnviarDocs_ElZipEstaCompletoAlCrearloYElResumenXlsDaImporteAFichasSinMateriales()
        {
            EnviarLote(false, (correo, noLote, fichas) =>
            {
                int periodo = DataPeriodo.Instance().PeriodoActual;
                // Builds the JPG zip directly for records fichas[0] to fichas[1] of store 1.
                // Reading it right after creation must already show both entries.
                InformeFichas jpg = new InformeFichas(null) { Periodo = periodo, NoLote = noLote, NoRegistroIni = fichas[0], NoRegistroFin = fichas[1] };
                Assert.Equal(2, EntradasZip(File.ReadAllBytes(jpg.CrearFichasJPG(1).Single())).Count);

                // A record made with the NIF-only NuevaFicha overload is added to the lot before
                // the summary is exported to XLS. It must appear, and no Number cell may be empty.
                new DataCompras().Guardar(DatosTests.NuevaFicha("Z0000000T"), false);
                InformeResumenCompra resumen = new InformeResumenCompra(null) { Periodo = periodo, NoLote = noLote, Dispositivo = OutputDevice.Pdf };
                resumen.Imprimir("XLS");
                string xls = File.ReadAllText(resumen.NombrePdfExportado);
                Assert.Contains("Z0000000T", xls);
                Assert.DoesNotContain("\"Number\"></Data>", xls);
            });
        }

        [Fact]
        public void EnviarDocs_AvisaSiElServidorRechazaElCorreo()
        {
            EnviarLote(true, (correo, noLote, fichas) =>
            {
                Enviar(noLote);
                Assert.StartsWith("Error: No se pudo enviar los documentos.", Ventanas.UltimoMensaje());
                // With --rechazar the receiver refuses the message, so an error is shown and no
                // .eml is saved.
                Assert.Empty(correo.Mensajes());
            });
        }

        [Fact]
        public void EnviarDocs_LaConfiguracionDelCorreoSeGuardaYSeLeeIgual()
        {
            // mail.cfg is reset to only a host. Save followed by a fresh MailSetup must read back
            // the password, the accented sender name and the SSL flag unchanged.
            File.WriteAllLines(Path.Combine(BaseDatos.Carpeta, "mail.cfg"), new[] { "host=127.0.0.1:2525" });
            MailSetup setup = new MailSetup { Password = "Clave.Policia7", From_name = "Joyería Centro Norte", EnableSsl = true };
            setup.Save();
            MailSetup leido = new MailSetup();
            Assert.Equal("Clave.Policia7|Joyería Centro Norte|True", leido.Password + "|" + leido.From_name + "|" + leido.EnableSsl);
        }
    }
}
