// Stand-in (sustituto) de Crystal Reports (CrystalDecisions), un motor de informes que aqui no se puede tener.
// Solo los miembros que llama CompraJoyas. No dibuja los disenos .rpt: lo que recibe un informe (archivo, conexion,
// parametros, datos e impresora) se pasa a algo que una persona puede leer: la vista previa lo muestra en el visor,
// la impresion lo escribe en un archivo de texto de la carpeta Impresiones junto al ejecutable, y la exportacion
// escribe el archivo pedido (PDF con ese texto, o texto).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum PaperOrientation { DefaultPaperOrientation = 0, Portrait = 1, Landscape = 2 }
    public enum ExportFormatType { NoFormat = 0, CrystalReport = 1, RichText = 2, WordForWindows = 3, Excel = 4, PortableDocFormat = 5, Text = 8 }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public abstract class ParameterValue { }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue> { }

    public class ParameterField
    {
        public string Name { get; set; }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }

    /* sin el diseno .rpt no se sabe cuantos parametros tiene: se crean al pedirlos */
    public class ParameterFields
    {
        readonly List<ParameterField> campos = new List<ParameterField>();

        public int Count { get { return campos.Count; } }

        public ParameterField this[int indice]
        {
            get
            {
                while (campos.Count <= indice) campos.Add(new ParameterField { Name = "Parametro" + campos.Count });
                return campos[indice];
            }
        }

        public ParameterField this[string nombre]
        {
            get
            {
                ParameterField campo = campos.Find(c => string.Equals(c.Name, nombre, StringComparison.OrdinalIgnoreCase));
                if (campo == null) campos.Add(campo = new ParameterField { Name = nombre });
                return campo;
            }
        }

        internal IEnumerable<ParameterField> Todos { get { return campos; } }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Table
    {
        public string Name { get; set; }
        public string Location { get; set; }
        public TableLogOnInfo LogOnInfo { get; private set; }
        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo) { LogOnInfo = logOnInfo; }
    }

    public class Tables : List<Table> { }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public PaperOrientation PaperOrientation { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        object datos;

        public string FileName { get; private set; }
        public Database Database { get; } = new Database();
        public ParameterFields ParameterFields { get; } = new ParameterFields();
        public PrintOptions PrintOptions { get; } = new PrintOptions();

        /// <summary>
        /// Load only keeps the path and never opens or checks the file, so a missing or invalid
        /// .rpt is not reported here, while Crystal Reports throws when the report cannot be
        /// loaded.
        /// </summary>
        public void Load(string filename) { FileName = filename; }
        public void SetDataSource(DataSet dataSet) { datos = dataSet; }
        public void SetDataSource(DataTable dataTable) { datos = dataTable; }

        public void SetParameterValue(string nombre, object valor)
        {
            ParameterFields[nombre].CurrentValues.Clear();
            ParameterFields[nombre].CurrentValues.Add(new ParameterDiscreteValue { Value = valor });
        }

        public void SetParameterValue(int indice, object valor)
        {
            ParameterFields[indice].CurrentValues.Clear();
            ParameterFields[indice].CurrentValues.Add(new ParameterDiscreteValue { Value = valor });
        }

        /* el contenido del informe, legible */
        public string Texto()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Informe: " + Path.GetFileName((FileName ?? "").Replace('\\', '/')));
            foreach (Table t in Database.Tables)
                sb.AppendLine("Tabla: " + t.Name + " (" + t.Location + ")" + (t.LogOnInfo == null ? "" : " servidor " + t.LogOnInfo.ConnectionInfo.ServerName + ", base de datos " + t.LogOnInfo.ConnectionInfo.DatabaseName));
            foreach (ParameterField p in ParameterFields.Todos)
            {
                List<string> valores = new List<string>();
                foreach (ParameterValue v in p.CurrentValues)
                    valores.Add(Convert.ToString((v as ParameterDiscreteValue)?.Value));
                sb.AppendLine(p.Name + ": " + string.Join(" | ", valores));
            }
            DataSet ds = datos as DataSet;
            if (datos is DataTable)
            {
                ds = new DataSet();
                ds.Tables.Add(((DataTable)datos).Copy());
            }
            if (ds != null)
                foreach (DataTable tabla in ds.Tables)
                {
                    sb.AppendLine();
                    List<string> columnas = new List<string>();
                    foreach (DataColumn c in tabla.Columns) columnas.Add(c.ColumnName);
                    sb.AppendLine(string.Join("\t", columnas));
                    foreach (DataRow fila in tabla.Rows) sb.AppendLine(string.Join("\t", fila.ItemArray));
                }
            return sb.ToString();
        }

        /// <summary>
        /// The collated flag and the page range are ignored: every call writes the whole text to a
        /// new file under Impresiones and nothing goes to a printer.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Impresiones");
            Directory.CreateDirectory(carpeta);
            string impresora = string.IsNullOrEmpty(PrintOptions.PrinterName) ? "predeterminada" : PrintOptions.PrinterName;
            string archivo = Path.Combine(carpeta, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Path.GetFileNameWithoutExtension((FileName ?? "").Replace('\\', '/')) + ".txt");
            File.WriteAllText(archivo, "Impresora: " + impresora + "\r\nCopias: " + nCopies + "\r\n" + Texto());
        }

        /// <summary>
        /// Only PDF gets its own output; every other format, Excel and Word included, is written as
        /// the plain text from Texto, whereas Crystal Reports writes the requested format.
        /// </summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            if (formatType == ExportFormatType.PortableDocFormat)
                EscribirPdf(fileName, Texto().Replace("\r", "").Split('\n'));
            else
                File.WriteAllText(fileName, Texto());
        }

        /* PDF minimo: una pagina por cada 60 lineas, en Courier */
        static void EscribirPdf(string archivo, string[] lineas)
        {
            int paginas = Math.Max(1, (lineas.Length + 59) / 60);
            List<string> objetos = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>" };
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < paginas; p++)
            {
                StringBuilder c = new StringBuilder("BT /F1 9 Tf 40 800 Td 12 TL\n");
                for (int i = p * 60; i < Math.Min(lineas.Length, (p + 1) * 60); i++)
                    c.Append("(" + lineas[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\t", "  ") + ") '\n");
                c.Append("ET");
                objetos.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(c.ToString()) + " >>\nstream\n" + c + "\nendstream");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objetos.Count + " 0 R >>");
                kids.Append(objetos.Count + " 0 R ");
            }
            objetos[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + paginas + " >>";

            Encoding enc = Encoding.GetEncoding(1252);
            using (MemoryStream ms = new MemoryStream())
            {
                List<long> posiciones = new List<long>();
                Action<string> escribir = s => { byte[] b = enc.GetBytes(s); ms.Write(b, 0, b.Length); };
                escribir("%PDF-1.4\n");
                for (int i = 0; i < objetos.Count; i++)
                {
                    posiciones.Add(ms.Position);
                    escribir((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                escribir("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long pos in posiciones) escribir(pos.ToString("0000000000") + " 00000 n \n");
                escribir("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(archivo, ms.ToArray());
            }
        }

        /// <summary>
        /// Close and Dispose do nothing here, while the Crystal Reports document releases its
        /// engine resources.
        /// </summary>
        public void Close() { }
        public void Dispose() { }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    /* el visor muestra el texto del informe */
    public class CrystalReportViewer : UserControl
    {
        readonly TextBox texto = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9) };
        object reportSource;

        public CrystalReportViewer() { Controls.Add(texto); }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                CrystalReports.Engine.ReportDocument informe = value as CrystalReports.Engine.ReportDocument;
                // Only a ReportDocument is shown; any other source, such as a path string to a
                // .rpt that the Crystal viewer would load itself, leaves the box empty.
                texto.Text = informe == null ? "" : informe.Texto().Replace("\r\n", "\n").Replace("\n", "\r\n");
                texto.Select(0, 0);
            }
        }

        /// <summary>
        /// Prints one copy straight away with no printer dialog, and does nothing when the source
        /// is not a ReportDocument.
        /// </summary>
        public void PrintReport()
        {
            (reportSource as CrystalReports.Engine.ReportDocument)?.PrintToPrinter(1, false, 0, 0);
        }
    }
}
