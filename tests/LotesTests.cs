/*
 * Drives the lot-closing, purchase-summary, lot-control, balance and loan forms of shop 2 through
 * Ventanas, then checks their effect in the database and in the print folder. Each test builds its
 * fichas with LoteNuevo, which first closes the current lot if it holds any, so every call gives a
 * new lot for the fichas that follow. Forms are opened and closed through Abrir and Cerrar. A
 * printed report is found as the one new file in Impresiones since a snapshot taken before the
 * action. The constructor and Dispose both clear the Cerrando lock of shop 2, and Dispose also
 * leaves an empty current lot behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Lotes, resumenes de compra y saldos por sus formularios */
    [Collection("BaseDatos")]
    public class LotesTests : IDisposable
    {
        /// <summary>
        /// Folder under BaseDatos.Carpeta where each report sent to the printer shows up as a file.
        /// It may not exist before the first print, so Impresas treats a missing folder as holding
        /// no files.
        /// </summary>
        static readonly string Impresiones = Path.Combine(BaseDatos.Carpeta, "Impresiones");

        /// <summary>
        /// Runs before each test: it selects shop 2, clears any lock left in Cerrando by an earlier
        /// test and sets Ventanas.Respuesta to Yes.
        /// </summary>
        public LotesTests()
        {
            BaseDatos.UsarAlmacen(2);
            BaseDatos.Valor("UPDATE ControlLote SET Cerrando = 0 WHERE Cod_Empresa = 2");
            Ventanas.Respuesta = DialogResult.Yes;
        }

        /* el lote actual de la tienda 2 queda vacio y sin bloquear (tambien si una prueba falla o bloquea como otro puesto) */
        public void Dispose()
        {
            BaseDatos.UsarAlmacen(2);
            BaseDatos.Valor("UPDATE ControlLote SET Cerrando = 0 WHERE Cod_Empresa = 2");
            // With no NIFs this only closes a current lot that holds fichas and saves nothing, so
            // the next test starts on an empty current lot.
            LoteNuevo();
        }

        /// <summary>
        /// The form is created, shown and given a Ventanas.Procesar pass inside Ventanas.EnUI, so
        /// anything it does on opening has already happened when the test reads it, such as locking
        /// the lot or showing an error.
        /// </summary>
        static T Abrir<T>(Func<T> crear) where T : Form
        {
            return Ventanas.EnUI(() => { T f = crear(); f.Show(); Ventanas.Procesar(); return f; });
        }

        static void Cerrar(Form f)
        {
            // Every frmView is closed too, because showing a report on screen opens one. ToList
            // copies OpenForms first, because closing a form changes that collection while it is
            // being enumerated.
            Ventanas.EnUI(() => { f.Close(); foreach (Form v in Application.OpenForms.OfType<frmView>().ToList()) v.Close(); });
        }

        static string[] Impresas()
        {
            // An empty array when the folder is missing, so Except in NuevaImpresion still works
            // before the first print.
            return Directory.Exists(Impresiones) ? Directory.GetFiles(Impresiones) : new string[0];
        }

        /* el texto de la unica impresion hecha desde 'antes' */
        static string NuevaImpresion(string[] antes)
        {
            // Assert.Single fails when no file or more than one file appeared, so each print
            // action must produce exactly one new file.
            return File.ReadAllText(Assert.Single(Impresas().Except(antes)));
        }

        /* un lote actual nuevo (el que hubiera con fichas se cierra) con una ficha por cada NIF */
        static int LoteNuevo(params string[] nifs)
        {
            DataControlLote lote = DataControlLote.Instance();
            // Only a current lot with fichas in the current period is locked and then closed, so
            // the fichas saved next go to a new lot. An empty current lot is kept and reused.
            if (lote.getCantidadFichas(2, DataPeriodo.Instance().PeriodoActual, lote.NoLoteActual) > 0)
            {
                lote.BloquearLote(true);
                lote.CerrarLote();
            }
            foreach (string nif in nifs)
                new DataCompras().Guardar(DatosTests.NuevaFicha(nif, 2m, 38.5m, 1m, 10m), false);
            // The lot the new fichas went into, which is the current lot after the optional close.
            return lote.NoLoteActual;
        }

        static long Cerrando()
        {
            // Cerrando is 0 when shop 2's lot is not locked. A lock held by another terminal is
            // written into it as a nonzero value.
            return Convert.ToInt64(BaseDatos.Valor("SELECT Cerrando FROM ControlLote WHERE Cod_Empresa = 2"));
        }

        static int Contar(string sql)
        {
            // The argument is the rest of the query after FROM: a table name with an optional
            // WHERE clause.
            return Convert.ToInt32(BaseDatos.Valor("SELECT COUNT(*) FROM " + sql));
        }

        static TextBox Texto(Form f, string nombre)
        {
            return Ventanas.Control<TextBox>(f, nombre);
        }

        static void EnImpresora(Form f)
        {
            // Index 1 of cboDispositivo sends the report to the printer, which ends up as a file
            // in Impresiones. Index 0 shows it on screen in a frmView.
            Ventanas.Control<ComboBox>(f, "cboDispositivo").SelectedIndex = 1;
        }

        [Fact]
        public void CerrarLote_BloqueaMuestraImprimeYPasaAlLoteSiguiente()
        {
            // One ficha for 11111111H. The balance and the print folder are read before the form
            // opens, so the later checks can compare against them.
            int noLote = LoteNuevo("11111111H");
            int periodo = DataPeriodo.Instance().PeriodoActual;
            decimal saldo = new DataPrestamosCompras().getSaldoAlmacen(2);
            string[] antes = Impresas();

            // Preview = false is the closing mode. Opening the form in this mode already locks the
            // lot, which is why Cerrando must be nonzero.
            frmResumenCompras f = Abrir(() => new frmResumenCompras { Preview = false });
            try
            {
                Ventanas.EnUI(() =>
                {
                    Assert.NotEqual(0L, Cerrando());
                    // txtFichas starts with the count and goes on with a range, hence StartsWith.
                    // Weight and amount are compared as N2 strings, so the check follows the
                    // current culture's number format.
                    Assert.StartsWith("1 (del ", Texto(f, "txtFichas").Text);
                    Assert.Equal(3m.ToString("N2"), Texto(f, "txtPeso").Text);
                    Assert.Equal(87m.ToString("N2"), Texto(f, "txtImporte").Text);
                    EnImpresora(f);
                    Ventanas.Pulsar(f, "btnCerrarLote");
                });

                // A successful close reports the accounting entry and disposes the form. It also
                // prints the lot, moves to the next lot number, releases the lock, stamps today as
                // the close date and takes the lot amount off the shop balance.
                Assert.Contains("se ha cerrado correctamente", Ventanas.UltimoMensaje());
                Assert.Contains("Asiento: ", Ventanas.UltimoMensaje());
                Assert.True(Ventanas.EnUI(() => f.IsDisposed));
                string impreso = NuevaImpresion(antes);
                Assert.Contains("NoLote: " + noLote, impreso);
                Assert.Contains("11111111H", impreso);
                Assert.Equal(noLote + 1, DataControlLote.Instance().NoLoteActual);
                Assert.Equal(0L, Cerrando());
                Assert.Equal(DateTime.Today, DataControlLote.Instance().getLote(2, periodo, noLote).FechaCerrado);
                // One ficha means 87 comes off the balance: a balance of 500.00 becomes 413.00.
                Assert.Equal(saldo - 87m, new DataPrestamosCompras().getSaldoAlmacen(2));
            }
            finally
            {
                Cerrar(f);
            }
        }

        [Fact]
        public void CerrarLote_VacioOBloqueadoPorOtroPuestoNoSeCierra()
        {
            // An empty current lot, because LoteNuevo with no NIFs closes anything left and adds
            // nothing.
            int noLote = LoteNuevo();
            int periodo = DataPeriodo.Instance().PeriodoActual;

            // vacio: el error de CerrarLote, el lote sigue abierto y se desbloquea al salir
            frmResumenCompras f = Abrir(() => new frmResumenCompras { Preview = false });
            try
            {
                Ventanas.EnUI(() =>
                {
                    Assert.Equal("0", Texto(f, "txtFichas").Text);
                    Ventanas.Pulsar(f, "btnCerrarLote");
                });
                // The error from CerrarLote is shown and the form stays open.
                Assert.Equal("Error: No existe ninguna ficha de compra.", Ventanas.UltimoMensaje());
                Assert.False(Ventanas.EnUI(() => f.IsDisposed));
            }
            finally
            {
                Cerrar(f);
            }
            // After the form is left, the lot number is unchanged, no closed-lot record exists for
            // it and the lock has been released.
            Assert.Equal(noLote, DataControlLote.Instance().NoLoteActual);
            Assert.Null(DataControlLote.Instance().getLote(2, periodo, noLote));
            Assert.Equal(0L, Cerrando());

            // bloqueado por otro puesto: se avisa, no deja cerrar y el bloqueo ajeno sigue
            LoteNuevo("11111111H");
            // A nonzero Cerrando is written directly, as another terminal would leave it. The
            // exact value is kept so the test can check it is not overwritten.
            long ajeno = DateTime.Now.Ticks;
            BaseDatos.Valor("UPDATE ControlLote SET Cerrando = " + ajeno + " WHERE Cod_Empresa = 2");
            f = Abrir(() => new frmResumenCompras { Preview = false });
            try
            {
                // The form warns as soon as it opens and disables btnCerrarLote.
                Assert.Equal("Error: El lote ya esta bloqueado", Ventanas.UltimoMensaje());
                Assert.False(Ventanas.EnUI(() => Ventanas.Control<Button>(f, "btnCerrarLote").Enabled));
            }
            finally
            {
                Cerrar(f);
            }
            // Closing the form must not clear a lock it does not hold.
            Assert.Equal(ajeno, Cerrando());
            Assert.Equal(noLote, DataControlLote.Instance().NoLoteActual);
        }

        [Fact]
        public void ResumenCompra_ImprimeElLoteElegidoSinCerrarlo()
        {
            // noLote gets two fichas. The next LoteNuevo closes it and puts 33333333P in a new
            // lot, which must not appear in noLote's summary.
            int noLote = LoteNuevo("11111111H", "22222222J");
            LoteNuevo("33333333P");
            int actual = DataControlLote.Instance().NoLoteActual;
            string modelo = Configuracion.Instance().ModeloimpresionResumenCompra;
            string[] antes = Impresas();

            // Preview = true is the summary-only mode: there is no close button, and the current
            // lot and the lock stay as they were.
            frmResumenCompras f = Abrir(() => new frmResumenCompras { Preview = true });
            try
            {
                Ventanas.EnUI(() =>
                {
                    Assert.False(Ventanas.Control<Button>(f, "btnCerrarLote").Visible);
                    // Lot 0 is rejected before anything is printed.
                    Texto(f, "txtNoLote").Text = "0";
                    Ventanas.Pulsar(f, "btnImprimir");
                    Assert.Equal("Error: Se esperaba un número de lote válido.", Ventanas.UltimoMensaje());

                    Texto(f, "txtNoLote").Text = noLote.ToString();
                    Ventanas.Pulsar(f, "btnMostrar");
                    // Two fichas: 2 × 87 = 174.
                    Assert.StartsWith("2 (del ", Texto(f, "txtFichas").Text);
                    Assert.Equal(174m.ToString("N2"), Texto(f, "txtImporte").Text);
                    EnImpresora(f);
                    // The number of copies shows up in the printed text as "Copias: 2".
                    Ventanas.Control<NumericUpDown>(f, "nudCopias").Value = 2;
                    Ventanas.Pulsar(f, "btnImprimir");
                });
                string impreso = NuevaImpresion(antes);
                Assert.Contains("Copias: 2", impreso);
                Assert.Contains("NoLote: " + noLote, impreso);
                Assert.Contains("22222222J", impreso);
                Assert.DoesNotContain("33333333P", impreso);
                Assert.Equal(actual, DataControlLote.Instance().NoLoteActual);
                Assert.Equal(0L, Cerrando());

                // en pantalla, con el modelo 1: el visor con el mismo resumen
                Configuracion.Instance().ModeloimpresionResumenCompra = "1";
                string visto = Ventanas.EnUI(() =>
                {
                    Ventanas.Control<ComboBox>(f, "cboDispositivo").SelectedIndex = 0;
                    Ventanas.Pulsar(f, "btnImprimir");
                    // Single requires exactly one open viewer. The report text names the .rpt file
                    // of model 1.
                    return Application.OpenForms.OfType<frmView>().Single().Report.Texto();
                });
                Assert.Contains("Resumen Compra M1.rpt", visto);
                Assert.Contains("22222222J", visto);
            }
            finally
            {
                // The configured model is put back even when an assertion fails, because
                // Configuracion.Instance is shared by the later tests.
                Configuracion.Instance().ModeloimpresionResumenCompra = modelo;
                Cerrar(f);
            }
        }

        [Fact]
        public void ResumenComprasxLote_ImprimeLasFichasDelRango()
        {
            // Three lots in a row with one ficha each. The third stays current and falls outside
            // the printed range.
            int primero = LoteNuevo("11111111H");
            int segundo = LoteNuevo("22222222J");
            LoteNuevo("33333333P");
            string[] antes = Impresas();

            frmResumenComprasxLote f = Abrir(() => new frmResumenComprasxLote());
            try
            {
                Ventanas.EnUI(() =>
                {
                    // A reversed range, with the start after the end, is refused and prints
                    // nothing.
                    Texto(f, "txtNoLoteI").Text = segundo.ToString();
                    Texto(f, "txtNoLoteF").Text = primero.ToString();
                    Ventanas.Pulsar(f, "btnImprimir");
                    Assert.Equal("Error: El lote final debe ser mayor o igual que el lote inicial.", Ventanas.UltimoMensaje());
                    Assert.Empty(Impresas().Except(antes));

                    Texto(f, "txtNoLoteI").Text = primero.ToString();
                    Texto(f, "txtNoLoteF").Text = segundo.ToString();
                    EnImpresora(f);
                    Ventanas.Pulsar(f, "btnImprimir");
                    // txtFichas counts the fichas from primero to segundo, here 2.
                    Assert.Equal("2", Texto(f, "txtFichas").Text);
                });
                string impreso = NuevaImpresion(antes);
                Assert.Contains("LoteInicial: " + primero, impreso);
                Assert.Contains("LoteFinal: " + segundo, impreso);
                Assert.Contains("11111111H", impreso);
                Assert.Contains("22222222J", impreso);
                Assert.DoesNotContain("33333333P", impreso);
            }
            finally
            {
                Cerrar(f);
            }
        }

        [Fact]
        public void ControlLotes_ReabreUnLoteCerradoConOSinSusFichasYLoCierra()
        {
            // The ficha of 11111111H sits in the lot just before noLote, so a ficha moved into
            // noLote - 1 can be counted. actual is the empty current lot and has never been
            // closed.
            LoteNuevo("11111111H");
            int noLote = LoteNuevo("22222222J");
            int actual = LoteNuevo();
            int periodo = DataPeriodo.Instance().PeriodoActual;
            // Prefix of a Contar query for the fichas of one lot of shop 2 in this period. The lot
            // number is appended to it.
            string fichasDe = "FichaCompra WHERE Cod_Empresa = 2 AND Periodo = " + periodo + " AND NoLote = ";
            int anterior = Contar(fichasDe + (noLote - 1));

            frmControlLotes f = Abrir(() => new frmControlLotes());
            try
            {
                DataGridView dgv = Ventanas.EnUI(() => Ventanas.Control<DataGridView>(f, "dgvLotes"));
                // Finds the reopened lot in the list bound to the grid and gives null once it has
                // been closed again. DataSource is read again on every call.
                Func<DataLote> reabierto = () => ((List<DataLote>)dgv.DataSource).SingleOrDefault(l => l.Cod_Almacen == 2 && l.Periodo == periodo && l.NoLote == noLote);
                // Enters noLote and presses reopen. chkMoverFichas decides whether its fichas move
                // to the previous lot.
                Action reabrir = () => { Texto(f, "txtNoLote").Text = noLote.ToString(); Ventanas.Pulsar(f, "btnReabrir"); };
                Action cerrarReabierto = () =>
                {
                    // Selects the grid row bound to the reopened lot and closes it, then checks
                    // that it left the list and is no longer open.
                    dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == reabierto()).Cells[0];
                    Ventanas.Pulsar(f, "btnCerrarLote");
                    Assert.Null(reabierto());
                    Assert.False(DataControlLote.Instance().isLoteAbierto(2, periodo, noLote));
                };

                Ventanas.EnUI(() =>
                {
                    Label info = Ventanas.Control<Label>(f, "lblInfoLote");
                    Texto(f, "txtNoLote").Text = actual.ToString();
                    Ventanas.Pulsar(f, "btnReabrir");
                    // The current lot has never been closed, so it cannot be reopened.
                    Assert.Equal("El lote " + actual + " no existe o aún no se ha cerrado.", info.Text);

                    // sin mover sus fichas; una segunda vez no se reabre
                    reabrir();
                    // Reopened without moving, the lot keeps its one ficha. A second reopen is
                    // refused and must not add another Lotes_Abiertos row.
                    Assert.Equal(1, reabierto().CantFichas);
                    int abiertos = Contar("Lotes_Abiertos");
                    reabrir();
                    Assert.Equal("El lote " + noLote + " ya está reabierto.", info.Text);
                    Assert.Equal(abiertos, Contar("Lotes_Abiertos"));
                    // With no cell selected, closing is refused.
                    dgv.CurrentCell = null;
                    Ventanas.Pulsar(f, "btnCerrarLote");
                    Assert.Equal("Error: Seleccione el lote reabierto que desea cerrar.", Ventanas.UltimoMensaje());
                    cerrarReabierto();

                    // moviendo sus fichas al lote anterior
                    Ventanas.Control<CheckBox>(f, "chkMoverFichas").Checked = true;
                    reabrir();
                    // With chkMoverFichas set, the ficha goes to noLote - 1, so the reopened lot
                    // shows 0 fichas.
                    Assert.Equal(0, reabierto().CantFichas);
                    cerrarReabierto();
                });
                // noLote ends empty, and the previous lot has exactly one more ficha than before.
                Assert.Equal(0, Contar(fichasDe + noLote));
                Assert.Equal(anterior + 1, Contar(fichasDe + (noLote - 1)));
            }
            finally
            {
                Cerrar(f);
                // Closes the reopened lot again in case an assertion stopped the test while it was
                // open.
                DataControlLote.Instance().CerrarLoteReAbierto(2, periodo, noLote);
            }
        }

        [Fact]
        public void VerSaldos_MuestraElSaldoDeCadaTienda()
        {
            frmVerSaldos f = Abrir(() => new frmVerSaldos());
            try
            {
                Ventanas.EnUI(() =>
                {
                    DataGridView dgv = Ventanas.Control<DataGridView>(f, "dgvSaldos");
                    // One row per Parametros row, that is, per shop. Each row's name and balance
                    // are checked against the same queries; the balance is the sum of
                    // MovimientosSaldo amounts in the current period, or 0 when there are none.
                    Assert.Equal(Contar("Parametros"), dgv.Rows.Count);
                    foreach (DataGridViewRow fila in dgv.Rows)
                    {
                        string almacen = " WHERE Cod_Empresa = " + fila.Cells["cCodEmpresa"].Value;
                        Assert.Equal(BaseDatos.Valor("SELECT Nombre_Emp FROM Parametros" + almacen), fila.Cells["cNombreEmpresa"].Value);
                        Assert.Equal(BaseDatos.Valor("SELECT ISNULL(SUM(Importe),0) FROM MovimientosSaldo" + almacen + " AND Periodo = " + DataPeriodo.Instance().PeriodoActual), fila.Cells["cSaldo"].Value);
                    }
                });
            }
            finally
            {
                Cerrar(f);
            }
        }

        [Fact]
        public void Prestamos_IngresoSubeElSaldoYLoMuestra()
        {
            // Counted before and after: a rejected entry must add no MovimientosSaldo row, and a
            // valid one must add exactly one.
            string movimientos = "MovimientosSaldo WHERE Cod_Empresa = 2";
            int antes = Contar(movimientos);
            decimal saldo = new DataPrestamosCompras().getSaldoAlmacen(2);

            frmPrestamos f = Abrir(() => new frmPrestamos());
            try
            {
                Ventanas.EnUI(() =>
                {
                    // The form opens on shop 2, the shop chosen by the constructor, and shows its
                    // balance.
                    Assert.Equal(2, ((DataParametros)Ventanas.Control<ComboBox>(f, "cboAlmacen").SelectedItem).CodEmpresa);
                    Assert.Equal(saldo.ToString("N2"), Texto(f, "txtSaldo").Text);
                    TextBox importe = Texto(f, "txtImporte");
                    MaskedTextBox fecha = Ventanas.Control<MaskedTextBox>(f, "mtxtFecha");

                    // Zero is rejected as an amount.
                    importe.Text = "0";
                    Ventanas.Pulsar(f, "btnAceptar");
                    Assert.Equal("Error: Se esperaba un importe válido.", Ventanas.UltimoMensaje());
                    // 250,50 is written with a comma as the decimal separator and read as 250.50.
                    // 31 February is not a date, so nothing is saved.
                    importe.Text = "250,50";
                    fecha.Text = "31/02/2024";
                    Ventanas.Pulsar(f, "btnAceptar");
                    Assert.Equal("Error: Se esperaba una fecha valida.", Ventanas.UltimoMensaje());
                    Assert.Equal(antes, Contar(movimientos));

                    fecha.Text = DateTime.Today.ToString("dd/MM/yyyy");
                    Ventanas.Pulsar(f, "btnAceptar");
                    // The balance rises by 250.50, for example from 1000.00 to 1250.50, and the
                    // final message repeats the new figure.
                    Assert.Equal((saldo + 250.50m).ToString("N2"), Texto(f, "txtSaldo").Text);
                });
                Assert.Contains("Saldo actual: " + (saldo + 250.50m).ToString("N2"), Ventanas.UltimoMensaje());
                Assert.Equal(antes + 1, Contar(movimientos));
            }
            finally
            {
                Cerrar(f);
            }
        }
    }
}
