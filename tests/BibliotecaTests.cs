/*
 * Checks library rules that need no database: the text export of a purchase record for the tax
 * agency, Spanish NIF/NIE and passport validation, both decryption forms, SpreadsheetML export,
 * loading of an .ini file and saved screen state. Each test builds its own input in memory. Where
 * the output is a file, the test writes it to a temp file and reads it back to compare.
 */
using System;
using System.Data;
using System.IO;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Reglas de la biblioteca que no necesitan base de datos */
    public class BibliotecaTests
    {
        /// <summary>
        /// Builds one purchase record in memory with two materials. The caller passes the
        /// municipality code for the tax form, so passing null triggers the missing-code error.
        /// </summary>
        static DataComprasItem Ficha(string modelo600)
        {
            return new DataComprasItem
            {
                NoRegistro = 15, Fecha = new DateTime(2026, 3, 7), NIF = "12345678Z", Nombre = "Ana", Apellidos = "Pérez López",
                DescripcionJoyas = "anillo, roto", TipoVia = "CL", NombreVia = "Mayor", Numero = 3, Escalera = "", Piso = "2", Puerta = "B",
                IdPais = 10, CodigoPais = "ES", Domicilio = "", CodigoProvincia = "28", CodigoMunicipio = "079",
                CodigoMunicipioModelo600 = modelo600, CodigoPostal = 8001, Telefono = "600000000", email = "a@b.es",
                ResumenMateriales = new[] {
                    new DataComprasItemMaterial { Nombre = "ORO 18K", Peso = 2.5m, Precio = 30.333m },
                    new DataComprasItemMaterial { Nombre = "PLATA", Peso = 10m, Precio = 0.4m } }
            };
        }

        [Fact]
        public void Exportar_Modelo600_EscribeLineasByT()
        {
            string archivo = Path.GetTempFileName();
            new Exportar { Modelo = eModeloExportacion.TxtAgenciaTributaria, NombreArchivo = archivo }.ExportarFicha(new[] { Ficha("28079") });
            string[] lineas = File.ReadAllLines(archivo);

            // Each record becomes two lines: a B line with the goods and a T line with the seller.
            // In the B line the description is the material names with their grams, then the item
            // text with its comma removed ("anillo, roto" becomes "anillo roto").
            Assert.Equal(2, lineas.Length);
            // 2,5 x 30,333 = 75,83 (redondeado) + 10 x 0,4 = 4,00 -> 79,83 -> "07983"
            Assert.StartsWith("\"B\",\"15\",\"07/03/2026\",\"ORO 18K 2.5g PLATA 10g  anillo roto\",\"07983\"", lineas[0]);
            // Splitting on the quoted separator "," counts the fields; the B line must have 17.
            Assert.Equal(17, lineas[0].Split(new[] { "\",\"" }, StringSplitOptions.None).Length);
            // In the T line the surname comes before the first name and its accented letters are
            // dropped ("Pérez López" becomes "Prez Lpez"). The street name is upper-cased, and
            // postal code 8001 is left-padded to five digits as "08001".
            Assert.Equal("\"T\",\"15\",\"12345678Z\",\"Prez Lpez Ana\",\"CL\",\"MAYOR\",\"3\",\"\",\"2\",\"B\",\"ES\",\"\",\"28\",\"28079\",\"08001\",\"600000000\",\"a@b.es\"", lineas[1]);
        }

        [Fact]
        public void Exportar_MunicipioSinCodigoModelo600_Falla()
        {
            string archivo = Path.GetTempFileName();
            // When the municipality has no tax-form code, ExportarFicha throws a plain Exception
            // rather than writing an incomplete line.
            Exception ex = Assert.Throws<Exception>(() =>
                new Exportar { Modelo = eModeloExportacion.TxtAgenciaTributaria, NombreArchivo = archivo }.ExportarFicha(new[] { Ficha(null) }));
            // The message names the municipality code 079, so the user can tell which municipality
            // lacks its code.
            Assert.Contains("079", ex.Message);
        }

        /// <summary>
        /// The cases fit the standard control-letter rule. 12345678 mod 23 = 14 selects Z. For an
        /// NIE, X counts as 0 and Y as 1: 1234567 mod 23 = 19 gives L, and 11234567 mod 23 = 10
        /// gives X. A W prefix and a four-character value are rejected.
        /// </summary>
        [Theory]
        [InlineData("12345678Z", true)]
        [InlineData("12345678A", false)]
        [InlineData("X1234567L", true)]
        [InlineData("Y1234567X", true)]
        [InlineData("W1234567L", false)]
        [InlineData("1234", false)]
        public void DataCliente_ValidaNIFyNIE(string nif, bool valido)
        {
            Assert.Equal(valido, new DataCliente().valida_NIFCIFNIE(nif));
        }

        [Fact]
        public void DataCliente_ValidaPasaporte()
        {
            DataCliente cliente = new DataCliente();
            // Three letters plus six digits are accepted; two letters plus seven digits and the
            // empty string are rejected.
            Assert.True(cliente.ValidarNumeroPasaporte("ABC123456"));
            Assert.False(cliente.ValidarNumeroPasaporte("AB1234567"));
            Assert.False(cliente.ValidarNumeroPasaporte(""));
        }

        [Fact]
        public void DataGeneral_DesencriptaAmbasFormas()
        {
            // forma XOR: codigos separados por ';'
            Assert.Equal("secreto", DataGeneral.Instance().Desencript("43;42;49;45;46;49;54"));
            // forma cifrada: lo que escribe Encript se lee de vuelta
            string cifrado = DataGeneral.Instance().Encript("clave=Ñ;1");
            // The plain text holds '=' and ';', which also act as separators in the .ini lines and
            // in the XOR form, and a non-ASCII letter. It must still be changed by Encript and
            // come back intact.
            Assert.NotEqual("clave=Ñ;1", cifrado);
            Assert.Equal("clave=Ñ;1", DataGeneral.Instance().Desencript(cifrado));
        }

        [Fact]
        public void DataExcel_ExportaSpreadsheetML()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add();
            t.Columns.Add("Lote", typeof(int));
            t.Columns.Add("Nombre", typeof(string));
            t.Columns.Add("Importe", typeof(decimal));
            t.Rows.Add(7, "Ana & Luis", 12.5m);
            string archivo = Path.GetTempFileName();

            // The header row is written as a String cell. LoadXml fails unless the file is
            // well-formed XML. The int and decimal columns become Number cells, the decimal is
            // written with a point (12.5), and the ampersand is escaped.
            new DataExcel { Encabezado = new[] { "LIBRO DE REGISTROS" } }.Exportar(ds, archivo);
            string xml = File.ReadAllText(archivo);

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            Assert.Contains("<Data ss:Type=\"String\">LIBRO DE REGISTROS</Data>", xml);
            Assert.Contains("<Data ss:Type=\"Number\">7</Data>", xml);
            Assert.Contains("<Data ss:Type=\"String\">Ana &amp; Luis</Data>", xml);
            Assert.Contains("<Data ss:Type=\"Number\">12.5</Data>", xml);
        }

        [Fact]
        public void Configuracion_CargarIni_LeeClavesYContrasena()
        {
            string ini = Path.GetTempFileName();
            // The line "sin valor" has no '=' and must not stop the load. The password is stored
            // encrypted and must come back decrypted as "p=1".
            File.WriteAllLines(ini, new[] {
                "Servidor=otro", "BaseDatos=Pruebas", "Usuario=cj", "Password=" + DataGeneral.Instance().Encript("p=1"),
                "Empresa=3", "FotoSize=640x480", "Contabilidad=1", "VisorTicketsVista=0", "sin valor" });
            Configuracion cfg = Configuracion.Instance();
            cfg.CargarIni(ini);

            Assert.Equal("otro", cfg.Servidor);
            Assert.Equal("Pruebas", cfg.BaseDatos);
            Assert.Equal("cj", cfg.Usuario);
            Assert.Equal("p=1", cfg.Password);
            Assert.Equal(3, cfg.Cod_Empresa);
            // FotoSize is written as width x height, so "640x480" gives a height of 480.
            Assert.Equal(480, cfg.Foto_Height);
            Assert.True(cfg.ContabilidadActiva);
            Assert.Equal(0, cfg.VisorTickets_Vista);
            // No key for deposit operations is given, so that option stays false.
            Assert.False(cfg.ActivarOpDepositos);
        }

        [Fact]
        public void Estados_GuardaYRecupera()
        {
            Estados estados = new Estados();
            estados.setEstado("visor.columnas", "1,2,3");
            estados.SalvarEstados();
            // The value is read through fresh Estados instances, so it must come from what
            // SalvarEstados stored. A key never set returns an empty string rather than null.
            Assert.Equal("1,2,3", new Estados().getEstado("visor.columnas"));
            Assert.Equal("", new Estados().getEstado("no.existe"));
        }
    }
}
