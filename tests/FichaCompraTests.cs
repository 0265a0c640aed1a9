/*
 * Drives the purchase-record form through its buttons and dialogs on the UI thread, then checks
 * what ends up in the database, the image folders and the print output. Each test builds its data
 * with helpers (NuevoDNI, FichaGuardada, FotoDePrueba) and opens the form with EnFicha. For each
 * dialog it registers a handler with Dialogo before pressing the button that opens it with Pulsar.
 * Dialogo and Pulsar share the static field fallo, so a failed assertion inside a modal dialog
 * comes back as an exception from the Pulsar call. Results are read back through DataCompras,
 * DataTicketsAdmin and raw SQL via BaseDatos.Valor, and tests in the BaseDatos collection do not
 * run in parallel with each other.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Ficha Compra (frmFichaCompra con frmDomicilio, frmBuscar, frmImageDialog, frmListTickets) y
       Ficha Policial (frmFichaPolicial, InformeFichas), por sus botones, bajo Xvfb */
    [Collection("BaseDatos")]
    public class FichaCompraTests
    {
        /// <summary>
        /// Shared by NuevoDNI and FotoDePrueba, and incremented by both, so two calls in the same
        /// millisecond still give different DNIs and different photo names.
        /// </summary>
        static int contador;
        /// <summary>
        /// The current period, captured once per test instance; every expected path, photo name and
        /// SQL filter in the tests is built from it.
        /// </summary>
        readonly int periodo;

        /// <summary>
        /// xUnit creates a new instance for each test, so store 1, the Yes answer and the current
        /// period are set again before every test.
        /// </summary>
        public FichaCompraTests()
        {
            BaseDatos.UsarAlmacen(1);
            Ventanas.Respuesta = DialogResult.Yes;
            periodo = DataPeriodo.Instance().PeriodoActual;
        }

        /* un DNI nuevo y valido en cada llamada */
        static string NuevoDNI()
        {
            // Ticks / 10000 is milliseconds, and contador * 7919 separates calls made within the
            // same millisecond. The modulo is taken on the long before the cast, so the value fits
            // in an int. Adding 10000000 keeps eight digits: a remainder of 12345678 gives n =
            // 22345678.
            int n = (int)((DateTime.Now.Ticks / 10000 + contador++ * 7919) % 90000000) + 10000000;
            // The letter is the character at index n % 23 of the 23-letter string. For 22345678
            // that is index 5, since 23 × 971551 = 22345673.
            return n.ToString() + "TRWAGMYFPDXBNJZSQVHLCKE"[n % 23];
        }

        /// <summary>
        /// Short alias for Ventanas.Control, used to reach a named child control of a form or
        /// dialog.
        /// </summary>
        static T C<T>(Control padre, string nombre) where T : Control
        {
            return Ventanas.Control<T>(padre, nombre);
        }

        /// <summary>
        /// Holds an exception caught in a Dialogo handler. Pulsar clears it before pressing and
        /// rethrows it afterwards, so a failure inside a modal dialog reaches the test that opened
        /// it.
        /// </summary>
        static Exception fallo;

        /* el proximo dialogo T: si la accion falla, el error queda para Pulsar y el dialogo se cierra igualmente */
        static void Dialogo<T>(Action<T> accion) where T : Form
        {
            // The handler is registered before the dialog exists, so each Dialogo call is followed
            // by the Pulsar (or Ventanas.Pulsar) that opens that dialog.
            Ventanas.AlAbrir<T>(d =>
            {
                // Exceptions are kept from escaping the handler. If the action never set a result
                // (for example Aceptar with no photo returns early), DialogResult becomes Cancel,
                // which closes the modal dialog so the test is not left waiting on it.
                try { accion(d); }
                catch (Exception ex) { fallo = ex; }
                finally { if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel; }
            });
        }

        static void Pulsar(Control padre, string boton)
        {
            // Cleared first so an exception left over from an earlier dialog is not rethrown by
            // this press.
            fallo = null;
            Ventanas.Pulsar(padre, boton);
            // A non-null value means a dialog handler failed during this press; throwing it here
            // fails the test at the press that opened that dialog.
            if (fallo != null)
                throw fallo;
        }

        /* abre Ficha Compra, hace la accion en el hilo de interfaz y cierra lo abierto */
        static T EnFicha<T>(Func<frmFichaCompra, T> accion)
        {
            // Declared outside the UI lambda so the finally block can still close the form when
            // the action throws.
            frmFichaCompra f = null;
            try
            {
                // Creating, showing and acting on the form all happen inside one Ventanas.EnUI
                // call, so every control is touched on the UI thread.
                return Ventanas.EnUI(() =>
                {
                    f = new frmFichaCompra();
                    f.Show();
                    Ventanas.Procesar();
                    return accion(f);
                });
            }
            finally
            {
                Ventanas.EnUI(() =>
                {
                    // Police sheets opened by btnImprimir are closed together with f. ToList takes
                    // a snapshot because closing a form removes it from Application.OpenForms. The
                    // null filter covers the case where f was never created.
                    foreach (Form x in Application.OpenForms.OfType<frmFichaPolicial>().Concat(new Form[] { f }).Where(x => x != null).ToList())
                        x.Close();
                });
            }
        }

        /* el DNI como lo teclea el usuario: al salir del campo se busca su historial */
        static void DNI(frmFichaCompra f, string dni)
        {
            // Focus has to be in txtDNI before the text is set and then move to txtNombre, because
            // the history lookup runs on leaving the field; setting Text alone would not trigger
            // it.
            C<TextBox>(f, "txtDNI").Focus();
            C<TextBox>(f, "txtDNI").Text = dni;
            C<TextBox>(f, "txtNombre").Focus();
        }

        static void Datos(frmFichaCompra f, string dni, string nombre)
        {
            DNI(f, dni);
            // Set after DNI, so these values overwrite whatever the history lookup filled in.
            C<TextBox>(f, "txtNombre").Text = nombre;
            C<TextBox>(f, "txtApellidos").Text = "García";
            C<TextBox>(f, "txtTelefono").Text = "600111222";
        }

        static void Elegir(ComboBox combo, string texto)
        {
            // Matches on the displayed text. First throws InvalidOperationException when no item
            // matches, which fails the test.
            combo.SelectedItem = combo.Items.Cast<object>().First(i => combo.GetItemText(i) == texto);
        }

        /* el domicilio por su dialogo; sin provincia, un pais extranjero con domicilio libre */
        static void Domicilio(frmFichaCompra f, string pais, string provincia, string cp)
        {
            Dialogo<frmDomicilio>(d =>
            {
                Elegir(C<ComboBox>(d, "cboPais"), pais);
                if (provincia == null)
                    C<TextBox>(d, "txtDomicilio").Text = "12 Rue de la Paix, Paris";
                else
                {
                    C<ComboBox>(d, "cboTipoVia").SelectedIndex = 0;
                    C<TextBox>(d, "txtNombreVia").Text = "Alcalá";
                    C<TextBox>(d, "txtNumero").Text = "7";
                    Elegir(C<ComboBox>(d, "cboProvincia"), provincia);
                    // The municipality is picked by the same text as the province, so callers pass
                    // only names that exist in both lists, such as MADRID.
                    Elegir(C<ComboBox>(d, "cboMunicipio"), provincia);
                    C<TextBox>(d, "txtCodigoPostal").Text = cp;
                }
                Ventanas.Pulsar(d, "btnAceptar");
            });
            Pulsar(f, "btnModificarDomicilio");
        }

        /* Aceptar; si la ficha se guarda, el dialogo de la foto elige 'foto' (sin ella, se cancela) */
        static void Aceptar(frmFichaCompra f, string foto)
        {
            Dialogo<frmImageDialog>(d =>
            {
                ListBox lista = C<ListBox>(d, "lstImagenes");
                // With no photo the handler returns without pressing anything, and Dialogo's
                // finally cancels the dialog.
                if (foto == null)
                    return;
                // The items are FileInfo objects matched by Name, which is the bare file name
                // FotoDePrueba returns.
                lista.SelectedItem = lista.Items.Cast<FileInfo>().First(a => a.Name == foto);
                Ventanas.Pulsar(d, "btnAceptar");
            });
            Pulsar(f, "btnAceptar");
        }

        static int NoRegistro(frmFichaCompra f)
        {
            // The record number is read from the Tag as a boxed int, not from the Text; the cast
            // throws if the Tag is null or not an int.
            return (int)C<TextBox>(f, "txtNoRegistro").Tag;
        }

        static string CarpetaImagenes(int periodo, int lote)
        {
            // Builds Carpeta/Images/1/<period description>/<lot>, the folder where the tests
            // expect the record's photo copy.
            return Path.Combine(BaseDatos.Carpeta, "Images", "1", DataPeriodo.Instance().getPeriodo(1, periodo).Descripcion, lote.ToString());
        }

        static string FotoDePrueba()
        {
            DataParametros p = new DataParametros();
            p.Cargar();
            // CreateDirectory does nothing when the folder already exists, so repeated runs reuse
            // it.
            Directory.CreateDirectory(p.FichaOrigenFoto);
            // contador makes the name unique within a run, so a new photo never reuses the name of
            // an earlier one in the same folder.
            string nombre = "cliente_" + contador++ + ".jpg";
            Jpg(Path.Combine(p.FichaOrigenFoto, nombre));
            return nombre;
        }

        static void Jpg(string archivo)
        {
            // A blank 12×16 image saved as JPEG. The tests only check that such a file exists,
            // moves, loads or is named in output, never its pixels.
            using (Bitmap bmp = new Bitmap(12, 16))
                bmp.Save(archivo, ImageFormat.Jpeg);
        }

        /* una linea tecleada en la fila nueva, como con el raton: al entrar en ella (RowEnter) toma el primer material
           y su precio; si se da otro material, se elige antes en la lista de la celda Tipo */
        static void Linea(DataGridView grid, string material, string peso)
        {
            // NewRowIndex is read once, so both edits land in the same row even after the first
            // edit commits it.
            int fila = grid.NewRowIndex;
            if (material != null)
            {
                grid.CurrentCell = grid.Rows[fila].Cells["Tipo"];
                // BeginEdit(true) opens the cell editor, so EditingControl is the Tipo ComboBox;
                // EndEdit commits the choice before the cursor moves to Peso.
                grid.BeginEdit(true);
                ComboBox lista = (ComboBox)grid.EditingControl;
                lista.SelectedItem = lista.Items.Cast<Material>().First(m => m.Descripcion == material);
                grid.EndEdit();
            }
            grid.CurrentCell = grid.Rows[fila].Cells["Peso"];
            grid.BeginEdit(true);
            // Setting the text on the editing control makes the grid parse "10,4" the way typed
            // input is parsed, with the comma as decimal separator.
            grid.EditingControl.Text = peso;
            grid.EndEdit();
        }

        static int FichaGuardada(string dni)
        {
            // Saves a record directly through DataCompras, without the form, and returns its
            // number for later loading.
            return new DataCompras().Guardar(DatosTests.NuevaFicha(dni, 2m, 38.5m), false);
        }

        static void EnFicha(Action<frmFichaCompra> accion)
        {
            // Adapter for actions without a result; the null it returns is discarded.
            EnFicha<object>(f => { accion(f); return null; });
        }

        static DataComprasItem Ficha(int no)
        {
            // Loads from store 1 in the current period; the delete test expects null once the
            // record is gone.
            return new DataCompras().CargarX(1, DataPeriodo.Instance().PeriodoActual, no);
        }

        [Fact]
        public void FichaNueva_ConDomicilioMaterialesYFotoSeGuardaYSeEncuentra()
        {
            string dni = NuevoDNI(), foto = FotoDePrueba();
            EnFicha(f =>
            {
                Datos(f, dni, "Marta");
                Domicilio(f, "ESPAÑA", "MADRID", "28001");
                DataGridView grid = C<DataGridView>(f, "dgvResumenTipo");
                // The first line keeps the material taken on entering the row (type 1 at 38.5).
                // The second switches to PLATA (type 4 at 0.45).
                Linea(grid, null, "2,5");
                Linea(grid, "PLATA", "10,4");
                // al pasar a la fila siguiente (Intro o el raton) el importe y los totales ya cuentan las dos lineas
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["Peso"];
                // Weight 2.5 + 10.4 = 12.9. Price 2.5 × 38.5 = 96.25 plus 10.4 × 0.45 = 4.68,
                // giving 100.93. decimal.Parse uses the current culture, the same one that read
                // "2,5".
                Assert.Equal(new[] { 12.9m, 100.93m }, new[] { decimal.Parse(C<TextBox>(f, "txtPesoTotal").Text), decimal.Parse(C<TextBox>(f, "txtPrecioTotal").Text) });
                Aceptar(f, foto);
                // The save message also shows that the photo dialog accepted the chosen file
                // without error.
                Assert.Equal("Información: Ficha guardada correctamente.", Ventanas.UltimoMensaje());
                int no = NoRegistro(f);
                DataComprasItem ficha = Ficha(no);
                // 79 and 28001 are the municipality id and postcode the test expects for MADRID
                // and 28001.
                Assert.Equal(new object[] { dni, "Marta", "Alcalá", 7, 79, 28001 }, new object[] { ficha.NIF, ficha.Nombre, ficha.NombreVia, ficha.Numero, ficha.IdMunicipio, ficha.CodigoPostal });
                Assert.Equal(new object[] { 1, 2.5m, 38.5m, 4, 10.4m, 0.45m }, ficha.ResumenMateriales.SelectMany(m => new object[] { m.Tipo, m.Peso, m.Precio }));
                // la copia de la foto (elegida como .jpg) con el nombre que buscan InformeFichas y Eliminar
                Assert.Contains("_Ficha_1." + periodo + "." + no + ".JPG", Directory.GetFiles(CarpetaImagenes(periodo, ficha.NoLote)).Select(Path.GetFileName));

                // una ficha nueva del mismo cliente vuelve a tomar su nombre
                Pulsar(f, "btnNuevo");
                // The new sheet starts blank; entering the same DNI again refills the name from
                // the record just saved.
                DNI(f, dni);
                Assert.Equal("Marta", C<TextBox>(f, "txtNombre").Text);
                // Searches by DNI, puts the cursor on the row for this DNI and accepts, which
                // loads that record into the form.
                Dialogo<frmBuscar>(b =>
                {
                    C<TextBox>(b, "txtDNI").Text = dni;
                    Ventanas.Pulsar(b, "btnBuscar");
                    DataGridView resultado = C<DataGridView>(b, "dgvResultado");
                    resultado.CurrentCell = resultado.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cDNI"].Value?.ToString() == dni).Cells["cNombre"];
                    Ventanas.Pulsar(b, "btnAceptar");
                });
                Pulsar(f, "btnBuscar");
                // Loading the found record restores its number, totals, both lines and the photo.
                Assert.Equal(no, NoRegistro(f));
                Assert.Equal("Marta", C<TextBox>(f, "txtNombre").Text);
                Assert.Equal(100.93m, decimal.Parse(C<TextBox>(f, "txtPrecioTotal").Text));
                // FormattedValue gives the material description shown in the grid, not the stored
                // type id.
                Assert.Equal(new object[] { "ORO 18K", "PLATA" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Tipo"].FormattedValue));
                Assert.NotNull(C<PictureBox>(f, "pctFoto").Image);
            });
        }

        [Fact]
        public void FichaCargada_SeEditaSinCambiarDeNumeroYSeBorraABajas()
        {
            string dni = NuevoDNI();
            int no = FichaGuardada(dni);
            EnFicha(f =>
            {
                f.CargarDatos(1, periodo, no);
                // un importe tecleado da el precio de la linea, y al salir de la fila se conserva
                DataGridView grid = C<DataGridView>(f, "dgvResumenTipo");
                // The loaded line has weight 2, so typing an amount of 80 gives a price of 80 / 2
                // = 40, which is checked after saving.
                grid.CurrentCell = grid.Rows[0].Cells["Importe"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "80";
                grid.EndEdit();
                // Leaving the row commits the edit, and the total becomes the single line's 80.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["Peso"];
                Assert.Equal(80m, decimal.Parse(C<TextBox>(f, "txtPrecioTotal").Text));
                C<TextBox>(f, "txtNombre").Text = "Lucía";
                Aceptar(f, null);
                // The number is unchanged and only one record exists for the DNI, so saving an
                // edited record updates it instead of adding another.
                Assert.Equal(no, NoRegistro(f));
                Assert.Equal("Lucía", Ficha(no).Nombre);
                Assert.Equal(40m, Ficha(no).ResumenMateriales[0].Precio);
                Assert.Single(new DataCompras().getFichasxDNI(dni));

                // la foto (con su prefijo) pasa a Images_Bajas, a la carpeta de su lote
                string foto = "_Ficha_1." + periodo + "." + no + ".JPG", carpeta = CarpetaImagenes(periodo, Ficha(no).NoLote);
                // The expected photo is created by hand in the lot folder so that Eliminar has a
                // file to move.
                Jpg(Path.Combine(carpeta, foto));
                // Images_Bajas is removed first so that the Single check below counts only the
                // file moved by this delete.
                if (Directory.Exists(Path.Combine(BaseDatos.Carpeta, "Images_Bajas")))
                    Directory.Delete(Path.Combine(BaseDatos.Carpeta, "Images_Bajas"), true);
                Pulsar(f, "btnEliminar");
                Assert.False(File.Exists(Path.Combine(carpeta, foto)));
                // Looked up in the same lot path with Images replaced by Images_Bajas, by the
                // photo name followed by ".*".
                Assert.Single(Directory.GetFiles(carpeta.Replace("Images", "Images_Bajas"), foto + ".*"));
                Assert.Null(Ficha(no));
                // The deleted record must appear once in FichaCompra_Bajas with its DNI. The count
                // comes back as an object and is compared as text.
                Assert.Equal("1", BaseDatos.Valor("SELECT COUNT(*) FROM FichaCompra_Bajas WHERE Cod_Empresa = 1 AND NoRegistro = " + no + " AND DNI = '" + dni + "'").ToString());
            });
        }

        [Fact]
        public void FichaNueva_ClienteConocidoTomaNombreYDomicilioDeSuHistorial()
        {
            string dni = NuevoDNI();
            // The saved record supplies the name, phone and single address the new sheet should
            // reuse; their values come from DatosTests.NuevaFicha.
            FichaGuardada(dni);
            EnFicha(f =>
            {
                DNI(f, dni);
                Assert.Equal("Ana Pérez 600000000", C<TextBox>(f, "txtNombre").Text + " " + C<TextBox>(f, "txtApellidos").Text + " " + C<TextBox>(f, "txtTelefono").Text);
                Dialogo<frmDomicilio>(d =>
                {
                    // The address dialog shows the customer's NIF and exactly one earlier address,
                    // which btnUsarDireccion applies before Aceptar.
                    Assert.Equal("NIF: " + dni, C<Label>(d, "lblNIF").Text);
                    Assert.Equal(1, C<ListBox>(d, "lstDirecciones").Items.Count);
                    Ventanas.Pulsar(d, "btnUsarDireccion");
                    Ventanas.Pulsar(d, "btnAceptar");
                });
                Pulsar(f, "btnModificarDomicilio");
                // Adds a line directly with values in column order (type 2, 1 and 30, 30),
                // bypassing the defaults applied on entering a row.
                C<DataGridView>(f, "dgvResumenTipo").Rows.Add(new object[] { 2, 1m, 30m, 30m });
                Aceptar(f, null);
                DataComprasItem ficha = Ficha(NoRegistro(f));
                Assert.Equal(new object[] { "Mayor", 3, "2", 28, 79, 28001 }, new object[] { ficha.NombreVia, ficha.Numero, ficha.Piso, ficha.IdProvincia, ficha.IdMunicipio, ficha.CodigoPostal });
                // Two records now exist for the DNI: the one saved by FichaGuardada and the one
                // just saved from the form.
                Assert.Equal(2, new DataCompras().getFichasxDNI(dni).Length);
            });
        }

        [Fact]
        public void FichaDeTicket_ExigeElTicketYSuNIFYLoEnlaza()
        {
            string dni = NuevoDNI();
            DataTicketsAdmin admin = new DataTicketsAdmin();
            // The total 81.5 is 77 + 4.5, and the weight 12 is 2 + 10; the form is expected to
            // copy both.
            DataTicket t = new DataTicket { Cod_almacen = 1, Tipo = 0, Fecha = DateTime.Now, NIF = dni, CodigoPostal = 28001, Total = 81.5m };
            t.Detalles.Add(new DataTicketLinea { Tipo = 1, Peso = 2m, Importe = 77m });
            t.Detalles.Add(new DataTicketLinea { Tipo = 4, Peso = 10m, Importe = 4.5m });
            t.Pagos.Add(new DataTicketPago { IdTipoPago = 0, Valor = 81.5m, Concepto = "" });
            int codigo = admin.Salvar(t);

            // Configuracion.Instance is shared, so both flags are saved here and restored in
            // finally, even if the test fails.
            bool habilitar = Configuracion.Instance().Habilitarticket, sinTicket = Configuracion.Instance().PermitirFichaSinTicket;
            Configuracion.Instance().Habilitarticket = true;
            Configuracion.Instance().PermitirFichaSinTicket = false;
            // Handles the ticket list expected when the sheet opens with tickets required.
            // Cancelling it leaves the customer fields read-only.
            Dialogo<frmListTickets>(l => Ventanas.Pulsar(l, "btnCancelar"));
            try
            {
                EnFicha(f =>
                {
                    Assert.True(C<TextBox>(f, "txtNombre").ReadOnly);
                    Dialogo<frmListTickets>(l =>
                    {
                        DataGridView lista = C<DataGridView>(l, "dgvTickets");
                        lista.CurrentCell = lista.Rows.Cast<DataGridViewRow>().First(r => ((DataTicket)r.DataBoundItem).Codigo == codigo).Cells[0];
                        Ventanas.Pulsar(l, "btnAceptar");
                    });
                    // btnNuevo opens the list again; choosing the saved ticket unlocks the fields
                    // and fills the lines and totals from it.
                    Pulsar(f, "btnNuevo");
                    Assert.False(C<TextBox>(f, "txtNombre").ReadOnly);
                    Assert.Equal(new[] { 81.5m, 12m }, new[] { decimal.Parse(C<TextBox>(f, "txtPrecioTotal").Text), decimal.Parse(C<TextBox>(f, "txtPesoTotal").Text) });
                    Assert.Equal("ORO 18K", C<DataGridView>(f, "dgvResumenTipo").Rows[0].Cells["Tipo"].FormattedValue);

                    // A DNI different from the ticket's NIF is refused at save time.
                    Datos(f, NuevoDNI(), "Pedro");
                    Domicilio(f, "ESPAÑA", "MADRID", "28001");
                    Aceptar(f, null);
                    Assert.Equal("Error: Los datos de la ficha no se corresponde con el ticket seleccionado.", Ventanas.UltimoMensaje());

                    // With the ticket's NIF the save succeeds, and the link goes both ways: the
                    // record stores the ticket code and the ticket stores the record number.
                    Datos(f, dni, "Pedro");
                    Aceptar(f, null);
                    DataComprasItem ficha = Ficha(NoRegistro(f));
                    Assert.Equal(codigo, ficha.NoTicket);
                    Assert.Equal(new[] { 2m, 10m }, ficha.ResumenMateriales.Select(m => m.Peso));
                    Assert.Equal(ficha.NoRegistro, admin.Cargar(codigo, false, 1).NoFicha);
                    Assert.DoesNotContain(admin.getTicketsSinFicha(1), x => x.Codigo == codigo);
                });
            }
            finally
            {
                Configuracion.Instance().Habilitarticket = habilitar;
                Configuracion.Instance().PermitirFichaSinTicket = sinTicket;
            }
        }

        [Fact]
        public void FichaNueva_ComprobacionesDeNombreNIFYDomicilio()
        {
            EnFicha(f =>
            {
                // The checks are hit one at a time: first the empty name, then the incomplete
                // address, then the postcode, then the NIF.
                Datos(f, NuevoDNI(), "");
                C<DataGridView>(f, "dgvResumenTipo").Rows.Add(new object[] { 1, 1m, 38.5m, 38.5m });
                Aceptar(f, null);
                Assert.Equal("Error: El campo Nombre no debe quedar vacío.", Ventanas.UltimoMensaje());

                C<TextBox>(f, "txtNombre").Text = "Jean";
                Aceptar(f, null);
                Assert.Equal("Error: Debe completar los datos obligatorios del domicilio.", Ventanas.UltimoMensaje());

                // The address dialog itself refuses postcode 08001, so the address stays
                // incomplete and the next Aceptar repeats the address error.
                Domicilio(f, "ESPAÑA", "MADRID", "08001");
                Assert.Equal("Error: El código postal 08001 no corresponde al municipio.", Ventanas.UltimoMensaje());
                Aceptar(f, null);
                Assert.Equal("Error: Debe completar los datos obligatorios del domicilio.", Ventanas.UltimoMensaje());

                Domicilio(f, "ESPAÑA", "MADRID", "28001");
                // Datos runs after Domicilio; 12345678A is refused as a NIF while the country is
                // Spain.
                Datos(f, "12345678A", "Jean");
                Aceptar(f, null);
                Assert.Equal("Error: El campo NIF no es válido.", Ventanas.UltimoMensaje());

                // fuera de España no se comprueba el NIF y basta el domicilio libre
                Domicilio(f, "FRANCIA", null, null);
                // The same NIF is saved once France is chosen; 30 is the country id the test
                // expects.
                Aceptar(f, null);
                Assert.Equal("Información: Ficha guardada correctamente.", Ventanas.UltimoMensaje());
                DataComprasItem ficha = Ficha(NoRegistro(f));
                Assert.Equal(new object[] { "12345678A", 30, "12 Rue de la Paix, Paris" }, new object[] { ficha.NIF, ficha.IdPais, ficha.Domicilio });
            });
        }

        [Fact]
        public void FichaNueva_F8EsperaAGuardarlaYTrasVerOtraSeImprimeConSuLoteYNumero()
        {
            // The old record is moved to lot + 100, so it belongs to a different lot than the
            // current one.
            int vieja = FichaGuardada(NuevoDNI()), lote = DataControlLote.Instance().NoLoteActual;
            BaseDatos.Valor("UPDATE FichaCompra SET NoLote = " + (lote + 100) + " WHERE Cod_Empresa = 1 AND Periodo = " + periodo + " AND NoRegistro = " + vieja);
            EnFicha(f =>
            {
                // F8 en la ficha sin guardar no imprime (como su boton, deshabilitado)
                typeof(frmFichaCompra).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { new Message(), Keys.F8 });
                // ProcessCmdKey is protected, so it is called by reflection with an empty Message.
                // No police sheet opening shows that F8 is ignored for an unsaved record.
                Assert.Empty(Application.OpenForms.OfType<frmFichaPolicial>());

                // con la de otro lote vista e impresa, la nueva se imprime con el lote actual y su numero
                f.CargarDatos(1, periodo, vieja);
                // Printing the old record first shows the sheet with its lot; the new record
                // printed afterwards must show the current lot, not lot + 100.
                Pulsar(f, "btnImprimir");
                Pulsar(f, "btnNuevo");
                Datos(f, NuevoDNI(), "Jean");
                Domicilio(f, "FRANCIA", null, null);
                C<DataGridView>(f, "dgvResumenTipo").Rows.Add(new object[] { 1, 1m, 38.5m, 38.5m });
                Aceptar(f, null);
                Pulsar(f, "btnImprimir");
                frmFichaPolicial p = Application.OpenForms.OfType<frmFichaPolicial>().Single();
                Assert.Equal(lote + " " + NoRegistro(f), C<TextBox>(p, "txtNoLote").Text + " " + C<TextBox>(p, "txtRegistroIni").Text);
            });
        }

        [Fact]
        public void FichaPolicial_ExportaLaFichaAPdfEImprimeElLoteAnotandoLaFecha()
        {
            string dni = NuevoDNI();
            int no = FichaGuardada(dni), lote = DataControlLote.Instance().NoLoteActual;
            string impresiones = Path.Combine(BaseDatos.Carpeta, "Impresiones");
            Directory.CreateDirectory(impresiones);
            // The photo is placed where the report looks for it, so its name can be checked in the
            // printed output.
            Directory.CreateDirectory(CarpetaImagenes(periodo, lote));
            Jpg(Path.Combine(CarpetaImagenes(periodo, lote), "_Ficha_1." + periodo + "." + no + ".JPG"));
            // Snapshot of the existing files, so the printer output can be found as the one new
            // file.
            string[] antes = Directory.GetFiles(impresiones);
            // Counts this record only when it has a print date, which turns 0 into 1 after each
            // print.
            string impresa = "SELECT COUNT(*) FROM FichaCompra WHERE Cod_Empresa = 1 AND Periodo = " + periodo + " AND NoRegistro = " + no + " AND FechaUltImpresion IS NOT NULL";
            EnFicha(f =>
            {
                // la ficha cargada, desde Ficha Compra, a PDF
                f.CargarDatos(1, periodo, no);
                Pulsar(f, "btnImprimir");
                frmFichaPolicial p = Application.OpenForms.OfType<frmFichaPolicial>().Single();
                Assert.Equal(no + "-" + no, C<TextBox>(p, "txtRegistroIni").Text + "-" + C<TextBox>(p, "txtRegistroFin").Text);
                // The combo index is taken from the OutputDevice value, so the combo items follow
                // the enum order.
                C<ComboBox>(p, "cboDispositivo").SelectedIndex = (int)OutputDevice.Pdf;
                Pulsar(p, "btnImprimir");
                // The second line of the message, after '\r', is the PDF path; the file must start
                // with %PDF and contain the DNI.
                string pdf = File.ReadAllText(Ventanas.UltimoMensaje().Split('\r')[1]);
                Assert.StartsWith("%PDF", pdf);
                Assert.Contains(dni, pdf);
                Assert.Equal("1", BaseDatos.Valor(impresa).ToString());

                // el lote entero, a la impresora
                BaseDatos.Valor("UPDATE FichaCompra SET FechaUltImpresion = NULL WHERE Cod_Empresa = 1 AND NoRegistro = " + no);
                // With the print date cleared, the printer run must set it again. The fresh sheet
                // opens on the current lot, with an end number at least this record's.
                p = new frmFichaPolicial();
                p.Show();
                Assert.Equal(lote.ToString(), C<TextBox>(p, "txtNoLote").Text);
                Assert.True(int.Parse(C<TextBox>(p, "txtRegistroFin").Text) >= no);
                string ini = C<TextBox>(p, "txtRegistroIni").Text;
                // The start is set to no + 1, and the form rejects it as greater than the end.
                C<TextBox>(p, "txtRegistroIni").Text = (no + 1).ToString();
                Pulsar(p, "btnImprimir");
                Assert.Equal("Error: Se esperaba un número de registro final mayor o igual que el inicial.", Ventanas.UltimoMensaje());
                C<TextBox>(p, "txtRegistroIni").Text = ini;
                C<ComboBox>(p, "cboDispositivo").SelectedIndex = (int)OutputDevice.Printer;
                Pulsar(p, "btnImprimir");
                // The printer output appears as a file in Impresiones; Except(antes).Single()
                // requires exactly one new file.
                string impreso = File.ReadAllText(Directory.GetFiles(impresiones).Except(antes).Single());
                Assert.Contains(dni, impreso);
                // The photo name placed earlier must appear in the printed text, along with the
                // DNI.
                Assert.Contains("Ficha_1." + periodo + "." + no + ".JPG", impreso);
                Assert.Equal("1", BaseDatos.Valor(impresa).ToString());
            });
        }
    }
}
