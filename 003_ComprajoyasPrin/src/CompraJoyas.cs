using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Reflection;


namespace CompraJoyas
{
    internal enum OutputDevice
    {
        Preview,
        Printer,
        Pdf
    }

    internal enum EstadoForm
    {
        Agregando,
        Editando,
        Mostrando,
    }


    public delegate void ProcessImageEventHandler(int total, int index);
   
    internal class InformeFichas
    {
        private string appDir;
        private Form pForm;
        public event ProcessImageEventHandler ImagenProcesada;

        private int noLote;
        private string impresora;
        private OutputDevice dispositivo;
        private int numCopias;
        private int periodo;
        private int noRegistroIni;
        private int noRegistroFin;
        private string nombrePdfExportado;
        private string descPeriodo;

        public string NombrePdfExportado
        {
            get { return nombrePdfExportado; }
            set { nombrePdfExportado = value; }
        }

        public int NoRegistroIni
        {
            get { return noRegistroIni; }
            set { noRegistroIni = value; }
        }
        public int NoRegistroFin
        {
            get { return noRegistroFin; }
            set { noRegistroFin = value; }
        }

        public int Periodo
        {
            get { return periodo; }
            set {
                periodo = value;
                Periodo dp = DataPeriodo.Instace().getPeriodo(Configuracion.Instance().Cod_Empresa, periodo);
                descPeriodo = dp.Descripcion;
            }
        }

        public int NoLote
        {
            get { return noLote; }
            set { noLote = value; }
        }
        public string Impresora
        {
            get { return impresora; }
            set { impresora = value; }
        }

        internal OutputDevice Dispositivo
        {
            get { return dispositivo; }
            set { dispositivo = value; }
        }
        public int NumCopias
        {
            get { return numCopias; }
            set { numCopias = value; }
        }

        public InformeFichas(Form parentForm)
        {
            Assembly aEjecutable = Assembly.GetEntryAssembly();
            appDir = Path.GetDirectoryName(aEjecutable.Location);
            pForm = parentForm;
        }

        public List<string> CrearFichasJPG(int vista)
        {
            List<string> LstRutaArchivos = new List<string>();
            FichaJPG jpg = new FichaJPG();
            try
            {
                string tempFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\ccj\\Fichas\\" + Path.GetFileName(Path.GetTempFileName()) + "\\" +Configuracion.Instance().Cod_Empresa.ToString() +"\\Images" + (vista == 2 ? "_SINNIF" : "");
                if (Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }

                Directory.CreateDirectory(tempFolder);
                int total;
                total = this.noRegistroFin - this.noRegistroIni + 1;
                string sPath = appDir + "\\Images\\" + Configuracion.Instance().Cod_Empresa.ToString() + "\\" + this.descPeriodo + "\\" + this.noLote.ToString() + "\\";
                if (vista == 2)
                {
                    sPath += "SinNIF\\";
                }

                DataParametros dp = new DataParametros();
                dp.Cargar();
                jpg.Empresa = dp.NombreEmpresa;
                jpg.Direccion = dp.Direccion;
                DataCompras Compras = new DataCompras();
                for (int i = this.noRegistroIni; i <= this.noRegistroFin;i++)
                {
                    DataComprasItem item = (DataComprasItem)Compras.CargarX(i);
                    jpg.Fecha = item.Fecha.ToString("dd/MM/yyyy");
                    jpg.Lote = i.ToString();
                    jpg.Nombre = (vista == 1 ? item.Nombre :"");
                    jpg.Apellidos = (vista == 1 ? item.Apellidos :"");
                    jpg.NIF = (vista ==1 ? item.NIF :"");
                    string imagePath = Directory.GetFiles(sPath, "*Ficha_" + Configuracion.Instance().Cod_Empresa.ToString() + "." + this.periodo.ToString() + "." + i.ToString() + ".JPG")[0];
                    string sPDFPath = tempFolder + "\\RALBENIX" +  (vista == 2 ? "-SINNIF" : "") + "-LOTE-" + i.ToString() + ".JPG";
                    jpg.Crear(imagePath, sPDFPath);
                    System.GC.Collect();
                    if (ImagenProcesada != null)
                        ImagenProcesada(total, i - this.noRegistroIni + 1);
                }
                System.GC.Collect();
                System.Diagnostics.Process.Start(appDir + "\\7za.exe", 
                    " a -tzip \"" + tempFolder + "\\RALBENIX" + (vista == 2 ? "-SINNIF" : "") + "-LOTE-" + this.NoLote.ToString() + ".zip\" " + 
                    (Configuracion.Instance().PasswordZip != "" ? " \"-p" + Configuracion.Instance().PasswordZip.Replace("\"", "\\\"") + "\" "  : "") +
                    "\"" + tempFolder + "\\*.*\"");
                LstRutaArchivos.Add(tempFolder + "\\RALBENIX" + (vista == 2 ? "-SINNIF" : "") + "-LOTE-" + this.NoLote.ToString() + ".zip");
            } catch(Exception ex)
            {
                throw ex;
            }
            return LstRutaArchivos;
        }

        ParameterDiscreteValue NewParameter(object value)
        {
            return new ParameterDiscreteValue { Value = value };
        }

        void Report_PrepareImage(short vista, string tempFolder)
        {
            try
            {
                if (Directory.Exists(tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images"))
                {
                    Directory.Delete(tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images", true);
                }

                Directory.CreateDirectory(tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images");
                int total;
                total = this.noRegistroFin - this.noRegistroIni + 1;
                string sPath = appDir + "\\Images\\" + Configuracion.Instance().Cod_Empresa.ToString() + "\\" + this.descPeriodo + "\\" + this.noLote.ToString() + "\\";
                if (vista == 2)
                {
                    sPath += "SinNIF\\";
                }

                for (int i = this.noRegistroIni; i <= this.noRegistroFin;i++)
                {
                    try
                    {
                        String strImage = Directory.GetFiles(sPath, "*Ficha_" + Configuracion.Instance().Cod_Empresa.ToString() + "." + this.periodo.ToString() + "." + i.ToString() + ".JPG")[0];
                        string nombrexpath = Path.GetFileName(strImage);
                        if (nombrexpath[0] == '_')
                        {
                            nombrexpath = nombrexpath.Remove(0, 1);
                        }
                        if (Configuracion.Instance().Foto_ExportWidth != 0)
                        {
                            ResizeImage(strImage, tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images\\" + nombrexpath, Configuracion.Instance().Foto_ExportWidth, Configuracion.Instance().Foto_ExportHeight, true);
                        }
                        else
                        {
                            File.Copy(strImage, tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images\\" + nombrexpath);
                        }
                        if (ImagenProcesada != null)
                            ImagenProcesada(total, i - this.noRegistroIni + 1);
                    }
                    catch (Exception err)
                    {
                        Log.WriteLine("Copy ERROR: " + err.Message);
                    }
                }
            } catch(Exception err)
            {
                Log.WriteLine("ERROR: " + err.Message);
                throw err;
            }
        }

        public void ResizeImage(String OriginalFile, String NewFile, int NewWidth, int MaxHeight, bool OnlyResizeIfWider)
        {
            Image FullsizeImage = Image.FromFile(OriginalFile);
            // Prevent using images internal thumbnail
            FullsizeImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            FullsizeImage.RotateFlip(RotateFlipType.Rotate180FlipNone);

            if (OnlyResizeIfWider)
            {
                if (FullsizeImage.Width <= NewWidth)
                {
                    NewWidth = FullsizeImage.Width;
                }
            }

            int NewHeight = FullsizeImage.Height * NewWidth / FullsizeImage.Width;
            if (NewHeight > MaxHeight)
            {
                // Resize with height instead
                NewWidth = FullsizeImage.Width * MaxHeight / FullsizeImage.Height;
                NewHeight = MaxHeight;
            }

            Image NewImage = FullsizeImage.GetThumbnailImage(NewWidth, NewHeight, null, IntPtr.Zero);

            // Clear handle to original file so that we can overwrite it if necessary
            FullsizeImage.Dispose();

            // Save resized picture
            NewImage.Save(NewFile);
        }

        public void UpdateFechaIMpresionFichas()
        {
            try
            {
                String sql = "UPDATE FichaCompra " +
                    "SET  FechaUltImpresion = @fecha " +
                    "WHERE Cod_Empresa = @empresa" +
                    " AND Periodo = @periodo" +
                    " AND NoRegistro BETWEEN @ini AND @fin";

                SqlCommand sqlCMD = new SqlCommand(sql, Configuracion.Instance().Conexion);
                sqlCMD.CommandType = CommandType.Text;
                sqlCMD.Parameters.AddWithValue("@fecha", DateTime.Now);
                sqlCMD.Parameters.AddWithValue("@empresa", Configuracion.Instance().Cod_Empresa);
                sqlCMD.Parameters.AddWithValue("@periodo", this.periodo);
                sqlCMD.Parameters.AddWithValue("@ini", this.noRegistroIni);
                sqlCMD.Parameters.AddWithValue("@fin", this.noRegistroFin);
                sqlCMD.ExecuteNonQuery();
            } catch (Exception)
            {

            }

        }
    }
    
    internal class InformeResumenCompra
    {
        private string appDir;
        private int periodo;
        private int noLote;
        private string impresora;
        private OutputDevice dispositivo;
        private int numCopias;
        private bool totalizar;
        private int paginaInicial;
        private Form pForm;
        private string nombrePdfExportado;

        public int PaginaInicial
        {
            get { return paginaInicial; }
            set { paginaInicial = value; }
        }

        public string NombrePdfExportado
        {
            get { return nombrePdfExportado; }
            set { nombrePdfExportado = value; }
        }
        public InformeResumenCompra(Form parentForm)
        {
            Assembly aEjecutable = Assembly.GetEntryAssembly();
            appDir = Path.GetDirectoryName(aEjecutable.Location);
            pForm = parentForm;
        }

        public int Periodo
        {
            get { return periodo; }
            set { periodo = value; }
        }
        public int NoLote
        {
            get { return noLote; }
            set { noLote = value; }
        }
        public string Impresora
        {
            get { return impresora; }
            set { impresora = value; }
        }

        internal OutputDevice Dispositivo
        {
            get { return dispositivo; }
            set { dispositivo = value; }
        }
        public int NumCopias
        {
            get { return numCopias; }
            set { numCopias = value; }
        }

        public bool Totalizar
        {
            get { return totalizar; }
            set { totalizar = value; }
        }

        void ExportarExcel()
        {
            DataSet ds = new DataSet();
            SqlCommand cmdSql = new SqlCommand();
            cmdSql.Connection = Configuracion.Instance().Conexion;
            cmdSql.CommandText = "SELECT fc.NoRegistro as Lote, MIN(fc.Fecha) as Fecha, MIN(fc.Descripcion) as [Detalles Compra], MIN(fc.DNI) AS DNI, MIN(fc.Nombre) As Nombre, MIN(fc.Apellido) As Apellidos,MIN(fc.Domicilio) AS Domicilio, SUM(ISNULL(fcr.Peso,0)) AS Peso,  SUM(ISNULL(Round(fcr.Peso * fcr.Precio,2),0))+SUM(round(fcr.Peso*CONVERT(Numeric(3,2),fc.Tag),2)) as [€] FROM FichaCompra fc LEFT JOIN FichaCompraResumen fcr ON fcr.Cod_Empresa=fc.Cod_Empresa AND fcr.Periodo=fc.Periodo AND fcr.NoRegistro = fc.NoRegistro LEFT JOIN TiposMaterial tm ON tm.Codigo = fcr.Tipo WHERE fc.Cod_Empresa=@empresa AND fc.NoLote = @lote AND fc.Periodo=@periodo GROUP BY fc.NoRegistro ORDER BY fc.NoRegistro";
            cmdSql.CommandType = CommandType.Text;
            cmdSql.Parameters.AddWithValue("@empresa", Configuracion.Instance().Cod_Empresa);
            cmdSql.Parameters.AddWithValue("@lote", this.noLote);
            cmdSql.Parameters.AddWithValue("@periodo", this.periodo);
            SqlDataAdapter ad = new SqlDataAdapter(cmdSql);
            ad.Fill(ds);
            
            nombrePdfExportado = appDir + "\\temp\\" + Configuracion.Instance().Cod_Empresa.ToString() + "\\Resumen Compra Emp-" + Configuracion.Instance().Cod_Empresa.ToString() + "-Lote-" + this.noLote.ToString() + "_" + DateTime.Now.ToOADate().ToString().Replace(",", "") + ".xls";
            DataParametros parametros = new DataParametros();
            parametros.Cargar();
            DataExcel excel = new DataExcel();
            string[] encabezado = { "LIBRO DE REGISTROS", parametros.NombreEmpresa, DataControlLote.Instace().getFechaCierreLote(this.periodo, this.noLote).ToShortDateString() };
            excel.Encabezado = encabezado;
            excel.Exportar(ds, nombrePdfExportado);
            excel = null;
            parametros = null;
        }

        void ExportarExcel_M1()
        {
            DataSet ds = new DataSet();
            SqlCommand cmdSql = new SqlCommand();
            cmdSql.Connection = Configuracion.Instance().Conexion;
            cmdSql.CommandText = "SELECT 8 AS NoPoli,  fc.NoRegistro as Lote, MIN(fc.Fecha) as Fecha, MIN(fc.Descripcion) as [Detalles Compra],MIN(fc.DescripcionJoyas) As [Detalles Joya], MIN(fc.DNI) AS DNI, MIN(fc.Nombre) As Nombre, MIN(fc.Apellido) As Apellidos,MIN(fc.Domicilio) AS Domicilio, SUM(ISNULL(fcr.Peso,0)) AS Peso,  SUM(ISNULL(Round(fcr.Peso * fcr.Precio,2),0))+SUM(round(fcr.Peso*CONVERT(Numeric(3,2),fc.Tag),2)) as [Importe] FROM FichaCompra fc LEFT JOIN FichaCompraResumen fcr ON fcr.Cod_Empresa=fc.Cod_Empresa AND fcr.Periodo=fc.Periodo AND fcr.NoRegistro = fc.NoRegistro LEFT JOIN TiposMaterial tm ON tm.Codigo = fcr.Tipo WHERE fc.Cod_Empresa=@empresa AND fc.NoLote = @lote AND fc.Periodo=@periodo GROUP BY fc.NoRegistro ORDER BY fc.NoRegistro";
            cmdSql.CommandType = CommandType.Text;
            cmdSql.Parameters.AddWithValue("@empresa", Configuracion.Instance().Cod_Empresa);
            cmdSql.Parameters.AddWithValue("@lote", this.noLote);
            cmdSql.Parameters.AddWithValue("@periodo", this.periodo);
            SqlDataAdapter ad = new SqlDataAdapter(cmdSql);
            ad.Fill(ds);

            nombrePdfExportado = appDir + "\\temp\\" + Configuracion.Instance().Cod_Empresa.ToString() + "\\Resumen Compra Emp-" + Configuracion.Instance().Cod_Empresa.ToString() + "-Lote-" + this.noLote.ToString() + "_" + DateTime.Now.ToOADate().ToString().Replace(",", "") + ".xls";
            DataParametros parametros = new DataParametros();
            parametros.Cargar();
            DataExcel excel = new DataExcel();
            string[] encabezado = { parametros.NombreEmpresa, parametros.NIF, parametros.Direccion, parametros.CP, parametros.Telefono, DataControlLote.Instace().getFechaLote(noLote,0).ToShortDateString(), DataControlLote.Instace().getFechaCierreLote(this.periodo, this.noLote).ToShortDateString() };
            excel.Encabezado = encabezado;
            excel.Source = ds;
            excel.Exportar_conPlantilla(appDir + "\\plantillas\\comprooro.xls", nombrePdfExportado);
            excel = null;
            parametros = null;
        }

        ParameterDiscreteValue NewParameter(object value)
        {
            return new ParameterDiscreteValue { Value = value };
        }
    }
  
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            bool cerrarAFin = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string[] commandLineArgs = System.Environment.GetCommandLineArgs();
            string strIniFile="";
            string strEjecutable = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            
            if (commandLineArgs.Length == 2)
            {
                strIniFile = commandLineArgs[1];
            }
            if (!File.Exists(strEjecutable + "\\tisajoyas.ini"))
            {
                    frmInstalacion Frm_Instalacion = new frmInstalacion();
                    if (Frm_Instalacion.ShowDialog() != DialogResult.OK)
                    {
                        cerrarAFin = true;
                    }
                    else
                    {
                        Configuracion.Instance().CargarIni(strEjecutable + "\\tisajoyas.ini");
                    }
            } else
            {
                Configuracion.Instance().CargarIni(strEjecutable + "\\tisajoyas.ini");
                if (strIniFile != "")
                {
                    if (File.Exists(strIniFile))
                    {
                        Configuracion.Instance().CargarIni(strIniFile);
                    }
                    else
                    {
                        MessageBox.Show("No es posible encontrar el archivo de configuración: " + strIniFile + "\n\rSe cargará el almacén por defecto:", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            if (cerrarAFin) {
                Application.Exit();
                return;
            }
            RegistrarDllsCOM();
            Application.Run(new frmMain());
        }

        static void RegistrarDllsCOM()
        {
            System.Diagnostics.Process.Start("Regsvr32.exe", "\"" + Application.StartupPath + "\\CCJInterfaseAlrivanGest.dll\" /s");
            System.Diagnostics.Process.Start("Regsvr32.exe", "\"" + Application.StartupPath + "\\CryReportNetBridge.dll\" /s");
        }
    }
}
