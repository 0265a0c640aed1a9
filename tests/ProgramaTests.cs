/*
 * Starts the application the way Program.Main and frmMain do, then drives it through menus,
 * toolbar and login to check shop switching, permissions, the windows each option opens, the
 * viewer and exit. Arrancar registers a login handler with Ventanas.AlAbrir before creating
 * frmMain, so the login opened during startup is answered with the given user, whose password is
 * the same text. Menu searches the whole menu tree by text. Pulsar and Enlace raise toolbar and
 * grid events by calling their protected On methods through reflection. Permiso maps visibility
 * and enabled state to the 0/1/2 scale. Tests that change shop 2, user rows or ini files put them
 * back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* El programa como lo arranca Program.Main: tisajoyas.ini, frmMain, login, permisos y menus */
    [Collection("BaseDatos")]
    public class ProgramaTests
    {
        /// <summary>
        /// Binding flags for the protected instance methods OnButtonClick and OnCellContentClick,
        /// which are called to raise the same events a real click raises.
        /// </summary>
        const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        public ProgramaTests()
        {
            // Each test starts on shop 1.
            BaseDatos.UsarAlmacen(1);
        }

        static frmMain Arrancar(string usuario)
        {
            // Registered before frmMain is created, so the login opened during startup is
            // answered.
            Ventanas.AlAbrir<frmLogin>(f => Entrar(f, usuario));
            return Ventanas.EnUI(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                // Procesar lets startup finish, including the login and the first child window,
                // before the form is returned.
                Ventanas.Procesar();
                return main;
            });
        }

        static void Entrar(frmLogin f, string usuario)
        {
            Ventanas.Control<TextBox>(f, "txtUsuario").Text = usuario;
            // Test users have their user name as their password.
            Ventanas.Control<TextBox>(f, "txtPassword").Text = usuario;
            Ventanas.Pulsar(f, "btnAceptar");
        }

        static void Cerrar(frmMain main)
        {
            Ventanas.EnUI(() =>
            {
                // The children are closed before frmMain itself.
                foreach (Form f in main.MdiChildren) f.Close();
                main.Close();
            });
        }

        /* la opcion de menu con ese texto, a cualquier nivel */
        static ToolStripMenuItem Menu(frmMain main, string texto)
        {
            Func<ToolStripItemCollection, ToolStripMenuItem> buscar = null;
            // Depth-first: each item's own text is checked before its submenus, and the first
            // match in menu order wins. The result is null when no item at any level has that
            // text. buscar is declared before it is assigned, so the lambda can call itself.
            buscar = items => items.OfType<ToolStripMenuItem>().Select(m => m.Text == texto ? m : buscar(m.DropDownItems)).FirstOrDefault(m => m != null);
            return buscar(main.MainMenuStrip.Items);
        }

        static void Elegir(frmMain main, string texto)
        {
            Menu(main, texto).PerformClick();
            // Procesar lets the window or dialog opened by the click appear before the next step.
            Ventanas.Procesar();
        }

        /* el clic de un boton de la barra, como lo entrega ToolBar a frmMain */
        static void Pulsar(frmMain main, string boton)
        {
            ToolBar barra = Ventanas.Control<ToolBar>(main, "mainToolbar");
            // barra.Buttons[boton] looks the button up by name. OnButtonClick raises ButtonClick
            // as a user's click would.
            typeof(ToolBar).GetMethod("OnButtonClick", Privado).Invoke(barra, new object[] { new ToolBarButtonClickEventArgs(barra.Buttons[boton]) });
            Ventanas.Procesar();
        }

        /* como Permiso.Valor: 0 oculto, 1 deshabilitado, 2 habilitado */
        static int Permiso(frmMain main, string menuOBoton)
        {
            // A menu item with that text is looked for first. Only when there is none is the text
            // taken as a toolbar button name.
            ToolStripMenuItem m = Menu(main, menuOBoton);
            ToolBarButton b = m == null ? Ventanas.Control<ToolBar>(main, "mainToolbar").Buttons[menuOBoton] : null;
            // Menu items use Available, because Visible reads false while the item's menu is
            // closed. Hidden gives 0, visible but disabled gives 1, anything else gives 2.
            return !(m == null ? b.Visible : m.Available) ? 0 : !(m == null ? b.Enabled : m.Enabled) ? 1 : 2;
        }

        [Fact]
        public void Programa_ArrancaConLoginYAbreLaFichaCompra()
        {
            frmMain main = Arrancar("admin");
            try
            {
                Ventanas.EnUI(() =>
                {
                    // Logged in as admin, user id 1. The title is shop 1's name, and a Ficha
                    // Compra window opens at start. The message list is the failure text, so any
                    // startup error gets reported.
                    Assert.Equal(1, Configuracion.Instance().IdSystemUser);
                    Assert.Equal("JOYERÍA CENTRO", main.Text);
                    Assert.True(main.MdiChildren.Any(f => f is frmFichaCompra), string.Join(" | ", Ventanas.Mensajes));
                });
            }
            finally
            {
                Ventanas.EnUI(() => main.Close());
            }
        }

        [Fact]
        public void ProgramMain_SinTisajoyasIniAbreLaInstalacionYAlCancelarTermina()
        {
            string ini = Path.Combine(BaseDatos.Carpeta, "tisajoyas.ini");
            // The test folder must not hold tisajoyas.ini, so Main takes the installation path.
            Assert.False(File.Exists(ini));
            bool instalacion = false;
            List<CloseReason> salidas = new List<CloseReason>();
            // Cancelling the installation window is expected to end the program.
            Ventanas.AlAbrir<frmInstalacion>(f => { instalacion = true; Ventanas.Pulsar(f, "btnCancelar"); });
            /* Program.Main llama a Application.Exit al cancelar: un formulario de guarda lo detiene para no cerrar el hilo de las pruebas */
            Form guarda = Ventanas.EnUI(() => new Form());
            // Records every close attempt and cancels only those coming from Application.Exit.
            guarda.FormClosing += (s, e) => { salidas.Add(e.CloseReason); e.Cancel = e.CloseReason == CloseReason.ApplicationExitCall; };
            Ventanas.EnUI(() => guarda.Show());
            try
            {
                // Program and its Main are not public, hence the reflection.
                Ventanas.EnUI(() => typeof(frmMain).Assembly.GetType("CompraJoyas.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                Assert.True(instalacion);
                // Exactly one Application.Exit reached the guard, no ini was written and frmMain
                // never opened.
                Assert.Equal(CloseReason.ApplicationExitCall, Assert.Single(salidas));
                Assert.False(File.Exists(ini));
                Assert.DoesNotContain(Ventanas.EnUI(() => Application.OpenForms.Cast<Form>().ToList()), f => f is frmMain);
            }
            finally
            {
                // Removes any ini that Main wrote. File.Delete does nothing when the file is
                // missing.
                File.Delete(ini);
                Ventanas.EnUI(() => guarda.Close());
            }
        }

        [Fact]
        public void Menus_CadaOpcionYBotonAbreSuFormularioUnaSolaVez()
        {
            // Each entry is menu text = expected Name of the child window. "Resumen Compra..."
            // opens a frmResumenCompras named frmResumenComprasPreview, as checked below.
            string[] ventanas = { "Materiales...=frmTipoMaterial", "Parámetros...=frmParametros", "Ficha Compra...=frmFichaCompra",
                "Cerrar Lote=frmResumenCompras", "Control de Lotes=frmControlLotes", "Resumen Compra...=frmResumenComprasPreview",
                "Ficha Policial...=frmFichaPolicial", "Informe Producción...=frmInformeProduccion", "Resumen Compras x Lote...=frmResumenComprasxLote",
                "Enviar Documentos a la Policia=frmEnviarDocs", "Ver saldo Actual...=frmVerSaldos", "Corregir Ticket...=frmToolFixTicket",
                "Visor...=frmVisor", "Visor Tickets...=frmVisorTickets" };
            frmMain main = Arrancar("admin");
            try
            {
                // The message count is taken so the test can prove that no option showed any
                // message.
                int mensajes = Ventanas.Mensajes.Count;
                int dialogos = 0;
                Ventanas.EnUI(() =>
                {
                    // Everything runs twice. The comparison after the loop proves the second round
                    // reused the open windows instead of adding new ones.
                    for (int vez = 0; vez < 2; vez++)
                    {
                        foreach (string v in ventanas)
                            Elegir(main, v.Split('=')[0]);
                        // The toolbar buttons open the same windows as their menu items.
                        foreach (string b in new[] { "tbFichaCompra", "tbFichaPolicial", "tbResumenCompra" })
                            Pulsar(main, b);
                        // Bloquear Cliente and Exportar open dialogs instead of child windows.
                        // Each handler closes its dialog and counts it, so two rounds give 4.
                        Ventanas.AlAbrir<frmClientesBloqueados>(f => { dialogos++; Ventanas.Pulsar(f, "btnCerrar"); });
                        Elegir(main, "Bloquear Cliente...");
                        Ventanas.AlAbrir<frmExportar>(f => { dialogos++; Ventanas.Pulsar(f, "btnCancelar"); });
                        Elegir(main, "Exportar Fichas a Hacienda...");
                    }
                    // The same names as the list, each opened once.
                    Assert.Equal(ventanas.Select(v => v.Split('=')[1]).OrderBy(n => n), main.MdiChildren.Select(f => f.Name).OrderBy(n => n));
                    Assert.Equal(4, dialogos);
                    Assert.True(((frmResumenCompras)main.MdiChildren.Single(f => f.Name == "frmResumenComprasPreview")).Preview);
                    Assert.False(((frmResumenCompras)main.MdiChildren.Single(f => f.Name == "frmResumenCompras")).Preview);
                    // Realizar ingresos is hidden even for admin.
                    Assert.Equal(0, Permiso(main, "Realizar ingresos..."));
                });
                Assert.Equal(mensajes, Ventanas.Mensajes.Count);
            }
            finally
            {
                Cerrar(main);
            }
            // Opening and closing Cerrar Lote must leave shop 1's lot unlocked.
            Assert.Equal(0, Convert.ToInt32(BaseDatos.Valor("SELECT Cerrando FROM ControlLote WHERE Cod_Empresa = 1")));
        }

        [Fact]
        public void Tienda_ElCambioLlevaParametrosLoteYPeriodoYSeRechazaSiUnaVentanaNoSeCierra()
        {
            // Shop 2's lot number, NoLoteInicial and NIF are kept so the finally block can write
            // them back.
            object lote2 = BaseDatos.Valor("SELECT NoLote FROM ControlLote WHERE Cod_Empresa = 2");
            object[] prm2 = { BaseDatos.Valor("SELECT NoLoteInicial FROM Parametros WHERE Cod_Empresa = 2"), BaseDatos.Valor("SELECT NIF FROM Parametros WHERE Cod_Empresa = 2") };
            // 50 above the highest lot of any shop, so the lot expected for shop 2 cannot match
            // one of shop 1.
            int lote = Convert.ToInt32(BaseDatos.Valor("SELECT MAX(NoLote) FROM ControlLote")) + 50;
            /* un lote que no tiene la tienda 1 (InitLote lo toma de NoLoteInicial si no hay fichas en el periodo), y sin NIF: se piden los parametros */
            BaseDatos.Valor("UPDATE ControlLote SET NoLote = " + lote + " WHERE Cod_Empresa = 2; UPDATE Parametros SET NoLoteInicial = " + lote + ", NIF = '' WHERE Cod_Empresa = 2");
            string parametros = null;
            // With an empty NIF, the parameters window opens on switching. Its title is recorded
            // and it is cancelled.
            Ventanas.AlAbrir<frmParametros>(f => { parametros = f.Text; Ventanas.Pulsar(f, "btnCancelar"); });
            frmMain main = Arrancar("admin");
            try
            {
                Ventanas.EnUI(() =>
                {
                    ComboBox tiendas = Ventanas.Control<ComboBox>(main, "cboAlmacenes");
                    // admin sees both shops, and the combo can change shop.
                    Assert.Equal(new[] { 1, 2 }, tiendas.Items.Cast<DataParametros>().Select(p => p.CodEmpresa));
                    Assert.True(tiendas.Enabled);
                    Form ficha = main.MdiChildren.Single();

                    // Index 1 switches to shop 2. The configuration, the title, the lot and the
                    // current period all follow, and the open Ficha Compra is closed and reopened
                    // with the new lot in its title.
                    tiendas.SelectedIndex = 1;
                    Ventanas.Procesar();
                    Assert.Equal(2, Configuracion.Instance().Cod_Empresa);
                    Assert.Equal("Parámetros [2]", parametros);
                    Assert.Equal(BaseDatos.Valor("SELECT Nombre_Emp FROM Parametros WHERE Cod_Empresa = 2"), main.Text);
                    Assert.Equal(lote, DataControlLote.Instance().NoLoteActual);
                    Assert.Equal(BaseDatos.Valor("SELECT Periodo FROM Periodos WHERE Cod_Almacen = 2 AND Actual = 1"), DataPeriodo.Instance().PeriodoActual);
                    Assert.True(ficha.IsDisposed);
                    ficha = main.MdiChildren.Single();
                    Assert.Equal("Ficha Compra. Lote: " + lote, ficha.Text);

                    // una ventana que no se deja cerrar: la tienda no cambia y el combo vuelve a la actual
                    ficha.FormClosing += (s, e) => e.Cancel = true;
                    tiendas.SelectedIndex = 0;
                    Ventanas.Procesar();
                    Assert.Equal(2, Configuracion.Instance().Cod_Empresa);
                    Assert.Equal(1, tiendas.SelectedIndex);
                    Assert.Same(ficha, main.MdiChildren.Single());
                });
            }
            finally
            {
                // Dispose is used instead of Close, because the ficha's FormClosing handler still
                // cancels every close.
                Ventanas.EnUI(() => { foreach (Form f in main.MdiChildren) f.Dispose(); });
                Cerrar(main);
                BaseDatos.UsarAlmacen(1);
                // prm2 holds the values read before the test, and the NIF is written back in
                // quotes.
                BaseDatos.Valor("UPDATE ControlLote SET NoLote = " + lote2 + " WHERE Cod_Empresa = 2; UPDATE Parametros SET NoLoteInicial = " + prm2[0] + ", NIF = '" + prm2[1] + "' WHERE Cod_Empresa = 2");
            }
        }

        [Fact]
        public void Tienda_UnErrorAlCambiarSeAvisaYElComboMuestraLaTiendaEnUso()
        {
            // el ini de la tienda 2 con un tamano de foto mal escrito: CargarIni falla a mitad del cambio
            string ini2 = Path.Combine(BaseDatos.Carpeta, "tisajoyas2.ini");
            // A copy of pruebas.ini with Empresa=2 and an extra FotoSize line, saved as the ini
            // read when switching to shop 2.
            File.WriteAllLines(ini2, File.ReadAllLines(Path.Combine(BaseDatos.Carpeta, "pruebas.ini")).Select(l => l.StartsWith("Empresa=") ? "Empresa=2" : l).Concat(new[] { "FotoSize=640X480" }));
            frmMain main = Arrancar("admin");
            try
            {
                Ventanas.EnUI(() =>
                {
                    ComboBox tiendas = Ventanas.Control<ComboBox>(main, "cboAlmacenes");
                    int n = Ventanas.Mensajes.Count;
                    tiendas.SelectedIndex = 1;
                    Ventanas.Procesar();
                    // Exactly one new message, and it is an error.
                    Assert.StartsWith("Error: ", Ventanas.Mensajes.Skip(n).Single());
                    // The combo shows whichever shop Configuracion reports after the failure.
                    Assert.Equal(Configuracion.Instance().Cod_Empresa, ((DataParametros)tiendas.SelectedItem).CodEmpresa);
                });
            }
            finally
            {
                File.Delete(ini2);
                Ventanas.EnUI(() => { foreach (Form f in main.MdiChildren) f.Dispose(); });
                Cerrar(main);
                BaseDatos.UsarAlmacen(1);
            }
        }

        /// <summary>
        /// Removes group 61, its permissions and memberships, and the vendedorf user. It runs
        /// before the inserts, so rows left by an interrupted run do not collide, and again in
        /// finally.
        /// </summary>
        const string BorrarVendedor = "DELETE FROM Permisos WHERE idGrupo = 61; DELETE FROM GruposUsuarios WHERE idGrupo = 61; DELETE FROM Grupos WHERE idGrupo = 61; DELETE FROM Usuarios WHERE Usuario = 'vendedorf'";

        [Fact]
        public void CambiarDeUsuario_OcultaYDeshabilitaMenusYBotonesSegunSusPermisos()
        {
            // vendedorf is created with its name as password and then put in group 61.
            BaseDatos.Valor(BorrarVendedor + "; INSERT INTO Usuarios (Usuario, Nombre, Password) VALUES ('vendedorf', 'Vendedor F', 'vendedorf'); INSERT INTO Grupos (idGrupo, Nombre) VALUES (61, 'VENDEDORES F')");
            object id = BaseDatos.Valor("SELECT Id FROM Usuarios WHERE Usuario = 'vendedorf'");
            BaseDatos.Valor("INSERT INTO GruposUsuarios (IdUsuario, idGrupo) VALUES (" + id + ", 61)");
            /* IdPermiso:Valor, en la tienda 1 (AccAlm 2); el 1 da las tiendas del combo */
            foreach (string p in new[] { "1, 2", "43, 0", "36, 0", "28, 0", "29, 1", "35, 1" })
                BaseDatos.Valor("INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm) VALUES (61, " + p + ", 2)");
            // Menu texts and toolbar button names, in the order of the expected values checked
            // after the user change.
            string[] opciones = { "Bloquear Cliente...", "Herramientas", "Resumen Compra...", "tbResumenCompra", "Ficha Policial...", "tbFichaPolicial", "tbFichaCompra", "Materiales..." };
            frmMain main = Arrancar("admin");
            try
            {
                // Arrancar's login handler was for startup. This one answers the login opened by
                // Cambiar de Usuario.
                Ventanas.AlAbrir<frmLogin>(f => Entrar(f, "vendedorf"));
                Ventanas.EnUI(() =>
                {
                    Elegir(main, "Cambiar de Usuario...");
                    Assert.Equal(id, Configuracion.Instance().IdSystemUser);
                    // Valor 0 oculta (Herramientas, sin mirar sus opciones), 1 deshabilita; Materiales no figura: habilitado
                    Assert.Equal(new[] { 0, 0, 0, 0, 1, 1, 1, 2 }, opciones.Select(o => Permiso(main, o)));
                    ComboBox tiendas = Ventanas.Control<ComboBox>(main, "cboAlmacenes");
                    // Only shop 1 is listed, so the combo is disabled and the shop cannot change.
                    Assert.Equal(1, ((DataParametros)tiendas.Items.Cast<object>().Single()).CodEmpresa);
                    Assert.False(tiendas.Enabled);
                    // la Ficha Compra abierta con admin sigue; con Valor 1 no se abre otra
                    Assert.Single(main.MdiChildren);
                });

                Ventanas.AlAbrir<frmLogin>(f => Entrar(f, "admin"));
                Ventanas.EnUI(() =>
                {
                    Elegir(main, "Cambiar de Usuario...");
                    Assert.Equal(1, Configuracion.Instance().IdSystemUser);
                    // Back as admin, every option is enabled and both shops return.
                    Assert.All(opciones, o => Assert.Equal(2, Permiso(main, o)));
                    Assert.Equal(2, Ventanas.Control<ComboBox>(main, "cboAlmacenes").Items.Count);
                    Assert.True(Ventanas.Control<ComboBox>(main, "cboAlmacenes").Enabled);
                });
            }
            finally
            {
                Cerrar(main);
                BaseDatos.Valor(BorrarVendedor);
            }
        }

        [Fact]
        public void RestablecerColumnasVisorYSalir_ComoEnFrmMain()
        {
            frmMain main = Arrancar("admin");
            List<CloseReason> cierres = new List<CloseReason>();
            // Cancels every close and records its reason, so Salir and tbSalir can be checked
            // without ending the run.
            FormClosingEventHandler detener = (s, e) => { cierres.Add(e.CloseReason); e.Cancel = true; };
            try
            {
                Ventanas.EnUI(() =>
                {
                    Func<DataGridViewColumn> abrir = () =>
                    {
                        Elegir(main, "Visor...");
                        return Ventanas.Control<DataGridView>(main.MdiChildren.OfType<frmVisor>().Single(), "dgvFichas").Columns["cNombre"];
                    };
                    Action cerrar = () => main.MdiChildren.OfType<frmVisor>().Single().Close();
                    // Reset first, so the column starts at its designed width.
                    Elegir(main, "Restablecer Columnas Visor");
                    DataGridViewColumn nombre = abrir();
                    int diseno = nombre.Width;
                    // A widened column keeps its width across closing and reopening the viewer.
                    // After Restablecer Columnas Visor it is back to the designed width.
                    nombre.Width = diseno + 40;
                    cerrar();
                    Assert.Equal(diseno + 40, abrir().Width);
                    cerrar();
                    Elegir(main, "Restablecer Columnas Visor");
                    Assert.Equal(diseno, abrir().Width);
                    cerrar();

                    /* Application.Exit pregunta a los formularios abiertos: frmMain lo detiene para no cerrar el hilo de las pruebas */
                    Assert.Contains(main, Application.OpenForms.Cast<Form>());
                    main.FormClosing += detener;
                    Elegir(main, "Salir");
                    Pulsar(main, "tbSalir");
                    // The menu and the toolbar button each call Application.Exit once.
                    Assert.Equal(new List<CloseReason> { CloseReason.ApplicationExitCall, CloseReason.ApplicationExitCall }, cierres);
                });
            }
            finally
            {
                // The handler is removed so Cerrar can really close frmMain.
                Ventanas.EnUI(() => main.FormClosing -= detener);
                Cerrar(main);
            }
        }

        [Fact]
        public void Visor_FichasActivasYBorradasTicketsYRetiradasConTotalesYEnlaces()
        {
            DataTicketsAdmin tickets = new DataTicketsAdmin();
            DataCompras compras = new DataCompras();
            // Two tickets of shop 1: type 0 for 77 and type 1 for 120.
            int ticket = tickets.Salvar(Ticket(0, 77m)), deposito = tickets.Salvar(Ticket(1, 120m));
            DataComprasItem ficha = DatosTests.NuevaFicha("X1234567L", 2m, 38.5m);
            ficha.NoTicket = ticket;
            // The second ficha is saved only to be deleted, so it must show up only among the
            // deleted fichas.
            int noFicha = compras.Guardar(ficha, false), borrada = compras.Guardar(DatosTests.NuevaFicha("X1234567L", 1m, 18m), false);
            // Links the ticket to the ficha, so the tickets grid shows its NoFicha.
            tickets.SetNoFicha(tickets.Cargar(ticket, false, 1), ficha.Periodo, noFicha);
            compras.Eliminar(1, ficha.Periodo, borrada);
            // The deposit ticket is reloaded and turned into a type 2 withdrawal that refers to
            // it.
            DataTicket retirada = tickets.Cargar(deposito, false, 1);
            retirada.Tipo = 2;
            retirada.Referencia = deposito;
            retirada.Codigo = 0;
            int noRetirada = new DataRDepositoAdmin().Salvar(retirada);

            frmMain main = Arrancar("admin");
            try
            {
                Ventanas.EnUI(() =>
                {
                    Elegir(main, "Visor...");
                    frmVisor visor = main.MdiChildren.OfType<frmVisor>().Single();
                    Assert.Equal(1, Ventanas.Control<ComboBox>(visor, "cboFichaTienda").SelectedIndex); // (TODAS), tienda 1, tienda 2
                    // The active ficha shows 77, the deleted one is absent and the deletion-date
                    // column is hidden. In each grid the last row is the total of the others.
                    DataGridView fichas = Actualizar(visor, 0, "btnFichaActualizar", "dgvFichas");
                    Assert.Equal(77m, Convert.ToDecimal(Fila(fichas, "cNoFicha", noFicha).Cells["cImporte"].Value));
                    Assert.Null(Fila(fichas, "cNoFicha", borrada));
                    Assert.False(fichas.Columns["cFechaBaja"].Visible);
                    Totales(fichas, "cImporte");
                    DataGridView lista = Actualizar(visor, 1, "btnTicketActualizar", "dgvTickets");
                    Assert.Equal(noFicha, Convert.ToInt32(Fila(lista, "cTicket_Codigo", ticket).Cells["cTicket_NoFicha"].Value));
                    Assert.NotNull(Fila(lista, "cTicket_Codigo", deposito));
                    Totales(lista, "cTicket_Total");
                    DataGridView retiradas = Actualizar(visor, 2, "btnRDepositoActualizar", "dgvRDepositos");
                    Assert.Equal(deposito, Convert.ToInt32(Fila(retiradas, "cRDeposito_Codigo", noRetirada).Cells["cRDeposito_NoDeposito"].Value));
                    Totales(retiradas, "cRDeposito_Total");

                    // enlaces: la ficha de un ticket, el deposito de una retirada
                    Enlace(lista, "cTicket_NoFicha", Fila(lista, "cTicket_Codigo", ticket));
                    TextBox registro = Ventanas.Control<TextBox>(main.MdiChildren.OfType<frmFichaCompra>().Single(), "txtNoRegistro");
                    Assert.Equal(noFicha, registro.Tag);
                    // Clicking a withdrawal's deposit opens frmToolFixTicket on the deposit
                    // ticket.
                    Enlace(retiradas, "cRDeposito_NoDeposito", Fila(retiradas, "cRDeposito_Codigo", noRetirada));
                    Assert.Equal(deposito.ToString(), Ventanas.Control<TextBox>(main.MdiChildren.OfType<frmToolFixTicket>().Single(), "txtNoTicket").Text);

                    // las borradas, con su fecha de baja y sin enlace
                    Ventanas.Control<ComboBox>(visor, "cboFichaEstados").SelectedIndex = 1;
                    Actualizar(visor, 0, "btnFichaActualizar", "dgvFichas");
                    Assert.True(fichas.Columns["cFechaBaja"].Visible);
                    int mensajes = Ventanas.Mensajes.Count;
                    Enlace(fichas, "cNoFicha", Fila(fichas, "cNoFicha", borrada));
                    Assert.Equal(noFicha, registro.Tag);
                    Assert.Equal(mensajes, Ventanas.Mensajes.Count);
                });
            }
            finally
            {
                Cerrar(main);
            }
        }

        static DataTicket Ticket(int tipo, decimal importe)
        {
            // NoSobre follows tipo. The single line, the total and the single payment all carry
            // the same amount.
            DataTicket t = new DataTicket { Cod_almacen = 1, Tipo = tipo, Fecha = DateTime.Now, NIF = "X1234567L", CodigoPostal = 28001, NoSobre = tipo };
            t.Detalles.Add(new DataTicketLinea { Tipo = 1, Peso = 2m, Importe = importe });
            t.Total = importe;
            t.Pagos.Add(new DataTicketPago { IdTipoPago = 0, Valor = importe, Concepto = "" });
            return t;
        }

        /* la pestana a la vista, su boton Actualizar y su rejilla */
        static DataGridView Actualizar(frmVisor visor, int pestana, string boton, string rejilla)
        {
            // The tab is selected and processed before Actualizar is pressed.
            Ventanas.Control<TabControl>(visor, "tabControl1").SelectedIndex = pestana;
            Ventanas.Procesar();
            Ventanas.Pulsar(visor, boton);
            return Ventanas.Control<DataGridView>(visor, rejilla);
        }

        static DataGridViewRow Fila(DataGridView rejilla, string columna, int valor)
        {
            // Compared as text, so a match does not depend on the cell's numeric type. The result
            // is null when no row has the value.
            return rejilla.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[columna].Value) == valor.ToString());
        }

        /* el clic en el enlace de una celda */
        static void Enlace(DataGridView rejilla, string columna, DataGridViewRow fila)
        {
            // Raises CellContentClick for that cell, as a click on its link would.
            typeof(DataGridView).GetMethod("OnCellContentClick", Privado).Invoke(rejilla, new object[] { new DataGridViewCellEventArgs(rejilla.Columns[columna].Index, fila.Index) });
            Ventanas.Procesar();
        }

        /* la ultima fila es el total de las demas */
        static void Totales(DataGridView rejilla, string columna)
        {
            // For the values 77, 18 and 95, the last must equal 77 + 18 = 95.
            List<decimal> importes = rejilla.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells[columna].Value)).ToList();
            Assert.Equal(importes.Take(importes.Count - 1).Sum(), importes.Last());
        }
    }
}
