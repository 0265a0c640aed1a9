using System;
using System.Data.SqlClient;
using System.IO;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Las pruebas con base de datos van en una sola coleccion (una tras otra) contra el sustituto de
       SQL Server que arranca scripts/pruebas.sh, en la base CompraJoyasPruebas creada desde el esquema. */
    [CollectionDefinition("BaseDatos")]
    public class ColeccionBaseDatos : ICollectionFixture<BaseDatos> { }

    /// <summary>
    /// Shared by every test in the "BaseDatos" collection, so its constructor runs once and opens
    /// the session on store 1.
    /// </summary>
    public class BaseDatos : IDisposable
    {
        /// <summary>
        /// The ini is written next to the test binaries, the same folder PRTicket.XML is read from.
        /// </summary>
        public static readonly string Carpeta = AppDomain.CurrentDomain.BaseDirectory;

        public BaseDatos()
        {
            UsarAlmacen(1);
        }

        /* la configuracion de un .ini de pruebas, como la carga el programa */
        public static void UsarAlmacen(int almacen)
        {
            string ini = Path.Combine(Carpeta, "pruebas.ini");
            // CJ_BASEDATOS, when set, replaces the database name. The password is stored through
            // Encript because CargarIni reads it back decrypted.
            File.WriteAllLines(ini, new[] { "Servidor=localhost", "BaseDatos=" + (Environment.GetEnvironmentVariable("CJ_BASEDATOS") ?? "CompraJoyasPruebas"), "Usuario=sa",
                "Password=" + DataGeneral.Instance().Encript("admin"), "Empresa=" + almacen, "AlmacenEstadisticas=" + almacen, "Contabilidad=1" });
            Configuracion.Instance().CargarIni(ini);
            // User 0 is the one that sees every store in getPrmEmpresas, which the tests expect
            // unless they set another user and put 0 back.
            Configuracion.Instance().IdSystemUser = 0;
            // Runs after the ini is loaded, so the lot state is taken again for the store just
            // written.
            DataControlLote.Instance().CambioEmpresa();
        }

        public static object Valor(string sql)
        {
            // Also used for INSERT, UPDATE and DELETE, where the scalar result is null and
            // ignored.
            return new SqlCommand(sql, Configuracion.Instance().Conexion).ExecuteScalar();
        }

        public void Dispose()
        {
            Configuracion.Instance().Conexion.Close();
            // Clears pooled connections too, so no session stays open against the test server
            // after the collection ends.
            SqlConnection.ClearAllPools();
        }
    }
}
