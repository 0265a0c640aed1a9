/*
 * Exercises the library's data classes against the test database: purchase records, lots, periods,
 * parameters, materials, purchase and deposit tickets, customers, lookup lists, balances and store
 * permissions. The class is in the BaseDatos collection, so its tests run one after another and
 * share one fixture and the Configuracion singleton. The helpers build records and tickets for the
 * current store. Tests that switch store or add rows for store 3 restore what later tests depend
 * on in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Los trabajos de datos de la biblioteca, por sus propias clases, contra la base de datos */
    [Collection("BaseDatos")]
    public class DatosTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so store 1 is selected again before every
        /// test. This holds even after a test that switched to store 2 without switching back.
        /// </summary>
        public DatosTests()
        {
            BaseDatos.UsarAlmacen(1);
        }

        /// <summary>
        /// The numbers come in weight/price pairs, and each pair becomes a material whose Tipo is
        /// its pair number. For example (2.5, 38.5, 10, 0.45) gives Tipo 1 at 2.5 g and 38.5, and
        /// Tipo 2 at 10 g and 0.45. An odd count makes the last pesoYPrecio[i + 1] throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static DataComprasItem NuevaFicha(string nif, params decimal[] pesoYPrecio)
        {
            // Store, period and lot are taken from the singletons at call time, so the record
            // belongs to whichever store UsarAlmacen last selected. Province 28 and municipality
            // 79 are the ones later checked as MADRID and 28079.
            DataComprasItem ficha = new DataComprasItem
            {
                Almacen = Configuracion.Instance().Cod_Empresa, Periodo = DataPeriodo.Instance().PeriodoActual,
                NoLote = DataControlLote.Instance().NoLoteActual, Fecha = DateTime.Now, NIF = nif, Nombre = "Ana", Apellidos = "Pérez",
                Descripcion = "compra", DescripcionJoyas = "anillo", IdTipoVia = 1, NombreVia = "Mayor", Numero = 3, Piso = "2",
                IdPais = 10, IdProvincia = 28, IdMunicipio = 79, CodigoPostal = 28001, Telefono = "600000000", email = "a@b.es"
            };
            List<DataComprasItemMaterial> materiales = new List<DataComprasItemMaterial>();
            for (int i = 0; i < pesoYPrecio.Length; i += 2)
                materiales.Add(new DataComprasItemMaterial { Tipo = 1 + i / 2, Peso = pesoYPrecio[i], Precio = pesoYPrecio[i + 1] });
            ficha.ResumenMateriales = materiales.ToArray();
            return ficha;
        }

        /// <summary>
        /// Builds one 2 g line of Tipo 1 and one cash payment (IdTipoPago 0, read back as
        /// "Efectivo"), both equal to importe. A caller that adds lines must raise Total itself.
        /// </summary>
        static DataTicket NuevoTicket(int tipo, decimal importe)
        {
            DataTicket t = new DataTicket { Cod_almacen = Configuracion.Instance().Cod_Empresa, Tipo = tipo, Fecha = DateTime.Now, NIF = "12345678Z", CodigoPostal = 28001 };
            t.Detalles.Add(new DataTicketLinea { Tipo = 1, Peso = 2m, Importe = importe });
            t.Total = importe;
            t.Pagos.Add(new DataTicketPago { IdTipoPago = 0, Valor = importe, Concepto = "" });
            return t;
        }

        /* el lote actual sin fichas (las que dejen otras pruebas quedan en un lote cerrado) */
        static void LoteNuevo(int almacen)
        {
            DataControlLote lote = DataControlLote.Instance();
            // A lot with no records is kept as it is. A lot with records is locked and then
            // closed, in that order, which moves NoLoteActual on to a new, empty lot.
            if (lote.getCantidadFichas(almacen, DataPeriodo.Instance().PeriodoActual, lote.NoLoteActual) > 0)
            {
                lote.BloquearLote(true);
                lote.CerrarLote();
            }
        }

        static decimal SaldoCaja(int almacen)
        {
            // First throws if the store has no balance row.
            return new Contabilidad().SaldosxAlmacenes().First(s => s.Cod_Empresa == almacen).Saldo;
        }

        [Fact]
        public void Ficha_SeGuardaCargaBuscaEditaYBorra()
        {
            DataCompras compras = new DataCompras();
            int periodo = DataPeriodo.Instance().PeriodoActual;
            // Guardar returns the record number it used. The second argument, false here, means a
            // new number rather than a reused free one.
            int no = compras.Guardar(NuevaFicha("Y1234567X", 2.5m, 38.5m, 10m, 0.45m), false);

            DataComprasItem ficha = compras.CargarX(1, periodo, no);
            Assert.Equal("Y1234567X", ficha.NIF);
            Assert.Equal(new[] { 2.5m, 10m }, ficha.ResumenMateriales.Select(m => m.Peso));
            Assert.Equal("ORO 18K", ficha.ResumenMateriales[0].Nombre);
            Assert.Equal("MADRID", ficha.Municipio);
            Assert.Equal("28079", ficha.CodigoMunicipioModelo600);

            // The date arguments "  /  /" are blank masked dates, so only the NIF filters. Two
            // rows come back, one with Cod_Almacen 999, so the search is not limited to store 1.
            DataTable encontradas = compras.Buscar("", "", "Y1234567X", "  /  /", "  /  /", "", 0, 1, true).Tables[0];
            Assert.Equal(2, encontradas.Rows.Count);
            Assert.Contains(encontradas.Rows.Cast<DataRow>(), r => r["Cod_Almacen"].ToString() == "999");
            Assert.Single(compras.getFichasxDNI("Y1234567X"));
            string hoy = DateTime.Today.ToString("dd/MM/yyyy");
            Assert.Contains(compras.getFichasxFecha(1, hoy, hoy), f => f.NoRegistro == no);

            ficha.Nombre = "Luisa";
            // Saving again under the same number with only the first material updates the record,
            // and its material rows are replaced rather than added to.
            ficha.ResumenMateriales = ficha.ResumenMateriales.Take(1).ToArray();
            Assert.Equal(no, compras.Guardar(ficha, false));
            ficha = compras.CargarX(1, periodo, no);
            Assert.Equal("Luisa", ficha.Nombre);
            Assert.Single(ficha.ResumenMateriales);

            compras.Eliminar(1, periodo, no);
            // After Eliminar the record no longer loads but is listed among the removed records.
            Assert.Null(compras.CargarX(1, periodo, no));
            Assert.Equal(1, compras.BuscarBajas("", "", "Y1234567X", "  /  /", "  /  /", "", 0, 1).Tables[0].Rows.Count);
        }

        [Fact]
        public void Ficha_NumeroDeRegistroLibreSeReutiliza()
        {
            // Starting from an empty open lot makes the open-record lists exactly the three
            // records saved below.
            LoteNuevo(1);
            int periodo = DataPeriodo.Instance().PeriodoActual;
            DataCompras compras = new DataCompras();
            Assert.Empty(compras.getFichasAbiertas());
            Assert.Empty(compras.getNoTicketFichasAbiertas());
            int primera = compras.Guardar(NuevaFicha("X1234567L", 1m, 10m), false);
            compras.Guardar(NuevaFicha("X1234567L", 1m, 10m), false);
            compras.Guardar(NuevaFicha("X1234567L", 1m, 10m), false);
            Assert.Equal(new[] { primera, primera + 1, primera + 2 }, compras.getFichasAbiertas().OrderBy(n => n));
            Assert.Equal(new[] { 0, 0, 0 }, compras.getNoTicketFichasAbiertas());
            // Removing the middle record leaves a gap at primera + 1.
            compras.Eliminar(1, periodo, primera + 1);

            // The gap is the lowest free number. Guardar with true fills it, and then
            // getMinNoRegistroLibre returns 0 because no gap is left.
            Assert.Equal(primera + 1, new DataCompras().getMinNoRegistroLibre());
            Assert.Equal(primera + 1, new DataCompras().Guardar(NuevaFicha("X1234567L", 1m, 10m), true));
            Assert.Equal(0, new DataCompras().getMinNoRegistroLibre());
        }

        [Fact]
        public void Lote_SeBloqueaCierraReabreYCierraOtraVez()
        {
            BaseDatos.UsarAlmacen(2);
            LoteNuevo(2);
            DataControlLote lote = DataControlLote.Instance();
            int periodo = DataPeriodo.Instance().PeriodoActual;
            int noLote = lote.NoLoteActual;

            lote.BloquearLote(true);
            // A second lock is refused with this message, and an empty lot cannot be closed even
            // while locked.
            Assert.Equal("El lote ya esta bloqueado", Assert.Throws<Exception>(() => lote.BloquearLote(true)).Message);
            Assert.Contains("No existe ninguna ficha", Assert.Throws<Exception>(() => lote.CerrarLote()).Message);
            lote.BloquearLote(false);

            new DataCompras().Guardar(NuevaFicha("12345678Z", 2m, 38.5m), false);
            decimal saldo = new DataPrestamosCompras().getSaldoAlmacen(2);
            lote.BloquearLote(true);
            // One record of 2 g at 38.5 gives a lot amount of 2 × 38.5 = 77 and a weight of 2.
            Assert.Equal(77m, lote.getImporteLoteActual());
            Assert.Equal(2m, lote.getPesoLoteActual());
            lote.CerrarLote();

            Assert.Equal(noLote + 1, lote.NoLoteActual);
            Assert.False(lote.isLoteBloqueado());
            DataLote cerrado = lote.getLote(2, periodo, noLote);
            Assert.Equal(1, cerrado.CantFichas);
            Assert.Equal(DateTime.Today, cerrado.FechaCerrado.Date);
            // Closing the lot takes its 77 from the store's balance, and the next lot starts
            // unlocked.
            Assert.Equal(saldo - 77m, new DataPrestamosCompras().getSaldoAlmacen(2));

            // A closed lot can be reopened, shows in the open list with its one record, and is
            // closed again with CerrarLoteReAbierto rather than CerrarLote.
            lote.ReabrirLote(2, periodo, noLote, false);
            Assert.True(lote.isLoteAbierto(2, periodo, noLote));
            Assert.Contains(lote.getLotesAbiertos(), l => l.Cod_Almacen == 2 && l.NoLote == noLote && l.CantFichas == 1);
            lote.CerrarLoteReAbierto(2, periodo, noLote);
            Assert.False(lote.isLoteAbierto(2, periodo, noLote));
        }

        [Fact]
        public void Periodo_NuevoPeriodoPasaAActualYReiniciaElRegistro()
        {
            BaseDatos.UsarAlmacen(2);
            int anterior = DataPeriodo.Instance().PeriodoActual;
            // NuevoPeriodo numbers the new period as the current one plus 1 and marks it as
            // Actual. Its description is the current year, and it restarts the store's record
            // numbering at 1.
            int nuevo = DataPeriodo.Instance().NuevoPeriodo();
            try
            {
                Assert.Equal(anterior + 1, nuevo);
                Assert.Equal(nuevo, int.Parse(BaseDatos.Valor("SELECT Periodo FROM Periodos WHERE Actual=1 AND Cod_Almacen=2").ToString()));
                Assert.Equal(DateTime.Today.Year.ToString(), DataPeriodo.Instance().getPeriodo(2, nuevo).Descripcion);
                Assert.Equal("1", BaseDatos.Valor("SELECT NoRegistro FROM FichaCompra_ControlNoRegistro WHERE Cod_Almacen=2").ToString());

                // desde la tienda 1: sus periodos, y el nuevo periodo de la tienda 2 no toca el suyo
                BaseDatos.UsarAlmacen(1);
                Assert.Equal(new[] { 1 }, DataPeriodo.Instance().GetPeriodos().Select(p => p.Codigo));
                Assert.Equal(1, DataPeriodo.Instance().PeriodoActual);
                // NuevoPeriodo(2) run from store 1 advances store 2 only; store 1 keeps period 1.
                Assert.Equal(nuevo + 1, DataPeriodo.Instance().NuevoPeriodo(2));
                Assert.Equal(nuevo + 1, int.Parse(BaseDatos.Valor("SELECT Periodo FROM Periodos WHERE Actual=1 AND Cod_Almacen=2").ToString()));
                Assert.Equal(1, DataPeriodo.Instance().PeriodoActual);

                // una tienda sin periodo todavia: periodo 0, y su nuevo periodo es el 1
                BaseDatos.UsarAlmacen(3);
                // A store with no period has current period 0, and its first new period is 1.
                Assert.Equal(0, DataPeriodo.Instance().PeriodoActual);
                Assert.Equal(1, DataPeriodo.Instance().NuevoPeriodo());
                Assert.Equal(1, DataPeriodo.Instance().PeriodoActual);
            }
            finally
            {
                // Valor runs these statements through ExecuteScalar. The cleanup drops store 3's
                // periods and marks store 2's earlier period as current again; the extra periods
                // of store 2 remain, but none of them is current.
                BaseDatos.Valor("DELETE FROM Periodos WHERE Cod_Almacen=3");
                BaseDatos.Valor("UPDATE Periodos SET Actual=0 WHERE Cod_Almacen=2");
                BaseDatos.Valor("UPDATE Periodos SET Actual=1 WHERE Cod_Almacen=2 AND Periodo=" + anterior);
                BaseDatos.UsarAlmacen(1);
                Assert.Equal(1, DataPeriodo.Instance().getPeriodoActual().Codigo);
            }
        }

        [Fact]
        public void Parametros_SeGuardanYSeCargan()
        {
            DataParametros prm = new DataParametros();
            // Parameters are loaded, changed and saved, then read through a new instance. The
            // fields not touched must come back unchanged.
            prm.Cargar(1);
            prm.Telefono = "910000123";
            prm.NoRegistroLetra = "Z";
            prm.Salvar();

            DataParametros leido = new DataParametros();
            leido.Cargar(1);
            Assert.Equal("910000123", leido.Telefono);
            Assert.Equal("Z", leido.NoRegistroLetra);
            Assert.Equal(prm.NIF, leido.NIF);
            Assert.Equal(prm.TisaCon_TicketDebe, leido.TisaCon_TicketDebe);

            // una tienda sin parametros todavia: se insertan con su letra
            DataParametros nueva = new DataParametros { CodEmpresa = 3, NombreEmpresa = "JOYERÍA SUR", NIF = "B11111111", NoRegistroLetra = "S" };
            try
            {
                // Store 3 has no Parametros row, so Salvar inserts one with its letter.
                nueva.Salvar();
                Assert.Equal("S", BaseDatos.Valor("SELECT NoRegLetra FROM Parametros WHERE Cod_Empresa=3"));
            }
            finally
            {
                BaseDatos.Valor("DELETE FROM Parametros WHERE Cod_Empresa=3");
                // The cleanup also removes store 3's record-numbering row so store 3 is left with
                // no rows.
                BaseDatos.Valor("DELETE FROM FichaCompra_ControlNoRegistro WHERE Cod_Almacen=3");
            }
        }

        [Fact]
        public void Materiales_SeGuardanYNoSeBorraUnoUsadoEnFicha()
        {
            DataMateriales materiales = new DataMateriales();
            List<Material> lista = materiales.Materiales;
            // The new material takes the next code after the loaded list, and 1022 is its article
            // code in the stock system.
            lista.Add(new Material(lista.Count + 1, "ORO 22K", 0, 45m, "", 1022, false, 0));
            materiales.Salvar();

            Material nuevo = new DataMateriales().Materiales.Single(m => m.Descripcion == "ORO 22K");
            Assert.Equal(1022, nuevo.Tisa_CodArticulo);
            // CheckFicha is true for a material that no record uses. After a record uses material
            // 1, it is false for that material.
            Assert.True(new DataMateriales().CheckFicha(nuevo.Codigo));

            new DataCompras().Guardar(NuevaFicha("12345678Z", 1m, 38.5m), false);
            Assert.False(new DataMateriales().CheckFicha(1));

            // la busqueda por codigo no depende de una busqueda por acceso rapido vacia
            Assert.Null(materiales.Buscar(""));
            Assert.Equal("ORO 18K", materiales.BuscarxCodigo(1).Descripcion);

            // un guardado que falla (un precio fuera del rango de MONEY) se deshace entero y la conexion sigue sirviendo
            DataMateriales mal = new DataMateriales();
            // 1000000000000000 exceeds SQL Server's MONEY maximum of about 922337203685477, so the
            // save fails.
            mal.Materiales.Add(new Material(mal.Materiales.Count + 1, "ORO 24K", 0, 1000000000000000m, "", 1024, false, 0));
            Assert.ThrowsAny<Exception>(() => mal.Salvar());
            // The count of ordered materials still equals the earlier list, which includes ORO
            // 22K. Nothing from the failed save remains, and the connection can still run this
            // query.
            Assert.Equal(lista.Count, new DataMateriales().Materiales.Count(m => m.Orden > 0));
        }

        [Fact]
        public void TicketCompra_SeGuardaConLineasPagoAsientoYStock()
        {
            decimal caja = SaldoCaja(1);
            DataTicketsAdmin admin = new DataTicketsAdmin();
            DataTicket ticket = NuevoTicket(0, 77m);
            ticket.Detalles.Add(new DataTicketLinea { Tipo = 4, Peso = 10m, Importe = 4.5m });
            // The added 10 g PLATA line at 4.5 raises the total to 77 + 4.5 = 81.5, which is what
            // leaves the cash balance.
            ticket.Total = 81.5m;
            int codigo = admin.Salvar(ticket);

            Assert.Equal(codigo, admin.getNoUltimoTicket(1));
            DataTicket leido = admin.Cargar(codigo, true, 1);
            Assert.Equal(81.5m, leido.Total);
            Assert.Equal(new[] { "ORO 18K", "PLATA" }, leido.Detalles.Select(l => l.Tipo_nombre));
            Assert.Equal("Efectivo", leido.Pagos[0].Nombre);
            Assert.True(leido.Asiento > 0);
            Assert.Equal(caja - 81.5m, SaldoCaja(1));
            // The 10 g line appears as a stock movement for article 1004 under the ticket's
            // number. The ticket, having no record yet, is listed among tickets without one.
            Assert.Contains(InterfaseTGest.Libro.Abrir().Stock, s => s.Documento == codigo && s.Articulo == 1004 && s.Cantidad == 10m);
            Assert.Contains(admin.getTicketsSinFicha(1), t => t.Codigo == codigo);
        }

        [Fact]
        public void TicketCompra_QueFallaNoDejaNadaYAlCorregirloNoRepitePagos()
        {
            decimal caja = SaldoCaja(1);
            DataTicketsAdmin admin = new DataTicketsAdmin();
            int ultimo = admin.getNoUltimoTicket(1);
            DataTicket ticket = NuevoTicket(0, 77m);
            ticket.Detalles.Add(new DataTicketLinea { Tipo = 4, Peso = 0m, Importe = 4.5m });
            // A line with 0 g makes Salvar throw. Afterwards the ticket has no code, the last
            // ticket number is unchanged, no lines exist under the next number and the cash
            // balance is untouched.
            Assert.ThrowsAny<Exception>(() => admin.Salvar(ticket));
            Assert.Equal(0, ticket.Codigo);
            Assert.Equal(ultimo, admin.getNoUltimoTicket(1));
            Assert.Equal("0", BaseDatos.Valor("SELECT COUNT(*) FROM Tickets_Lineas WHERE Cod_Almacen=1 AND Codigo=" + (ultimo + 1)).ToString());
            Assert.Equal(caja, SaldoCaja(1));
            Assert.ThrowsAny<Exception>(() => admin.AnularStockAlrivan(ticket));

            ticket.Detalles[1].Peso = 10m;
            int codigo = admin.Salvar(ticket);
            // The failed attempt used up no number, so the corrected ticket gets ultimo + 1.
            Assert.Equal(ultimo + 1, codigo);

            // corregido en un ordenador con otra cultura: la fecha se guarda tal cual y los pagos no se repiten
            DataTicket leido = admin.Cargar(codigo, false, 1);
            leido.Fecha = new DateTime(2026, 12, 1, 10, 30, 0);
            System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Saving under en-US, where day and month swap places, must still store 1 December,
            // and saving again must not duplicate the payment.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try { admin.Salvar(leido); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = cultura; }
            leido = admin.Cargar(codigo, false, 1);
            Assert.Equal(new DateTime(2026, 12, 1, 10, 30, 0), leido.Fecha);
            Assert.Single(leido.Pagos);
        }

        /* en la tienda 2, cuya empresa contable es la 1: la conversion toca el ticket de su propia tienda */
        [Fact]
        public void TicketCompra_SeEnlazaConvierteYAnula()
        {
            BaseDatos.UsarAlmacen(2);
            try
            {
                decimal caja = SaldoCaja(2);
                DataTicketsAdmin admin = new DataTicketsAdmin();
                int codigo = admin.Salvar(NuevoTicket(0, 50m));
                DataTicket ticket = admin.Cargar(codigo, false, 2);

                // Once the ticket is linked to record 77, loading with true returns null, while
                // loading with false shows NoFicha 77.
                admin.SetNoFicha(ticket, 1, 77);
                Assert.Null(admin.Cargar(codigo, true, 2));
                Assert.Equal(77, admin.Cargar(codigo, false, 2).NoFicha);

                // Converting to a deposit in envelope 9 sets Tipo 1 and posts a non-cancelled
                // movement to account 55500002. The balance stays 50 below its starting value.
                admin.Convertir_Compra_En_Deposito(ticket, 9);
                DataTicket deposito = admin.Cargar(codigo, false, 2);
                Assert.Equal(1, deposito.Tipo);
                Assert.Equal(9, deposito.NoSobre);
                Assert.Contains(InterfaseTGest.Libro.Abrir().Movimientos, m => m.Documento == codigo.ToString() && m.Cuenta == "55500002" && !m.Anulado);
                Assert.Equal(caja - 50m, SaldoCaja(2));
                // Converting back to a purchase sets Tipo 0 without changing the balance. Each
                // conversion leaves one RegOperaciones row, two in all.
                admin.Convertir_Deposito_En_Compra(deposito);
                Assert.Equal(0, admin.Cargar(codigo, false, 2).Tipo);
                Assert.Equal(caja - 50m, SaldoCaja(2));
                Assert.Equal("2", BaseDatos.Valor("SELECT COUNT(*) FROM RegOperaciones WHERE Cod_Almacen = 2 AND Referencia='" + codigo + "'").ToString());

                // Cancelling marks NoFicha as -1 and gives the 50 back to the cash balance.
                admin.Anular(admin.Cargar(codigo, false, 2));
                Assert.Equal(-1, admin.Cargar(codigo, false, 2).NoFicha);
                Assert.Equal(caja, SaldoCaja(2));
            }
            finally { BaseDatos.UsarAlmacen(1); }
        }

        [Fact]
        public void RetiradaDeposito_SeGuardaCargaYLista()
        {
            DataTicketsAdmin admin = new DataTicketsAdmin();
            DataTicket deposito = NuevoTicket(1, 120m);
            deposito.NoSobre = 4;
            deposito.Pagos[0].IdTipoPago = 1;
            int noDeposito = admin.Salvar(deposito);

            // como Window1: el deposito cargado pasa a retirada y se cobra con su propio pago
            DataTicket retirada = admin.Cargar(noDeposito, false, 1);
            retirada.Tipo = 2;
            retirada.Referencia = retirada.Codigo;
            retirada.Codigo = 0;
            retirada.Pagos.Clear();
            retirada.Pagos.Add(new DataTicketPago { IdTipoPago = 0, Valor = 120m, Concepto = "" });
            DataRDepositoAdmin rdAdmin = new DataRDepositoAdmin();
            int codigo = rdAdmin.Salvar(retirada);

            Assert.Equal(codigo, rdAdmin.getNoUltimoTicket(1));
            // The deposit's Referencia is set to the withdrawal's code, so the two tickets point
            // to each other.
            Assert.Equal(codigo, admin.Cargar(noDeposito, false, 1).Referencia);
            DataTicket leida = rdAdmin.Cargar(codigo, false, 1);
            Assert.Equal(noDeposito, leida.Referencia);
            Assert.Equal(120m, leida.Total);
            Assert.Single(leida.Detalles);
            Assert.Equal("Efectivo", leida.Pagos.Single().Nombre);
            // The withdrawal takes the 2 g line out of stock as quantity -2. The listing shows the
            // deposit number and the store's name in upper case.
            Assert.Contains(InterfaseTGest.Libro.Abrir().Stock, s => s.Documento == codigo && s.Cantidad == -2m);
            DataRow fila = rdAdmin.getTickets(1, "  /  /", "  /  /", 0).Tables[0].Rows.Cast<DataRow>().Single(r => r["Codigo"].ToString() == codigo.ToString());
            Assert.Equal(noDeposito.ToString(), fila["NoDeposito"].ToString());
            Assert.Equal("JOYERÍA CENTRO", fila["Tienda"]);
        }

        [Fact]
        public void Cliente_SeBloqueaYDesbloquea()
        {
            DataCliente cliente = new DataCliente { DNI = "87654321X", Nombre = "Juan", Apellidos = "Gil", Bloqueado = true, Motivo = "Denuncia" };
            cliente.Actualizar();
            DataCliente leido = new DataCliente();
            leido.CargarDatos("87654321X");
            Assert.True(leido.Bloqueado);
            Assert.Equal("Denuncia", leido.Motivo);

            // Unblocking keeps the rest of the customer's data, such as the name.
            leido.Bloqueado = false;
            leido.Actualizar();
            cliente.CargarDatos("87654321X");
            Assert.False(cliente.Bloqueado);
            Assert.Equal("Juan", cliente.Nombre);
        }

        [Fact]
        public void Nomencladores_DanPaisesProvinciasMunicipiosViasYCodigosPostales()
        {
            Nomencladores nom = Nomencladores.Instance();
            Assert.Equal(10, nom.GetPaises()[0].Cod_Pais);
            Assert.Contains(nom.GetProvincias(10), p => p.Cod_Provincia == 28 && p.Nombre == "MADRID");
            Assert.Contains(nom.GetMunicipios(10, 28), m => m.Cod_Municipio == 79);
            Assert.All(nom.GetTiposVia(), v => Assert.False(string.IsNullOrEmpty(v.Code)));
            // Postal code 28001 belongs to municipality 79 of province 28, and 08001 does not.
            Assert.True(nom.ExistsCPEnMunicipio(28, 79, "28001"));
            Assert.False(nom.ExistsCPEnMunicipio(28, 79, "08001"));
        }

        [Fact]
        public void Saldo_IngresoSubeElSaldoDeLaTienda()
        {
            DataPrestamosCompras prestamos = new DataPrestamosCompras();
            decimal saldo = prestamos.getSaldoAlmacen(1);
            // setIngreso returns a positive value on success. The 500 must show both in the single
            // store's balance and in the all-stores list.
            Assert.True(prestamos.setIngreso(1, DateTime.Today, 500m) > 0);

            Assert.Equal(saldo + 500m, prestamos.getSaldoAlmacen(1));
            DataObjectSaldo tienda = prestamos.getSaldoAlmacenes().Single(s => s.Cod_Empresa == 1);
            Assert.Equal(saldo + 500m, tienda.Saldo);
            Assert.Equal("JOYERÍA CENTRO", tienda.Nombre_Empresa);
        }

        [Fact]
        public void Tiendas_SegunLosPermisosDelUsuario()
        {
            BaseDatos.Valor("INSERT INTO Usuarios (Usuario, Nombre, Password) VALUES ('norte', 'Solo Norte', 'x')");
            int norte = int.Parse(BaseDatos.Valor("SELECT Id FROM Usuarios WHERE Usuario='norte'").ToString());
            BaseDatos.Valor("INSERT INTO Grupos (idGrupo, Nombre) VALUES (9, 'Norte')");
            BaseDatos.Valor("INSERT INTO GruposUsuarios (IdUsuario, idGrupo) VALUES (" + norte + ", 9)");
            // The new user belongs only to group 9, which holds one permission row for store
            // access.
            BaseDatos.Valor("INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm) VALUES (9, 1, 2, 4)");
            DataParametros prm = new DataParametros();
            try
            {
                // User 0 sees stores 1 and 2, the new user sees only store 2, and an unknown user
                // id sees none.
                Assert.Equal(new[] { 1, 2 }, prm.getPrmEmpresas().Select(p => p.CodEmpresa));
                Configuracion.Instance().IdSystemUser = norte;
                Assert.Equal(new[] { 2 }, prm.getPrmEmpresas().Select(p => p.CodEmpresa));
                Configuracion.Instance().IdSystemUser = 999;
                Assert.Empty(prm.getPrmEmpresas());
            }
            finally
            {
                // The user is reset to 0 even if an assert fails, so later tests keep seeing every
                // store.
                Configuracion.Instance().IdSystemUser = 0;
            }
        }
    }
}
