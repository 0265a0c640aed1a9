// Stand-in (sustituto) de Microsoft.Office.Interop.Excel: Excel es un programa anfitrion que aqui no se puede tener.
// Solo los miembros que llama DataExcel.Exportar_conPlantilla. No abre la plantilla: guarda las celdas escritas
// en un archivo de texto (celda TAB valor, una por linea) con el nombre pedido en SaveAs.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public interface Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public object ActiveSheet { get; } = new Worksheet();
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }
    }

    public class Worksheet
    {
        readonly SortedDictionary<string, object> celdas = new SortedDictionary<string, object>();

        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(celdas, Cell1.ToString());
        }

        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            using (StreamWriter sw = File.CreateText(Filename))
                foreach (KeyValuePair<string, object> c in celdas)
                    sw.WriteLine(c.Key + "\t" + c.Value);
        }
    }

    public class Range
    {
        readonly SortedDictionary<string, object> celdas;
        readonly string celda;

        internal Range(SortedDictionary<string, object> celdas, string celda) { this.celdas = celdas; this.celda = celda; }

        public void set_Value(object RangeValueDataType, object value) { celdas[celda] = value; }
    }
}
