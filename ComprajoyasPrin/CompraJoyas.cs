/*
 * Builds the per-purchase record sheets (fichas) and the purchase summary for a range of registers
 * in one lot and period, and starts the application. InformeFichas is set up through its
 * properties and then either writes annotated JPG copies of each register's scanned image and zips
 * them, or copies or resizes those images into a temporary folder and binds them, with purchase
 * data it loads itself, to a Crystal Reports document for preview, printer or PDF. Image
 * processing reports progress through ImagenProcesada. InformeResumenCompra queries per-register
 * weights and amounts for a whole lot and either renders a report or exports to Excel. Program
 * loads the ini configuration, or shows an installation dialog when it is missing, then registers
 * COM libraries and runs the main form.
 */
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
    /// <summary>
    /// Where a report goes: Preview opens a viewer form, Printer prints directly and Pdf writes a
    /// file. For InformeResumenCompra, Pdf together with the "XLS" format means an Excel file
    /// instead.
    /// </summary>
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


    /// <summary>
    /// Progress callback: total is the size of the register range and index is the 1-based position
    /// of the register just handled. For example, registers 5 to 8 report total 4 with indexes 1 to
    /// 4.
    /// </summary>
    public delegate void ProcessImageEventHandler(int total, int index);
   
    /// <summary>
    /// Holds the settings for one job over registers NoRegistroIni to NoRegistroFin of one lot and
    /// period. Set every needed property first, Periodo included, before calling CrearFichasJPG,
    /// Imprimir or UpdateFechaImpresionFichas.
    /// </summary>
    internal class InformeFichas
    {
        /// <summary>
        /// Folder of the entry assembly. It is the root for the Images, Rpt and temp folders and
        /// for the archiver executable.
        /// </summary>
        private string appDir;
        /// <summary>
        /// Only read to give the preview viewer the same MDI parent as this form.
        /// </summary>
        private Form pForm;
        public event ProcessImageEventHandler ImagenProcesada;

        private int noLote;
        private string impresora;
        private OutputDevice dispositivo;
        private int numCopias;
        private int periodo;
        /// <summary>
        /// The range is inclusive at both ends. If NoRegistroFin is lower than NoRegistroIni, the
        /// loops below do nothing.
        /// </summary>
        private int noRegistroIni;
        private int noRegistroFin;
        /// <summary>
        /// When this is empty at PDF export time, Imprimir generates a path and stores it here, so
        /// callers can read the file name afterwards.
        /// </summary>
        private string nombrePdfExportado;
        /// <summary>
        /// Written only by the Periodo setter. It is used as a folder name when locating the source
        /// images.
        /// </summary>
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
            // Besides storing the number, the setter looks up the period for the configured
            // company and keeps its description, which later becomes part of the image path. The
            // configuration must therefore be loaded before Periodo is assigned.
            set {
                periodo = value;
                Periodo dp = DataPeriodo.Instance().getPeriodo(Configuracion.Instance().Cod_Empresa, periodo);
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

        /// <summary>
        /// The parent form is kept only for its MdiParent, which the preview viewer uses.
        /// </summary>
        public InformeFichas(Form parentForm)
        {
            Assembly aEjecutable = Assembly.GetEntryAssembly();
            appDir = Path.GetDirectoryName(aEjecutable.Location);
            pForm = parentForm;
        }

        /// <summary>
        /// For each register in the range, this loads the purchase, finds its source image, and has
        /// FichaJPG write an annotated JPG into a fresh temporary folder. It then zips that folder
        /// into one archive and returns a list whose only entry is the archive path. Name, surname
        /// and NIF are filled only when vista equals TipoFoto.ConDNI; any other value leaves them
        /// blank.
        /// </summary>
        public List<string> CrearFichasJPG(int vista)
        {
            List<string> LstRutaArchivos = new List<string>();
            FichaJPG jpg = new FichaJPG();
            try
            {
                // The path is AppData\ccj\Fichas\<name from
                // Path.GetTempFileName>\<company>\Images, with "_SINNIF" added for SinDNI. The
                // temp file name gives each call a folder of its own.
                string tempFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\ccj\\Fichas\\" + Path.GetFileName(Path.GetTempFileName()) + "\\" +Configuracion.Instance().Cod_Empresa.ToString() +"\\Images" + (vista == (int)TipoFoto.SinDNI ? "_SINNIF" : "");
                // The folder is emptied by deletion because the archive step later zips every file
                // in it.
                if (Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }

                Directory.CreateDirectory(tempFolder);
                int total;
                total = this.noRegistroFin - this.noRegistroIni + 1;
                // Source images live under appDir\Images\<company>\<period description>\<lot>\,
                // with an extra SinNIF\ subfolder for the SinDNI view.
                string sPath = appDir + "\\Images\\" + Configuracion.Instance().Cod_Empresa.ToString() + "\\" + this.descPeriodo + "\\" + this.noLote.ToString() + "\\";
                if (vista == (int)TipoFoto.SinDNI)
                {
                    sPath += "SinNIF\\";
                }

                // Company name and address are loaded once and stay on the same FichaJPG instance
                // for every register.
                DataParametros dp = new DataParametros();
                dp.Cargar();
                jpg.Empresa = dp.NombreEmpresa;
                jpg.Direccion = dp.Direccion;
                DataCompras Compras = new DataCompras();
                for (int i = this.noRegistroIni; i <= this.noRegistroFin;i++)
                {
                    DataComprasItem item = Compras.CargarX(i);
                    jpg.Fecha = item.Fecha.ToString("dd/MM/yyyy");
                    jpg.Lote = i.ToString();
                    jpg.Nombre = (vista == (int)TipoFoto.ConDNI ? item.Nombre :"");
                    jpg.Apellidos = (vista == (int)TipoFoto.ConDNI ? item.Apellidos :"");
                    jpg.NIF = (vista ==(int)TipoFoto.ConDNI ? item.NIF :"");
                    // The leading wildcard accepts any prefix. Company 3, period 12 and register
                    // 45 give the pattern "*Ficha_3.12.45.JPG". If no file matches, indexing [0]
                    // throws and the exception leaves the method, so the archive is never built.
                    string imagePath = Directory.GetFiles(sPath, "*Ficha_" + Configuracion.Instance().Cod_Empresa.ToString() + "." + this.periodo.ToString() + "." + i.ToString() + ".JPG")[0];
                    // Each output file is named after its register number. The archive below is
                    // named after the lot number instead.
                    string sJPGPath = tempFolder + "\\RALBENIX" +  (vista == (int)TipoFoto.SinDNI ? "-SINNIF" : "") + "-LOTE-" + i.ToString() + ".JPG";
                    jpg.Crear(imagePath, sJPGPath);
                    System.GC.Collect();
                    if (ImagenProcesada != null)
                        ImagenProcesada(total, i - this.noRegistroIni + 1);
                }
                System.GC.Collect();
                // Runs the archiver in zip mode and puts the archive inside the same folder whose
                // files it packs. A -p switch is added only when PasswordZip is not empty, with
                // double quotes in the password escaped. WaitForExit makes the call block until
                // archiving ends, so the returned path refers to a finished run.
                System.Diagnostics.Process.Start(appDir + "\\7za.exe", 
                    " a -tzip \"" + tempFolder + "\\RALBENIX" + (vista == (int)TipoFoto.SinDNI ? "-SINNIF" : "") + "-LOTE-" + this.NoLote.ToString() + ".zip\" " + 
                    (Configuracion.Instance().PasswordZip != "" ? " \"-p" + Configuracion.Instance().PasswordZip.Replace("\"", "\\\"") + "\" "  : "") +
                    "\"" + tempFolder + "\\*.*\"").WaitForExit();
                // The path is added without checking that the archive exists.
                LstRutaArchivos.Add(tempFolder + "\\RALBENIX" + (vista == (int)TipoFoto.SinDNI ? "-SINNIF" : "") + "-LOTE-" + this.NoLote.ToString() + ".zip");
            } catch(Exception ex)
            {
                throw ex;
            }
            return LstRutaArchivos;
        }

        /// <summary>
        /// The steps run in order. Images are prepared first, then the report file is loaded and
        /// pointed at the configured database. The data set and eight positional parameters are
        /// bound next, and the result goes to the selected device. Image copy failures only get
        /// logged, so the report can still print with some images missing.
        /// </summary>
        public void Imprimir(short vista)
        {
            // tempFolder ends in a backslash. imgFolder is the same <company>\Images\ folder that
            // Report_PrepareImage fills, and its path is passed to the report as a parameter.
            string tempFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\ccj\\Fichas\\" + Path.GetFileName(Path.GetTempFileName()) + "\\";
            string imgFolder = tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images\\";
            // This must run before DatosFichas, which looks for the prepared images in imgFolder.
            Report_PrepareImage(vista, tempFolder);

            // An empty setting falls back to "Ficha Policial", and ".rpt" is appended when
            // missing. For example, "Modelo2" becomes "Modelo2.rpt", loaded from appDir\Rpt.
            string modelo = Configuracion.Instance().Modeloimpresionficha;
            if (modelo == "")
                modelo = "Ficha Policial";
            if (!modelo.EndsWith(".rpt"))
                modelo += ".rpt";

            ReportDocument report = new ReportDocument();
            report.Load(appDir + "\\Rpt\\" + modelo);

            TableLogOnInfo logon = new TableLogOnInfo();
            logon.ConnectionInfo.ServerName = Configuracion.Instance().Servidor;
            logon.ConnectionInfo.DatabaseName = Configuracion.Instance().BaseDatos;
            logon.ConnectionInfo.UserID = Configuracion.Instance().Usuario;
            logon.ConnectionInfo.Password = Configuracion.Instance().Password;
            // Every table in the report gets the configured credentials, and its location is
            // rewritten as <database>.dbo.<table>. The report then reads from the configured
            // server instead of the one saved in the .rpt file.
            for (int i = 0; i < report.Database.Tables.Count; i++)
            {
                report.Database.Tables[i].ApplyLogOnInfo(logon);
                report.Database.Tables[i].Location = Configuracion.Instance().BaseDatos + ".dbo." + report.Database.Tables[i].Name;
            }

            report.SetDataSource(DatosFichas(vista, imgFolder));

            DataParametros prm = new DataParametros();
            prm.Cargar();
            // Optional parts are appended only when not empty. With Direccion "Dir", CP "12345",
            // NIF empty and Telefono "600", the result is "Dir (12345) TLF: 600".
            string dir_empresa = prm.Direccion + ((prm.CP == "") ? "" : " (" + prm.CP + ")") + ((prm.NIF == "") ? "" : " NIF:" + prm.NIF) + ((prm.Telefono == "") ? "" : " TLF: " + prm.Telefono);

            // Parameters are bound by index 0 to 7, so this order must match the parameter order
            // defined in the .rpt file.
            report.ParameterFields[0].CurrentValues.Add(NewParameter(prm.NombreEmpresa));
            report.ParameterFields[1].CurrentValues.Add(NewParameter(dir_empresa));
            report.ParameterFields[2].CurrentValues.Add(NewParameter(Configuracion.Instance().Cod_Empresa));
            report.ParameterFields[3].CurrentValues.Add(NewParameter(this.periodo));
            report.ParameterFields[4].CurrentValues.Add(NewParameter(this.noLote));
            report.ParameterFields[5].CurrentValues.Add(NewParameter(this.noRegistroIni));
            report.ParameterFields[6].CurrentValues.Add(NewParameter(this.noRegistroFin));
            report.ParameterFields[7].CurrentValues.Add(NewParameter(imgFolder));
            prm = null;

            report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
            switch (dispositivo)
            {
                case OutputDevice.Preview:
                    frmView visor = new frmView { Report = report, MdiParent = pForm.MdiParent };
                    visor.Show();
                    break;
                case OutputDevice.Printer:
                    report.PrintOptions.PrinterName = impresora;
                    // Prints numCopias copies, uncollated. A page range of 0 to 0 prints every
                    // page. NumCopias is passed as set, with no minimum applied.
                    report.PrintToPrinter(numCopias, false, 0, 0);
                    break;
                case OutputDevice.Pdf:
                    // A caller-supplied name is kept. Otherwise the name is built from the
                    // company, the lot and the OLE Automation date with commas removed; in a
                    // culture with comma decimals, "45123,25" becomes "4512325". Because the
                    // generated name is stored in the field, a later PDF export from the same
                    // instance writes to the same file.
                    if (string.IsNullOrEmpty(nombrePdfExportado))
                    {
                        string carpeta = appDir + "\\temp\\" + Configuracion.Instance().Cod_Empresa.ToString();
                        Directory.CreateDirectory(carpeta);
                        nombrePdfExportado = carpeta + "\\Fichas Emp-" + Configuracion.Instance().Cod_Empresa.ToString() + "-Lote-" + this.noLote.ToString() + "_" + DateTime.Now.ToOADate().ToString().Replace(",", "") + ".pdf";
                    }
                    report.ExportToDisk(ExportFormatType.PortableDocFormat, nombrePdfExportado);
                    break;
            }
        }

        /// <summary>
        /// Builds the in-memory data set the report is bound to. It has a FichaCompra table with
        /// one row per found register and a Materiales table with one row per material line, linked
        /// by NoRegistro. Rows are added by position, so column order here fixes the meaning of
        /// each value.
        /// </summary>
        DataSet DatosFichas(short vista, string imgFolder)
        {
            DataSet ds = new DataSet("Fichas");
            DataTable fichas = ds.Tables.Add("FichaCompra");
            fichas.Columns.Add("NoRegistro", typeof(int));
            fichas.Columns.Add("Fecha", typeof(DateTime));
            fichas.Columns.Add("NoLote", typeof(int));
            fichas.Columns.Add("Nombre", typeof(string));
            fichas.Columns.Add("Apellidos", typeof(string));
            fichas.Columns.Add("NIF", typeof(string));
            fichas.Columns.Add("Domicilio", typeof(string));
            fichas.Columns.Add("CodigoPostal", typeof(string));
            fichas.Columns.Add("Municipio", typeof(string));
            fichas.Columns.Add("Provincia", typeof(string));
            fichas.Columns.Add("Pais", typeof(string));
            fichas.Columns.Add("Telefono", typeof(string));
            fichas.Columns.Add("Descripcion", typeof(string));
            fichas.Columns.Add("DescripcionJoyas", typeof(string));
            fichas.Columns.Add("NoTicket", typeof(int));
            fichas.Columns.Add("Importe", typeof(decimal));
            fichas.Columns.Add("Imagen", typeof(string));
            DataTable materiales = ds.Tables.Add("Materiales");
            materiales.Columns.Add("NoRegistro", typeof(int));
            materiales.Columns.Add("Tipo", typeof(int));
            materiales.Columns.Add("Material", typeof(string));
            materiales.Columns.Add("Peso", typeof(decimal));
            materiales.Columns.Add("Precio", typeof(decimal));
            materiales.Columns.Add("Importe", typeof(decimal));

            DataCompras compras = new DataCompras();
            for (int i = this.noRegistroIni; i <= this.noRegistroFin; i++)
            {
                // Registers that return null are skipped, so gaps in the range produce no rows in
                // either table.
                DataComprasItem item = compras.CargarX(Configuracion.Instance().Cod_Empresa, this.periodo, i);
                if (item == null)
                    continue;

                // Each material amount is rounded to two decimals before being summed. Peso 2.5
                // and Precio 12.333 give 30.8325, rounded to 30.83, and that rounded value is what
                // goes into the total.
                decimal total = 0;
                foreach (DataComprasItemMaterial mat in item.ResumenMateriales)
                {
                    decimal importe = Math.Round(mat.Peso * mat.Precio, 2);
                    total += importe;
                    materiales.Rows.Add(item.NoRegistro, mat.Tipo, mat.Nombre, mat.Peso, mat.Precio, importe);
                }

                string domicilio = item.Domicilio;
                // Only when IdPais equals 10 is the address rebuilt from its parts; every other
                // value keeps the stored Domicilio. TipoVia "C/", NombreVia "Mayor", Numero 5,
                // Piso "2" and Puerta "B" with no Escalera give "C/ Mayor 5 2 B". Trim drops the
                // spaces left by an empty via type.
                if (item.IdPais == 10)
                {
                    domicilio = (item.TipoVia + " " + item.NombreVia + " " + item.Numero.ToString()).Trim()
                        + (item.Escalera == "" ? "" : " Esc. " + item.Escalera) + (item.Piso == "" ? "" : " " + item.Piso) + (item.Puerta == "" ? "" : " " + item.Puerta);
                }

                string imagen = "";
                // Looks in the prepared folder for any extension, with no prefix wildcard, so it
                // matches copies whose leading underscore was removed. Any error, such as a
                // missing folder, is ignored and Imagen stays empty.
                try
                {
                    string[] archivos = Directory.GetFiles(imgFolder, "Ficha_" + Configuracion.Instance().Cod_Empresa.ToString() + "." + this.periodo.ToString() + "." + i.ToString() + ".*");
                    if (archivos.Length > 0)
                        imagen = archivos[0];
                }
                catch (Exception) { }

                // Personal fields are kept only for ConDNI. A postal code of 0 becomes an empty
                // string; any other value is padded to five digits, so 8001 becomes "08001".
                fichas.Rows.Add(item.NoRegistro, item.Fecha, item.NoLote, (vista == (short)TipoFoto.ConDNI ? item.Nombre : ""), (vista == (short)TipoFoto.ConDNI ? item.Apellidos : ""), (vista == (short)TipoFoto.ConDNI ? item.NIF : ""),
                    domicilio, (item.CodigoPostal == 0 ? "" : item.CodigoPostal.ToString("00000")), item.Municipio, item.Provincia, item.Pais, item.Telefono,
                    item.Descripcion, item.DescripcionJoyas, item.NoTicket, total, imagen);
            }
            return ds;
        }

        /// <summary>
        /// Wraps a value as a single discrete Crystal Reports parameter value.
        /// </summary>
        ParameterDiscreteValue NewParameter(object value)
        {
            return new ParameterDiscreteValue { Value = value };
        }

        /// <summary>
        /// Recreates tempFolder\&lt;company&gt;\Images and fills it with one image per register,
        /// resized or copied from the lot's source folder. A failure on one image is logged and
        /// skipped. A failure outside the loop, such as creating the folder, is logged and
        /// rethrown.
        /// </summary>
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
                // This is the same source path rule as in CrearFichasJPG, including the SinNIF
                // subfolder for SinDNI.
                string sPath = appDir + "\\Images\\" + Configuracion.Instance().Cod_Empresa.ToString() + "\\" + this.descPeriodo + "\\" + this.noLote.ToString() + "\\";
                if (vista == (short)TipoFoto.SinDNI)
                {
                    sPath += "SinNIF\\";
                }

                for (int i = this.noRegistroIni; i <= this.noRegistroFin;i++)
                {
                    try
                    {
                        String strImage = Directory.GetFiles(sPath, "*Ficha_" + Configuracion.Instance().Cod_Empresa.ToString() + "." + this.periodo.ToString() + "." + i.ToString() + ".JPG")[0];
                        string nombrexpath = Path.GetFileName(strImage);
                        // A single leading underscore is removed, so "_Ficha_3.12.45.JPG" is saved
                        // as "Ficha_3.12.45.JPG". That is the form DatosFichas searches for.
                        if (nombrexpath[0] == '_')
                        {
                            nombrexpath = nombrexpath.Remove(0, 1);
                        }
                        // A nonzero Foto_ExportWidth turns on resizing within the configured width
                        // and height, never enlarging past the original width. A zero width copies
                        // the file unchanged.
                        if (Configuracion.Instance().Foto_ExportWidth != 0)
                        {
                            ResizeImage(strImage, tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images\\" + nombrexpath, Configuracion.Instance().Foto_ExportWidth, Configuracion.Instance().Foto_ExportHeight, true);
                        }
                        else
                        {
                            File.Copy(strImage, tempFolder + Configuracion.Instance().Cod_Empresa.ToString() + "\\Images\\" + nombrexpath);
                        }
                        // Progress is raised only for images that were handled, so after failures
                        // the last index reported can be lower than total.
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

        /// <summary>
        /// Reads the file into memory first so the original is not held open. The new size keeps
        /// the aspect ratio using integer arithmetic. For a 4000x3000 image with NewWidth 800 and
        /// MaxHeight 500, the height would be 600, which exceeds 500, so the width becomes
        /// 4000*500/3000 = 666 and the height 500. With OnlyResizeIfWider, a 600-wide image keeps
        /// width 600 but can still shrink to fit MaxHeight.
        /// </summary>
        public void ResizeImage(String OriginalFile, String NewFile, int NewWidth, int MaxHeight, bool OnlyResizeIfWider)
        {
            Image FullsizeImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(OriginalFile)));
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

            // The null callback and zero pointer are the values GetThumbnailImage takes when no
            // abort callback is used.
            Image NewImage = FullsizeImage.GetThumbnailImage(NewWidth, NewHeight, null, IntPtr.Zero);

            // Clear handle to original file so that we can overwrite it if necessary
            FullsizeImage.Dispose();

            // Save resized picture
            using (FileStream archivo = File.Create(NewFile)) NewImage.Save(archivo, System.Drawing.Imaging.ImageFormat.Jpeg);
            NewImage.Dispose();
        }

        /// <summary>
        /// Stamps FechaUltImpresion with the current time on every FichaCompra row of the
        /// configured company and period whose NoRegistro lies in the inclusive range. The lot
        /// number is not part of the filter. Errors are caught and discarded, so the method returns
        /// normally whether or not any row changed.
        /// </summary>
        public void UpdateFechaImpresionFichas()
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
    
    /// <summary>
    /// Summarises one whole lot of a period: one line per register, with total weight and amount.
    /// The output goes to preview, printer, PDF or, when the format is "XLS", to an Excel file.
    /// </summary>
    internal class InformeResumenCompra
    {
        private string appDir;
        private int periodo;
        private int noLote;
        private string impresora;
        private OutputDevice dispositivo;
        private int numCopias;
        private bool totalizar;
        /// <summary>
        /// Passed to the report as its PaginaInicial parameter.
        /// </summary>
        private int paginaInicial;
        private Form pForm;
        /// <summary>
        /// Every file export writes its path here, the Excel exports included, so after an XLS
        /// export this holds an .xls path.
        /// </summary>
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

        /// <summary>
        /// Uses the file format set in the configuration.
        /// </summary>
        public void Imprimir()
        {
            Imprimir(Configuracion.Instance().ResumenComprasFileMailFormat);
        }

        public void Imprimir(string formatoArchivo)
        {
            // A setting of "1" or "m1" selects the M1 report file and the M1 Excel export. Any
            // other value selects the standard ones.
            bool modelo1 = Configuracion.Instance().ModeloimpresionResumenCompra == "1" || Configuracion.Instance().ModeloimpresionResumenCompra == "m1";
            string carpetaTemp = appDir + "\\temp\\" + Configuracion.Instance().Cod_Empresa.ToString();

            // Excel export happens only when the device is Pdf and the format is exactly "XLS",
            // which is a case-sensitive comparison. Any other format with Pdf still produces a PDF
            // report. The Excel branch returns before any report is loaded.
            if (dispositivo == OutputDevice.Pdf)
            {
                if (!Directory.Exists(carpetaTemp))
                    Directory.CreateDirectory(carpetaTemp);

                if (formatoArchivo == "XLS")
                {
                    if (modelo1)
                        ExportarExcel_M1();
                    else
                        ExportarExcel();
                    return;
                }
            }

            ReportDocument report = new ReportDocument();
            report.Load(appDir + "\\Rpt\\" + (modelo1 ? "Resumen Compra M1.rpt" : "Resumen Compra.rpt"));

            TableLogOnInfo logon = new TableLogOnInfo();
            logon.ConnectionInfo.ServerName = Configuracion.Instance().Servidor;
            logon.ConnectionInfo.DatabaseName = Configuracion.Instance().BaseDatos;
            logon.ConnectionInfo.UserID = Configuracion.Instance().Usuario;
            logon.ConnectionInfo.Password = Configuracion.Instance().Password;

            for (int i = 0; i < report.Database.Tables.Count; i++)
            {
                report.Database.Tables[i].ApplyLogOnInfo(logon);
                report.Database.Tables[i].Location = Configuracion.Instance().BaseDatos + ".dbo." + report.Database.Tables[i].Name;
            }

            DataParametros prm = new DataParametros();
            prm.Cargar();
            string dir_empresa = prm.Direccion + ((prm.CP == "") ? "" : " (" + prm.CP + ")") + ((prm.NIF == "") ? "" : " NIF:" + prm.NIF) + ((prm.Telefono == "") ? "" : " TLF: " + prm.Telefono);
            // If no period is found, the report shows the period number instead of its
            // description.
            Periodo per = DataPeriodo.Instance().getPeriodo(Configuracion.Instance().Cod_Empresa, this.periodo);

            // Unlike InformeFichas, parameters here are bound by name. Every name must therefore
            // exist in the .rpt file.
            report.ParameterFields["Empresa"].CurrentValues.Add(NewParameter(prm.NombreEmpresa));
            report.ParameterFields["Direccion"].CurrentValues.Add(NewParameter(dir_empresa));
            report.ParameterFields["Periodo"].CurrentValues.Add(NewParameter(per == null ? this.periodo.ToString() : per.Descripcion));
            report.ParameterFields["NoLote"].CurrentValues.Add(NewParameter(this.noLote));
            report.ParameterFields["FechaCierre"].CurrentValues.Add(NewParameter(DataControlLote.Instance().getFechaCierreLote(this.periodo, this.noLote)));
            report.ParameterFields["Totalizar"].CurrentValues.Add(NewParameter(this.totalizar));
            report.ParameterFields["PaginaInicial"].CurrentValues.Add(NewParameter(this.paginaInicial));
            prm = null;

            DataSet ds = new DataSet();
            SqlCommand cmdSql = new SqlCommand();
            cmdSql.Connection = Configuracion.Instance().Conexion;
            // Produces one row per register in the lot. The LEFT JOIN keeps registers with no
            // material lines, and ISNULL makes their weight and amount 0. MIN carries the header
            // columns through GROUP BY. Importe adds each line's rounded Peso*Precio to its
            // rounded Peso times Tag, where Tag is converted to Numeric(3,2), which holds at most
            // 9.99. For example, lines (2, 10) and (1.5, 20) with Tag 0.50 give 20 + 30 + 1.00 +
            // 0.75 = 51.75.
            cmdSql.CommandText = "SELECT fc.NoRegistro as Lote, MIN(fc.Fecha) as Fecha, MIN(fc.Descripcion) as [Detalles Compra], MIN(fc.DNI) AS DNI, MIN(fc.Nombre) As Nombre, MIN(fc.Apellido) As Apellidos,MIN(fc.Domicilio) AS Domicilio, SUM(ISNULL(fcr.Peso,0)) AS Peso,  SUM(ISNULL(Round(fcr.Peso * fcr.Precio,2),0))+SUM(ISNULL(round(fcr.Peso*CONVERT(Numeric(3,2),fc.Tag),2),0)) as Importe FROM FichaCompra fc LEFT JOIN FichaCompraResumen fcr ON fcr.Cod_Empresa=fc.Cod_Empresa AND fcr.Periodo=fc.Periodo AND fcr.NoRegistro = fc.NoRegistro WHERE fc.Cod_Empresa=@empresa AND fc.NoLote = @lote AND fc.Periodo=@periodo GROUP BY fc.NoRegistro ORDER BY fc.NoRegistro";
            cmdSql.CommandType = CommandType.Text;
            cmdSql.Parameters.AddWithValue("@empresa", Configuracion.Instance().Cod_Empresa);
            cmdSql.Parameters.AddWithValue("@lote", this.noLote);
            cmdSql.Parameters.AddWithValue("@periodo", this.periodo);
            SqlDataAdapter ad = new SqlDataAdapter(cmdSql);
            // The table name must match the table the report was designed against.
            ad.Fill(ds, "ResumenCompra");
            report.SetDataSource(ds);

            // The printer name is set for every device, not only for Printer.
            report.PrintOptions.PrinterName = impresora;
            report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;

            switch (dispositivo)
            {
                case OutputDevice.Preview:
                    frmView frm = new frmView() { Report = report, MdiParent = pForm.MdiParent };
                    frm.Show();
                    break;
                case OutputDevice.Printer:
                    // A copy count of zero or less prints one copy.
                    report.PrintToPrinter(numCopias > 0 ? numCopias : 1, false, 0, 0);
                    break;
                case OutputDevice.Pdf:
                    // The PDF name is always regenerated here, so any NombrePdfExportado set by
                    // the caller is overwritten.
                    nombrePdfExportado = carpetaTemp + "\\Resumen Compra Emp-" + Configuracion.Instance().Cod_Empresa.ToString() + "-Lote-" + this.noLote.ToString() + "_" + DateTime.Now.ToOADate().ToString().Replace(",", "") + ".pdf";
                    report.ExportToDisk(ExportFormatType.PortableDocFormat, nombrePdfExportado);
                    break;
            }
        }

        /// <summary>
        /// Runs the same per-register query, with the amount column titled "€", and writes a plain
        /// .xls file. The header holds three lines: a title, the company name and the lot's closing
        /// date.
        /// </summary>
        void ExportarExcel()
        {
            DataSet ds = new DataSet();
            SqlCommand cmdSql = new SqlCommand();
            cmdSql.Connection = Configuracion.Instance().Conexion;
            cmdSql.CommandText = "SELECT fc.NoRegistro as Lote, MIN(fc.Fecha) as Fecha, MIN(fc.Descripcion) as [Detalles Compra], MIN(fc.DNI) AS DNI, MIN(fc.Nombre) As Nombre, MIN(fc.Apellido) As Apellidos,MIN(fc.Domicilio) AS Domicilio, SUM(ISNULL(fcr.Peso,0)) AS Peso,  SUM(ISNULL(Round(fcr.Peso * fcr.Precio,2),0))+SUM(ISNULL(round(fcr.Peso*CONVERT(Numeric(3,2),fc.Tag),2),0)) as [€] FROM FichaCompra fc LEFT JOIN FichaCompraResumen fcr ON fcr.Cod_Empresa=fc.Cod_Empresa AND fcr.Periodo=fc.Periodo AND fcr.NoRegistro = fc.NoRegistro LEFT JOIN TiposMaterial tm ON tm.Codigo = fcr.Tipo WHERE fc.Cod_Empresa=@empresa AND fc.NoLote = @lote AND fc.Periodo=@periodo GROUP BY fc.NoRegistro ORDER BY fc.NoRegistro";
            cmdSql.CommandType = CommandType.Text;
            cmdSql.Parameters.AddWithValue("@empresa", Configuracion.Instance().Cod_Empresa);
            cmdSql.Parameters.AddWithValue("@lote", this.noLote);
            cmdSql.Parameters.AddWithValue("@periodo", this.periodo);
            SqlDataAdapter ad = new SqlDataAdapter(cmdSql);
            // No table name is given, so the data set gets the adapter's default table name.
            ad.Fill(ds);
            
            nombrePdfExportado = appDir + "\\temp\\" + Configuracion.Instance().Cod_Empresa.ToString() + "\\Resumen Compra Emp-" + Configuracion.Instance().Cod_Empresa.ToString() + "-Lote-" + this.noLote.ToString() + "_" + DateTime.Now.ToOADate().ToString().Replace(",", "") + ".xls";
            DataParametros parametros = new DataParametros();
            parametros.Cargar();
            DataExcel excel = new DataExcel();
            string[] encabezado = { "LIBRO DE REGISTROS", parametros.NombreEmpresa, DataControlLote.Instance().getFechaCierreLote(this.periodo, this.noLote).ToShortDateString() };
            excel.Encabezado = encabezado;
            excel.Exportar(ds, nombrePdfExportado);
            excel = null;
            parametros = null;
        }

        /// <summary>
        /// Same query, plus a constant NoPoli column and the jewellery description column. The
        /// result is written into a copy of the comprooro.xls template from appDir\plantillas. The
        /// header carries the company name, NIF, address, postal code, phone, the lot date and the
        /// lot's closing date, in that order.
        /// </summary>
        void ExportarExcel_M1()
        {
            DataSet ds = new DataSet();
            SqlCommand cmdSql = new SqlCommand();
            cmdSql.Connection = Configuracion.Instance().Conexion;
            cmdSql.CommandText = "SELECT 8 AS NoPoli,  fc.NoRegistro as Lote, MIN(fc.Fecha) as Fecha, MIN(fc.Descripcion) as [Detalles Compra],MIN(fc.DescripcionJoyas) As [Detalles Joya], MIN(fc.DNI) AS DNI, MIN(fc.Nombre) As Nombre, MIN(fc.Apellido) As Apellidos,MIN(fc.Domicilio) AS Domicilio, SUM(ISNULL(fcr.Peso,0)) AS Peso,  SUM(ISNULL(Round(fcr.Peso * fcr.Precio,2),0))+SUM(ISNULL(round(fcr.Peso*CONVERT(Numeric(3,2),fc.Tag),2),0)) as [Importe] FROM FichaCompra fc LEFT JOIN FichaCompraResumen fcr ON fcr.Cod_Empresa=fc.Cod_Empresa AND fcr.Periodo=fc.Periodo AND fcr.NoRegistro = fc.NoRegistro LEFT JOIN TiposMaterial tm ON tm.Codigo = fcr.Tipo WHERE fc.Cod_Empresa=@empresa AND fc.NoLote = @lote AND fc.Periodo=@periodo GROUP BY fc.NoRegistro ORDER BY fc.NoRegistro";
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
            string[] encabezado = { parametros.NombreEmpresa, parametros.NIF, parametros.Direccion, parametros.CP, parametros.Telefono, DataControlLote.Instance().getFechaLote(noLote,0).ToShortDateString(), DataControlLote.Instance().getFechaCierreLote(this.periodo, this.noLote).ToShortDateString() };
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
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool cerrarAFin = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string[] commandLineArgs = System.Environment.GetCommandLineArgs();
            string strIniFile="";
            string strEjecutable = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            
            // An alternate ini file is accepted only when exactly one argument is given, since
            // element 0 is the program path.
            if (commandLineArgs.Length == 2)
            {
                strIniFile = commandLineArgs[1];
            }
            // With no tisajoyas.ini beside the executable, the installation dialog runs first.
            // Cancelling it ends the program before anything else is loaded.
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
                // The default ini is always loaded first, and a valid command-line ini is loaded
                // after it. If the named file does not exist, a message is shown and only the
                // default configuration stays in effect.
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
                // No message loop is running yet, so the return that follows is what actually ends
                // the program.
                Application.Exit();
                return;
            }
            // COM registration runs on every launch, just before the main form is shown.
            RegistrarDllsCOM();
            Application.Run(new frmMain());
        }

        static void RegistrarDllsCOM()
        {
            // Regsvr32 runs silently with /s. Neither process is awaited, so the main form can
            // open before registration finishes.
            System.Diagnostics.Process.Start("Regsvr32.exe", "\"" + Application.StartupPath + "\\CCJInterfaseAlrivanGest.dll\" /s");
            System.Diagnostics.Process.Start("Regsvr32.exe", "\"" + Application.StartupPath + "\\CryReportNetBridge.dll\" /s");
        }
    }
}
