/*
 * Tests drive the office program's installation, login, parameters, materials and blocked-client
 * forms through their real Windows Forms and check the results against the database, the ini file
 * and the message box texts collected in Ventanas.Mensajes. Modal forms go through Dialogo and
 * non-modal ones through ConFormulario; both run the test's actions on the UI thread through
 * Ventanas. Most tests note Ventanas.Mensajes.Count before acting and then check only the messages
 * added after that index. Tests that change shared rows or configuration put them back in finally
 * blocks, and the "BaseDatos" collection keeps xUnit from running these tests in parallel with
 * others in that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CompraJoyas;
using Security;
using Xunit;

namespace CompraJoyas.Tests
{
    /* Instalacion, acceso y configuracion del programa de oficina por sus formularios */
    [Collection("BaseDatos")]
    public class AccesoYConfiguracionTests
    {
        /// <summary>
        /// The installation test writes this file and then deletes it; the other installation test
        /// deletes it first so that its final File.Exists check proves nothing was written.
        /// </summary>
        static string Ini { get { return Path.Combine(BaseDatos.Carpeta, "tisajoyas.ini"); } }

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts after
        /// BaseDatos.UsarAlmacen(1).
        /// </summary>
        public AccesoYConfiguracionTests()
        {
            BaseDatos.UsarAlmacen(1);
        }

        /* abre el dialogo como el programa (ShowDialog) y lo maneja fuera del temporizador de Ventanas, que asi
           sigue contestando los MessageBox; si la accion lo deja abierto, se cierra */
        static DialogResult Dialogo<T>(Func<T> crear, Action<T> accion) where T : Form
        {
            // The action runs inside BeginInvoke on the form's message loop, where an exception
            // would not reach the test, so it is caught here and rethrown once ShowDialog has
            // returned.
            Exception error = null;
            // BeginInvoke delays the action until the modal loop is running. The finally block
            // closes the form if the action left DialogResult at None, so ShowDialog always
            // returns and the test cannot hang.
            Ventanas.AlAbrir<T>(f => f.BeginInvoke((MethodInvoker)delegate
            {
                try { accion(f); }
                catch (Exception ex) { error = ex; }
                finally { if (f.DialogResult == DialogResult.None) f.Close(); }
            }));
            // The using block disposes the form as soon as ShowDialog returns its result.
            DialogResult resultado = Ventanas.EnUI(() => { using (T f = crear()) return f.ShowDialog(); });
            // The rethrown exception keeps the original message and wraps the original exception
            // as InnerException.
            if (error != null)
                throw new Exception(error.Message, error);
            return resultado;
        }

        /* un formulario no modal (hijo MDI en el programa): se abre, se maneja y se cierra */
        static void ConFormulario<T>(Action<T> accion) where T : Form, new()
        {
            // f is declared outside the try so that the finally block can close the form even when
            // the action throws. It is skipped if the form already disposed itself, for example
            // after a successful Aceptar.
            T f = null;
            // The action runs only after Show and Ventanas.Procesar, and all of it runs inside a
            // single EnUI call.
            try { Ventanas.EnUI(() => { f = new T(); f.Show(); Ventanas.Procesar(); accion(f); }); }
            finally { Ventanas.EnUI(() => { if (f != null && !f.IsDisposed) f.Close(); }); }
        }

        /* pares nombre, valor de cajas de texto */
        static void Escribir(Form f, params string[] pares)
        {
            // Arguments alternate between control name and text, e.g. ("txtServidor", "localhost",
            // "txtUsuario", "sa") fills two boxes. An odd count throws at pares[i + 1].
            for (int i = 0; i < pares.Length; i += 2)
                Ventanas.Control<TextBox>(f, pares[i]).Text = pares[i + 1];
        }

        static string Texto(Form f, string nombre) { return Ventanas.Control<TextBox>(f, nombre).Text; }
        static bool Activo(Form f, string nombre) { return Ventanas.Control<Control>(f, nombre).Enabled; }
        static string[] MensajesDesde(int n) { return Ventanas.Mensajes.Skip(n).ToArray(); }
        /// <summary>
        /// Convert.ToString turns null and DBNull into "", so a query that finds no row reads as an
        /// empty string (relied on at the material checks).
        /// </summary>
        static string Valor(string sql) { return Convert.ToString(BaseDatos.Valor(sql)); }

        [Fact]
        public void Instalacion_EscribeElIniQueLeeElPrograma()
        {
            // The current database name is reused so that the ini written by the form points at
            // the same test database.
            string baseDatos = Configuracion.Instance().BaseDatos;
            try
            {
                Assert.Equal(DialogResult.OK, Dialogo(() => new frmInstalacion(), f =>
                {
                    Escribir(f, "txtServidor", "localhost", "txtBaseDatos", baseDatos, "txtUsuario", "sa", "txtPassword", "admin");
                    Ventanas.Control<NumericUpDown>(f, "nudEmpresa").Value = 2;
                    Ventanas.Pulsar(f, "btnAceptar");
                }));

                // The ini must not contain the password as plain "Password=admin".
                Assert.DoesNotContain("Password=admin", File.ReadAllLines(Ini));
                // Reloading the ini must give back all five values, including the password "admin"
                // and company 2.
                Configuracion.Instance().CargarIni(Ini);
                Configuracion c = Configuracion.Instance();
                Assert.Equal(new object[] { "localhost", baseDatos, "sa", "admin", 2 }, new object[] { c.Servidor, c.BaseDatos, c.Usuario, c.Password, c.Cod_Empresa });
            }
            finally
            {
                // CargarIni changed the shared Configuracion to company 2, so the ini is removed
                // and UsarAlmacen(1) runs again for the tests that follow.
                File.Delete(Ini);
                BaseDatos.UsarAlmacen(1);
            }
        }

        [Fact]
        public void Instalacion_ProbarConexionYCancelarOFaltarDatosNoEscribenNada()
        {
            File.Delete(Ini);
            int n = Ventanas.Mensajes.Count;
            bool abiertoSinDatos = false;
            // Sequence: a test with valid data succeeds, a test against port 1 fails, Aceptar with
            // an empty server is refused, and Cancel closes the form.
            DialogResult r = Dialogo(() => new frmInstalacion(), f =>
            {
                Escribir(f, "txtServidor", "localhost", "txtBaseDatos", Configuracion.Instance().BaseDatos, "txtUsuario", "sa", "txtPassword", "admin");
                Ventanas.Pulsar(f, "btnProbar");
                Escribir(f, "txtServidor", "127.0.0.1,1;Connect Timeout=1"); // un puerto sin servidor, sin esperar 15 s
                Ventanas.Pulsar(f, "btnProbar");
                Escribir(f, "txtServidor", "");
                Ventanas.Pulsar(f, "btnAceptar");
                // Visible is read before Cancel is pressed, which proves that the refused Aceptar
                // left the dialog open.
                abiertoSinDatos = f.Visible;
                Ventanas.Pulsar(f, "btnCancelar");
            });

            Assert.Equal(DialogResult.Cancel, r);
            Assert.True(abiertoSinDatos);
            Assert.False(File.Exists(Ini));
            string[] mensajes = MensajesDesde(n);
            // Exactly three messages are expected, in the same order as the three presses above.
            Assert.Equal(3, mensajes.Length);
            Assert.Contains("Conexión establecida", mensajes[0]);
            Assert.StartsWith("Error: No es posible conectar", mensajes[1]);
            Assert.Contains("Indique el servidor", mensajes[2]);
        }

        [Fact]
        public void Login_ContrasenaMalaSeRechazaYOtroIntentoEntra()
        {
            int n = Ventanas.Mensajes.Count;
            string tras = null;
            int usuarioTrasFallo = -1;
            // The first Aceptar uses a wrong password, and the second Aceptar in the same dialog
            // uses the right one.
            Assert.Equal(DialogResult.OK, Dialogo(() => new frmLogin(), f =>
            {
                Escribir(f, "txtUsuario", "admin", "txtPassword", "mala");
                Ventanas.Pulsar(f, "btnAceptar");
                tras = Texto(f, "txtPassword");
                usuarioTrasFallo = Configuracion.Instance().IdSystemUser;
                Escribir(f, "txtPassword", "admin");
                Ventanas.Pulsar(f, "btnAceptar");
            }));

            Assert.Equal("", tras);
            // After the failed attempt the password box is emptied and IdSystemUser is still 0.
            Assert.Equal(0, usuarioTrasFallo);
            // Assert.Single requires that only the failed attempt raised a message.
            Assert.Contains("incorrectos", Assert.Single(MensajesDesde(n)));
            Assert.Equal(1, Configuracion.Instance().IdSystemUser);
            Assert.Equal(2, Configuracion.Instance().UserDefaultPermission);
        }

        [Fact]
        public void Permisos_GanaElValorMasAltoDeSusGruposEnLasTiendasDeSuMascara()
        {
            // Ticks makes the login name unique, and the new user's id is then read back as
            // MAX(Id).
            BaseDatos.Valor("INSERT INTO Usuarios (Usuario, Nombre, Password) VALUES ('permA" + DateTime.Now.Ticks + "', 'Permisos', 'x')");
            int usuario = int.Parse(Valor("SELECT MAX(Id) FROM Usuarios"));
            // Each user gets its own pair of group ids, e.g. user 7 gets groups 114 and 115 and
            // user 8 gets 116 and 117, so reruns never collide.
            int grupo = 100 + usuario * 2;
            for (int g = grupo; g <= grupo + 1; g++)
            {
                BaseDatos.Valor("INSERT INTO Grupos (idGrupo, Nombre) VALUES (" + g + ", 'Pruebas')");
                BaseDatos.Valor("INSERT INTO GruposUsuarios (IdUsuario, idGrupo) VALUES (" + usuario + ", " + g + ")");
            }
            // Materiales (22): deshabilitado en las dos tiendas por un grupo, habilitado solo en la 2 por el otro; Parametros (23): solo en la 1
            foreach (string fila in new[] { grupo + ", 22, 1, 6", (grupo + 1) + ", 22, 2, 4", grupo + ", 23, 2, 2" })
                BaseDatos.Valor("INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm) VALUES (" + fila + ")");

            var tienda1 = new AdminSeg().getPermissionsByUser(usuario, 1);
            var tienda2 = new AdminSeg().getPermissionsByUser(usuario, 2);

            // The expected values fit AccAlm read as a mask where store 1 is 2 and store 2 is 4.
            // In store 1 only mask 6 applies to permission 22, giving 1. In store 2 both rows
            // apply and the higher value, 2, wins.
            Assert.Equal(new[] { 1, 2 }, new[] { tienda1[22].Valor, tienda1[23].Valor });
            Assert.Equal(new[] { 2, 0 }, new[] { tienda2[22].Valor, tienda2[23].Valor });
            // Permission 23 still has an entry with Valor 0 in store 2, but 24 is granted by no
            // group and has no key at all.
            Assert.False(tienda1.ContainsKey(24));
        }

        [Fact]
        public void Parametros_SeEditanYGuardan()
        {
            // A snapshot is taken before editing so that finally can write the original parameters
            // back with Salvar.
            DataParametros antes = new DataParametros();
            antes.Cargar(1);
            string nif = null;
            bool cerrado = false;
            try
            {
                ConFormulario<frmParametros>(f =>
                {
                    nif = Texto(f, "txtNIF");
                    Escribir(f, "txtTelefono", "915550101", "txtDireccion", "C/ Prueba, 7", "txtNoRegInicial", "7");
                    Ventanas.Pulsar(f, "btnAceptar");
                    // A valid Aceptar is expected to dispose the form.
                    cerrado = f.IsDisposed;
                });

                Assert.Equal(antes.NIF, nif);
                Assert.True(cerrado);
                // A single concatenated value checks the three edited fields and also confirms
                // that Nombre_Emp was left unchanged.
                string sql = "SELECT Telefono + '|' + Direccion + '|' + CONVERT(VARCHAR, NoRegInicial) + '|' + Nombre_Emp FROM Parametros WHERE Cod_Empresa=1";
                Assert.Equal("915550101|C/ Prueba, 7|7|" + antes.NombreEmpresa, Valor(sql));
            }
            finally
            {
                antes.Salvar();
            }
        }

        [Fact]
        public void Parametros_SinBaseDeDatosAvisaYSeCierraSinDejarGuardar()
        {
            System.Reflection.BindingFlags estatico = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // The current connection is kept so that finally can put it back in the private static
            // field.
            object conexion = Configuracion.Instance().Conexion;
            int n = Ventanas.Mensajes.Count;
            bool cerrado = false;
            try
            {
                // un servidor que no contesta
                typeof(Configuracion).GetField("mConexion", estatico).SetValue(null, new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1,1;Connect Timeout=2"));
                // lastConnection is set to the current ticks together with mConexion; finally
                // restores only mConexion.
                typeof(Configuracion).GetField("lastConnection", estatico).SetValue(null, DateTime.Now.Ticks);
                // With no reachable server, the form is expected to close or hide itself while it
                // opens.
                ConFormulario<frmParametros>(f => cerrado = f.IsDisposed || !f.Visible);
            }
            finally
            {
                typeof(Configuracion).GetField("mConexion", estatico).SetValue(null, conexion);
            }
            // Exactly one message, starting with "Error: ", must have been shown.
            Assert.StartsWith("Error: ", MensajesDesde(n).Single());
            Assert.True(cerrado);
        }

        [Fact]
        public void Parametros_NIFVacioYNumeroNoValidoSeRechazan()
        {
            string nif = Valor("SELECT NIF FROM Parametros WHERE Cod_Empresa=1");
            int n = Ventanas.Mensajes.Count;
            bool abierto = false;
            // A blank NIF is refused first, then a lote value that is not a number; the form must
            // stay open and the stored NIF must not change.
            ConFormulario<frmParametros>(f =>
            {
                Escribir(f, "txtNIF", " ");
                Ventanas.Pulsar(f, "btnAceptar");
                Escribir(f, "txtNIF", "B00000000", "txtNoLoteInicial", "uno");
                Ventanas.Pulsar(f, "btnAceptar");
                abierto = f.Visible;
            });

            Assert.True(abierto);
            string[] mensajes = MensajesDesde(n);
            Assert.Equal(2, mensajes.Length);
            Assert.Contains("Indique el NIF", mensajes[0]);
            Assert.Contains("Nº lote inicial", mensajes[1]);
            Assert.Equal(nif, Valor("SELECT NIF FROM Parametros WHERE Cod_Empresa=1"));
        }

        static string Material(string campo, string descripcion)
        {
            // The description is pasted into the SQL text, and an empty result means no such
            // material.
            return Valor("SELECT " + campo + " FROM TiposMaterial WHERE Descripcion='" + descripcion + "'");
        }

        [Fact]
        public void Materiales_SeAnadenEditanOrdenanYBorran()
        {
            int total = new DataMateriales().Materiales.Count;
            // The row that was last at the start is tracked by its Codigo. With total 5, its Orden
            // goes from 5 to 6 when the new row is moved above it, and back to 5 after the delete.
            string ultimo = "SELECT Orden FROM TiposMaterial WHERE Codigo=" + Valor("SELECT Codigo FROM TiposMaterial WHERE Orden=" + total);
            string subido = null;
            try
            {
                ConFormulario<frmTipoMaterial>(f =>
                {
                    DataGridView grid = Ventanas.Control<DataGridView>(f, "dgvMateriales");
                    Ventanas.Pulsar(f, "btnNuevo");
                    // The new row is added at zero-based index total, after the existing ones.
                    DataGridViewRow fila = grid.Rows[total];
                    fila.Cells["Descripcion"].Value = "PLATINO A";
                    fila.Cells["AccesoRapido"].Value = "pa";
                    fila.Cells["Precio"].Value = "25,5";
                    fila.Cells["Articulo"].Value = "1077";
                    // Moving the row up one place leaves it current at index total - 1.
                    Ventanas.Pulsar(f, "btnSubir");
                    subido = Convert.ToString(grid.CurrentRow.Cells["Descripcion"].Value) + grid.CurrentRow.Index;
                    Ventanas.Pulsar(f, "btnGuardar");
                    // "pa" is stored upper-cased, and the price comes back with four decimals.
                    Assert.Equal(total + "|" + (total + 1) + "|PA|25,5000|1077", Material("Orden", "PLATINO A") + "|" + Valor(ultimo) + "|"
                        + Material("AccesoRapido", "PLATINO A") + "|" + Material("Precio", "PLATINO A") + "|" + Material("Tisa_CodArticulo", "PLATINO A"));

                    // editar el guardado (recargado en la misma fila)
                    grid.Rows[total - 1].Cells["Precio"].Value = "26";
                    grid.Rows[total - 1].Cells["Articulo"].Value = "1078";
                    Ventanas.Pulsar(f, "btnGuardar");
                    Assert.Equal("26,0000|1078", Material("Precio", "PLATINO A") + "|" + Material("Tisa_CodArticulo", "PLATINO A"));

                    // The row is selected first because Eliminar acts on the current row.
                    grid.CurrentCell = grid.Rows[total - 1].Cells["Descripcion"];
                    Ventanas.Pulsar(f, "btnEliminar");
                    Ventanas.Pulsar(f, "btnGuardar");
                });

                Assert.Equal("PLATINO A" + (total - 1), subido);
                Assert.Equal("", Material("Codigo", "PLATINO A"));
                Assert.Equal(total.ToString(), Valor(ultimo));
            }
            finally
            {
                // If a failure left PLATINO A behind, it is removed, Orden is renumbered from 1 to
                // n and the list is saved.
                DataMateriales resto = new DataMateriales();
                if (resto.Materiales.RemoveAll(m => m.Descripcion == "PLATINO A") > 0)
                {
                    for (int i = 0; i < resto.Materiales.Count; i++)
                        resto.Materiales[i].Orden = i + 1;
                    resto.Salvar();
                }
            }
        }

        [Fact]
        public void Materiales_NoSeBorraUnoUsadoEnFichaNiSeGuardaUnoSinDescripcion()
        {
            // After this ficha is saved, the material with Codigo 1, shown as ORO 18K, is expected
            // to be refused for deletion.
            new DataCompras().Guardar(DatosTests.NuevaFicha("12345678Z", 1m, 38.5m), false);
            int total = new DataMateriales().Materiales.Count;
            int n = Ventanas.Mensajes.Count, filas = 0;
            ConFormulario<frmTipoMaterial>(f =>
            {
                DataGridView grid = Ventanas.Control<DataGridView>(f, "dgvMateriales");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["Codigo"].Value) == 1).Cells["Descripcion"];
                Ventanas.Pulsar(f, "btnEliminar");
                // The row count taken right after Eliminar must still equal total.
                filas = grid.Rows.Count;
                Ventanas.Pulsar(f, "btnNuevo");
                Ventanas.Pulsar(f, "btnGuardar");
            });

            Assert.Equal(total, filas);
            string[] mensajes = MensajesDesde(n);
            Assert.Equal(2, mensajes.Length);
            Assert.Contains("No se puede eliminar el material \"ORO 18K\"", mensajes[0]);
            // The empty new row is reported by its 1-based number, total + 1.
            Assert.Contains("Indique la descripción del material de la fila " + (total + 1), mensajes[1]);
            Assert.Equal(total, new DataMateriales().Materiales.Count);
        }

        [Fact]
        public void ClienteBloqueado_SeBloqueaConMotivoYSeDesbloquea()
        {
            // The number always has eight digits, from 10000000 to 99999999. Its letter is the
            // table entry at number % 23, e.g. 12345678 % 23 = 14 gives "Z".
            int numero = (int)(DateTime.Now.Ticks % 90000000) + 10000000;
            string nif = numero + "TRWAGMYFPDXBNJZSQVHLCKE".Substring(numero % 23, 1);
            string cliente = "SELECT Nombre + '|' + CONVERT(VARCHAR, Bloqueado) + '|' + Motivo FROM Clientes WHERE DNI='" + nif + "'";
            string estado = null;
            Assert.Equal(DialogResult.OK, Dialogo(() => new frmClientesBloqueados(), f =>
            {
                // The lower-case NIF is not registered yet, so this search reports it as new, and
                // Guardar then creates it as blocked.
                Escribir(f, "txtNIF", nif.ToLower());
                Ventanas.Pulsar(f, "btnBuscar");
                estado = Ventanas.Control<Label>(f, "lblEstado").Text;
                Escribir(f, "txtNombre", "Rosa", "txtApellidos", "Martín", "txtMotivo", "Objetos denunciados");
                Ventanas.Control<CheckBox>(f, "chkBloqueado").Checked = true;
                Ventanas.Pulsar(f, "btnGuardar");
            }));

            Assert.Contains("no registrado", estado);
            Assert.Equal("Rosa|1|Objetos denunciados", Valor(cliente));

            string leido = null;
            Assert.Equal(DialogResult.OK, Dialogo(() => new frmClientesBloqueados(), f =>
            {
                Escribir(f, "txtNIF", nif);
                Ventanas.Pulsar(f, "btnBuscar");
                CheckBox bloqueado = Ventanas.Control<CheckBox>(f, "chkBloqueado");
                // The second dialog must read back the blocked state and the reason before
                // unblocking.
                leido = bloqueado.Checked + "|" + Texto(f, "txtMotivo");
                bloqueado.Checked = false;
                Ventanas.Pulsar(f, "btnGuardar");
            }));

            Assert.Equal("True|Objetos denunciados", leido);
            Assert.Equal("Rosa|0|Objetos denunciados", Valor(cliente));
            // For this NIF, which was only entered through this form, getClienteFromFicha must
            // return null.
            Assert.Null(new DataCliente().getClienteFromFicha(nif));
        }

        [Fact]
        public void ClienteBloqueado_NIFNoValidoSeRechazaYPasaporteSeAdmite()
        {
            int n = Ventanas.Mensajes.Count;
            // The flags start at the opposite of their expected values, so an action that never
            // reaches them makes the test fail.
            bool conNifMalo = true, conPasaporte = false, trasCambiarNif = true;
            Dialogo(() => new frmClientesBloqueados(), f =>
            {
                Ventanas.Pulsar(f, "btnBuscar");
                Escribir(f, "txtNIF", "12345678A");
                Ventanas.Pulsar(f, "btnBuscar");
                // 12345678A carries the wrong letter (12345678 needs Z), so Guardar stays
                // disabled.
                conNifMalo = Activo(f, "btnGuardar");
                Escribir(f, "txtNIF", "abc123456");
                Ventanas.Pulsar(f, "btnBuscar");
                conPasaporte = Activo(f, "btnGuardar");
                Escribir(f, "txtNIF", "ABC123457");
                // Changing the text after a good search disables Guardar again without a new
                // search and without a message.
                trasCambiarNif = Activo(f, "btnGuardar");
            });

            Assert.False(conNifMalo);
            Assert.True(conPasaporte);
            Assert.False(trasCambiarNif);
            string[] mensajes = MensajesDesde(n);
            // Only the empty search and the bad NIF raise messages; the passport value is accepted
            // silently.
            Assert.Equal(2, mensajes.Length);
            Assert.Contains("Indique el NIF", mensajes[0]);
            Assert.Contains("\"12345678A\" no es válido", mensajes[1]);
        }
    }
}
