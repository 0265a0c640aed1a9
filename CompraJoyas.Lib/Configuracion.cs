/*
 * Loads application settings from key=value ini files next to the executable into static fields,
 * and hands out one shared SQL Server connection built from them. All fields are static, so every
 * holder of the object returned by Instance() sees the same values, and each CargarIni call
 * overwrites them. Settings must be loaded with CargarIni before Conexion is first read, because
 * the connection string is built from the loaded server, database, user and password. Conexion
 * re-checks the shared connection with a test query when more than five seconds have passed since
 * its last use, and rebuilds it if that query fails.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace CompraJoyas
{
    public class Configuracion 
    {
        /// <summary>
        /// One connection shared by the whole process. It is created lazily by the Conexion getter
        /// and dropped and rebuilt there when a health check fails.
        /// </summary>
        private static SqlConnection mConexion = null;
        /// <summary>
        /// Cached single object returned by Instance(); the settings themselves live in the static
        /// fields, not in this object.
        /// </summary>
        private static Configuracion instance = null;

        private static string servidor;
        private static string usuario;
        private static string odbc;
        private static string password;
        private static string baseDatos;
        private static int cod_Empresa;
        private static int foto_Width;
        private static int foto_Height;
        private static bool contabilidadActiva;
        private static bool remoteImages;
        private static bool cambiarAlmacen;
        private static int idSystemUser;
        private static int userDefaultPermission;
        private static bool habilitarticket;
        private static bool permitirFichaSinTicket;
        private static string modeloimpresionficha;
        private static string modeloimpresionResumenCompra;
        private static bool autochangeperiod;
        private static int almacenDefault;
        private static string ctaTicket_Debe;
        private static string ctaTicket_Haber;
        private static string appPath;
        private static string tisaModaPath;
        private static bool crearDiarioCaja;
        private static int usuarioDiario;
        private static int almacenestadisticas;
        private static int intervaloBloqueo;

        private static bool activarOpDepositos;
        private static int foto_ExportHeight;
        private static int foto_ExportWidth;
        private static DateTime fechaActivacionDepositos;
        /// <summary>
        /// -1 means no value has been set yet. CargarIni(string) resets it to -1, and it is then
        /// derived from the company code unless the file gives visorticketsvista.
        /// </summary>
        private static int visorTickets_Vista;
        private static bool activarFotosSinNIF;

        private static string passwordZip;

        /// <summary>
        /// DateTime ticks of the last Conexion read. It starts at 0, so the first read always runs
        /// the test query.
        /// </summary>
        private static long lastConnection;

        
        private Configuracion()
        {
            // Ini files are searched for in this directory, the folder of the entry executable.
            appPath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        }
        /// <summary>
        /// Creates the object on first call and returns the same one afterwards; the constructor
        /// runs once, setting appPath.
        /// </summary>
        public static Configuracion Instance()
        {
            if (instance == null)
            {
                instance = new Configuracion();
            }
            return instance;

        }

        public int IdSystemUser
        {
            get { return idSystemUser; }
            set { idSystemUser = value; }
        }
        public int UserDefaultPermission
        {
            get
            {
                return userDefaultPermission;
            }
            set { userDefaultPermission = value; }
        }

        #region Propiedades
        public string Servidor
        {
            get { return servidor; }
        }

        public string ODBC
        {
            get { return odbc; }
        }

        public string Usuario
        {
            get { return usuario; }
        }

        public string Password
        {
            get { return password; }
        }

        public string PasswordZip
        {
            get { return passwordZip; }
        }

        public string BaseDatos
        {
            get { return baseDatos; }
        }

        public int Cod_Empresa
        {
            get { return cod_Empresa; }
            set { cod_Empresa = value; }
        }

        public int Foto_Width
        {
            get { return foto_Width; }
        }

        public int Foto_Height
        {
            get { return foto_Height; }
        }

        public bool ContabilidadActiva
        {
            get { return contabilidadActiva; }
        }

        public bool RemoteImages
        {
            get { return remoteImages; }
        }
        public bool CambiarAlmacen
        {
            get { return cambiarAlmacen; }
        }
        public bool Habilitarticket
        {
            get { return habilitarticket; }
            set { habilitarticket = value; }
        }
        public bool PermitirFichaSinTicket
        {
            get { return permitirFichaSinTicket; }
            set { permitirFichaSinTicket = value; }
        }
        public string Modeloimpresionficha
        {
            get { return modeloimpresionficha; }
            set { modeloimpresionficha = value; }
        }
        public string ModeloimpresionResumenCompra
        {
            get { return modeloimpresionResumenCompra; }
            set { modeloimpresionResumenCompra = value; }
        }
        public bool AutoChangePeriod
        {
            get { return autochangeperiod; }
            set { autochangeperiod = value; }
        }
        public int AlmacenDefault
        {
            get
            {
                return almacenDefault;
            }
        }
        public string CtaTicket_Debe
        {
            get { return ctaTicket_Debe; }
            set { ctaTicket_Debe = value; }
        }
        public string CtaTicket_Haber
        {
            get { return ctaTicket_Haber; }
            set { ctaTicket_Haber = value; }
        }
        public string TisaModaPath
        {
            get { return tisaModaPath; }
            set { tisaModaPath = value; }
        }
        public bool CrearDiarioCaja
        {
            get { return crearDiarioCaja; }
            set { crearDiarioCaja = value; }
        }
        public int UsuarioDiario
        {
            get { return usuarioDiario; }
            set { usuarioDiario = value; }
        }
        public int AlmacenEstadisticas
        {
            get { return almacenestadisticas; }
            set { almacenestadisticas = value; }
        }
        public int IntervaloBloqueo
        {
            get { return intervaloBloqueo; }
            set { intervaloBloqueo = value; }
        }
        public String ResumenComprasFileMailFormat { get; set; }
        public String ResumenComprasCopiaFileMailFormat { get; set; }
	    public bool ActivarOpDepositos
	    {
		    get { return activarOpDepositos;}
		    set { activarOpDepositos = value;}
	    }
        public int Foto_ExportHeight
	    {
		    get { return foto_ExportHeight;}
		    set { foto_ExportHeight = value;}
	    }
        public int Foto_ExportWidth
	    {
		    get { return foto_ExportWidth;}
		    set { foto_ExportWidth = value;}
	    }
        public DateTime FechaActivacionDepositos
	    {
            get { return fechaActivacionDepositos; }
            set { fechaActivacionDepositos = value; }
	    }
        public int VisorTickets_Vista
	    {
		    get { return visorTickets_Vista;}
		    set { visorTickets_Vista = value;}
	    }
        public bool ActivarFotosSinNIF
        {
            get { return activarFotosSinNIF; }
            set { activarFotosSinNIF = value; }
        }
        public int UploadImageSleep { get; set; }

        #endregion


        public SqlConnection Conexion
        {
            get
            {
                // Loops until the shared connection passes the check or is freshly rebuilt. An
                // exception from Open is not caught and reaches the caller.
                bool intentar = true;
                while (intentar)
                {
                    intentar = false;
                    if (mConexion == null)
                        mConexion = new SqlConnection(getConnectionString());
                    bool conexionValida = true;
                    // Ticks are 100-nanosecond units, so 50,000,000 ticks equals 5 seconds. Within
                    // that window the connection is assumed good and no query is sent.
                    long diferencia = DateTime.Now.Ticks - lastConnection;
                    TimeSpan ticks = new TimeSpan(diferencia);
                    if (ticks.TotalSeconds > 5)
                        conexionValida = TestCommandExecute();
                    if (conexionValida)
                    {
                        if (mConexion.State == ConnectionState.Closed)
                            mConexion.Open();
                    }
                    else
                    {
                        // Discards the failed connection so the next loop pass builds a new one
                        // from the current settings.
                        mConexion.Close();
                        mConexion = null;
                        intentar = true;
                    }
                    // Updated on every pass, valid or not, so a rebuilt connection skips the test
                    // on the following pass.
                    lastConnection = DateTime.Now.Ticks;
                }

                return mConexion;
            }
            set
            {
                // Replaces the shared connection outright; the next get applies the same
                // time-based check to the new value.
                mConexion = value;
            }

        }

        /// <summary>
        /// Returns true only if a one-row read of the Parametros table runs without throwing. Any
        /// exception, including one from a closed or broken connection, counts as failure.
        /// </summary>
        private bool TestCommandExecute()
        {
            try
            {
                SqlCommand oCommand = mConexion.CreateCommand();
                oCommand.CommandText = "SELECT TOP 1 Cod_Empresa FROM Parametros";
                oCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses SQL Server authentication with the loaded usuario and password.
        /// MultipleActiveResultSets lets several readers stay open at once on the single shared
        /// connection.
        /// </summary>
        private string getConnectionString()
        {
            return "Uid=" + usuario +";Pwd=" + password + ";Persist Security Info=False;Initial Catalog=" +
                 baseDatos + ";Data Source=" + servidor + ";MultipleActiveResultSets=True";
        }
        
        /// <summary>
        /// Loads the tisajoyas*.ini files one after another until one sets an empresa equal to
        /// Cod_Almacen. Example: asking for 2 with files holding empresa 1 and 3 loads both. The
        /// settings of the last file stay in effect, and cod_Empresa is then forced to 2. If no
        /// file exists, nothing is loaded and the fields keep their static defaults.
        /// visorTickets_Vista is then 0 rather than -1, so it is left unchanged.
        /// </summary>
        public void CargarIni(int Cod_Almacen)
        {

            // GetFiles does not guarantee an order, so which file wins when none matches depends
            // on the order it returns.
            string[] files = System.IO.Directory.GetFiles(appPath, "tisajoyas*.ini");

            for (int i = 0; i < files.Length; i++)
            {
                CargarIni(files[i]);
                if (Cod_Empresa == Cod_Almacen)
                    break;
            }
            files = null;
            if (Cod_Empresa != Cod_Almacen)
            {
                cod_Empresa = Cod_Almacen;
                // Company 2 maps to view 0 and any other company to view 1, but only when no file
                // set a view explicitly.
                if (visorTickets_Vista == -1)
                    visorTickets_Vista = cod_Empresa == 2 ? 0 : 1;
            }


        }

        /// <summary>
        /// Resets most settings to defaults and then applies each recognised key found in the file.
        /// Later lines overwrite earlier ones with the same key. almacenDefault,
        /// almacenestadisticas, habilitarticket, permitirFichaSinTicket and
        /// fechaActivacionDepositos are not reset here, so they carry over from earlier loads.
        /// </summary>
        public void CargarIni(string archivoUbicacion)
        {

            usuario = "sa";
            password = "admin";
            baseDatos = "AlrivanJoyas";
            servidor = "localhost";
            odbc = "AlrivanJoyas";
            cod_Empresa = 0;
            foto_Width = 0;
            foto_Height = 0;
            contabilidadActiva = false;
            remoteImages = false;
            cambiarAlmacen = false;
            modeloimpresionficha = "";
            modeloimpresionResumenCompra = "";
            autochangeperiod = false;
            ctaTicket_Debe = "";
            ctaTicket_Haber = "";
            tisaModaPath = "";
            crearDiarioCaja = false;
            usuarioDiario = 0;
            intervaloBloqueo = 10;
            ResumenComprasFileMailFormat = "PDF";
            ResumenComprasCopiaFileMailFormat = "";
            activarOpDepositos = false;
            foto_ExportWidth = 1600;
            foto_ExportHeight = 900;
            activarFotosSinNIF = false;

            passwordZip = "";

            // Sentinel that lets the empresa key, or CargarIni(int), pick a default view only when
            // the file gives no visorticketsvista.
            visorTickets_Vista = -1;
            UploadImageSleep = 0;

            try
            {
                System.IO.StreamReader myFile = System.IO.File.OpenText(archivoUbicacion);
                string linea;
                while (!myFile.EndOfStream)
                {
                    linea = myFile.ReadLine();
                    // Lines without '=' give one part and are ignored. Only the key and the first
                    // value part are trimmed.
                    string[] partes = linea.Split(new char[] { '=' });
                    if (partes.Length > 1)
                    {
                        string valor = partes[1].Trim();
                        // Puts back any '=' inside the value. Example: "password=ab=c" splits into
                        // three parts and gives valor "ab=c".
                        for (int i = 2; i < partes.Length; i++)
                            valor += "=" + partes[i];
                        // Keys are matched case-insensitively after trimming; unknown keys are
                        // skipped silently.
                        switch (partes[0].Trim().ToLower())
                        {
                            case "servidor":
                                servidor = valor;
                                break;
                            case "basedatos":
                                baseDatos = valor;
                                break;
                            case "odbc":
                                odbc = valor;
                                break;
                            case "passwordzip":
                                // Both password keys are stored after passing through
                                // DataGeneral's Desencript, not as written in the file.
                                passwordZip = DataGeneral.Instance().Desencript(valor);
                                break;
                            case "usuario":
                                usuario = valor;
                                break;
                            case "password":
                                password = DataGeneral.Instance().Desencript(valor);
                                break;
                            case "empresa":
                                // A non-numeric value throws FormatException, which leaves the
                                // load part-way done. Settings set before this line remain
                                // applied.
                                cod_Empresa = int.Parse(valor);
                                // These two are only filled while still 0 and are never reset by
                                // this method. So the first empresa loaded in the process fixes
                                // them unless almacenestadisticas is given explicitly.
                                if (almacenestadisticas == 0)
                                    almacenestadisticas = cod_Empresa;
                                if (almacenDefault == 0)
                                    almacenDefault = cod_Empresa;
                                if (visorTickets_Vista == -1)
                                    visorTickets_Vista = cod_Empresa == 2 ? 0 : 1;
                                break;
                            case "tamañofoto":
                            case "fotosize":
                                // Expects width x height with a lowercase x. For example "640x480"
                                // gives 640 and 480, while a value without 'x' throws
                                // IndexOutOfRangeException.
                                string[] fotos = valor.Split(new char[] { 'x' });
                                foto_Width = int.Parse(fotos[0]);
                                foto_Height = int.Parse(fotos[1]);
                                break;
                            case "contabilidad":
                                // Every boolean key in this switch is true only for the exact text
                                // "1"; any other value, such as "true", gives false.
                                contabilidadActiva = valor == "1" ? true : false;
                                break;
                            case "imagenesremotas":
                            case "remoteimages":
                                remoteImages = valor == "1" ? true : false;
                                break;
                            case "permitircambiaralmacen":
                            case "allowchangecompany":
                                cambiarAlmacen = valor == "1" ? true : false;
                                break;
                            case "habilitarticket":
                                habilitarticket = valor == "1" ? true : false;
                                break;
                            case "permitirfichasinticket":
                                permitirFichaSinTicket = valor == "1" ? true : false;
                                break;
                            case "modeloimpresionficha":
                                // Print model names are stored lowercased, while the mail format
                                // keys below are stored uppercased.
                                modeloimpresionficha = valor.ToLower();
                                break;
                            case "modeloimpresionresumencompra":
                                modeloimpresionResumenCompra = valor.ToLower();
                                break;
                            case "autochangeperiod":
                                autochangeperiod = valor == "1" ? true : false;
                                break;
                            case "ctaticket_debe":
                                ctaTicket_Debe = valor;
                                break;
                            case "ctaticket_haber":
                                ctaTicket_Haber = valor;
                                break;
                            case "tisamodapath":
                            case "carpetatisamoda":
                                // Guarantees a trailing backslash so callers can append file
                                // names. For example "C:\fotos" becomes "C:\fotos\", and an empty
                                // value stays empty.
                                if (valor != "" && valor[valor.Length - 1] != '\\')
                                    valor += "\\";
                                tisaModaPath = valor;
                                break;
                            case "creardiariocaja":
                                crearDiarioCaja = valor == "1" ? true : false;
                                break;
                            case "usuariodiario":
                                usuarioDiario = int.Parse(valor);
                                break;
                            case "almacenestadisticas":
                                almacenestadisticas = int.Parse(valor);
                                break;
                            case "intervalobloqueo":
                                intervaloBloqueo = int.Parse(valor);
                                break;
                            case "resumencomprasfilemailformat":
                                ResumenComprasFileMailFormat = valor.ToUpper();
                                break;
                            case "resumencomprascopiafilemailformat":
                                ResumenComprasCopiaFileMailFormat = valor.ToUpper();
                                break;
                            case "activaropdepositos":
                                activarOpDepositos = valor == "1" ? true : false;
                                break;
                            case "fechaactivaciondepositos":
                                // Parsed with the current culture's date format; text that does
                                // not parse throws.
                                fechaActivacionDepositos = DateTime.Parse(valor);
                                break;
                            case "foto":
                                almacenestadisticas = int.Parse(valor);
                                break;
                            case "fotoexportsize":
                                string[] fotos2 = valor.Split(new char[] { 'x' });
                                foto_ExportWidth = int.Parse(fotos2[0]);
                                foto_ExportHeight = int.Parse(fotos2[1]);
                                break;
                            case "visorticketsvista":
                                visorTickets_Vista = int.Parse(valor);
                                break;
                            case "activarfotossinnif":
                            case "activarfotossindni":
                                activarFotosSinNIF = valor == "1" ? true : false;
                                break;
                            case "uploadimagesleep":
                                UploadImageSleep = int.Parse(valor);
                                break;
                        }
                    }
                }
                // Reached only when every line parsed. An exception skips this Close, leaves the
                // reader open and is rethrown to the caller.
                myFile.Close();
                myFile = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void CargarIni(string archivoUbicacion,bool AlmacenDefecto)
        {
        }
        /// <summary>
        /// Opens and closes a separate connection with the given credentials, without touching the
        /// shared one or the loaded settings. Success means no exception; any connection failure
        /// surfaces as a thrown SqlException.
        /// </summary>
        public void TestConexion(string testServidor, string testUsuario,string testPassword,string testBaseDatos)
        {
            System.Data.SqlClient.SqlConnection miConexion=new SqlConnection("Uid="+testUsuario+";Pwd="+testPassword+";Persist Security Info=False;Initial Catalog="+
                 testBaseDatos+";Data Source=" + testServidor);
            miConexion.Open();
            miConexion.Close();
        }
    }
}
