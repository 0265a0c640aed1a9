/*
 * Exports the first table of a DataSet to Excel in two ways. Exportar writes an Excel 2003 XML
 * spreadsheet by hand: bold header lines, a bold row of column names, then one row per data row.
 * Exportar_conPlantilla drives Excel itself, opening a template read-only, filling fixed cells and
 * saving the result under a new name. Both read the Encabezado and Source properties, so these
 * must be set beforehand.
 */
using System;
using System.Data;
using System.IO;
using System.Security;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace CompraJoyas
{
    public class DataExcel
    {
        private DataSet ds;
        private string fileName;
        /// <summary>
        /// Header lines. Exportar writes any number of them; Exportar_conPlantilla needs at least
        /// seven, mapped to fixed template cells.
        /// </summary>
        private string[] encabezado;
        public string[] Encabezado
        {
            get
            {
                return encabezado;
            }
            set
            {
                encabezado = value;
            }
        }
        public DataSet Source
        {
            get
            {
                return ds;
            }
            set
            {
                ds = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public void Exportar()
        {
            StreamWriter sw = File.CreateText(this.fileName);
            sw.WriteLine("<?xml version=\"1.0\"?>");
            sw.WriteLine("<?mso-application progid=\"Excel.Sheet\"?>");

            sw.WriteLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"");
            sw.WriteLine("xmlns:o=\"urn:schemas-microsoft-com:office:office\"");
            sw.WriteLine("xmlns:x=\"urn:schemas-microsoft-com:office:excel\"");
            sw.WriteLine("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"");
            sw.WriteLine("xmlns:html=\"http://www.w3.org/TR/REC-html40\">");

            sw.WriteLine("<Styles>");
            sw.WriteLine("<Style ss:ID=\"Default\" ss:Name=\"Normal\">");
            sw.WriteLine("</Style>");
            sw.WriteLine("<Style ss:ID=\"sNegrita\">");
            sw.WriteLine("<Font x:Family=\"Swiss\" ss:Bold=\"1\"/>");
            sw.WriteLine("</Style>");
            sw.WriteLine("</Styles>");

            //Inicio Hoja
            sw.WriteLine("<Worksheet ss:Name=\"Hoja1\">");
            sw.WriteLine("<Table>");
            // An empty row first, so the sheet's content starts on row 2.
            sw.WriteLine("<Row></Row>");

            //Inicio del Encabezado
            if (this.encabezado != null)
            {
                foreach (string info in this.encabezado)
                {
                    // SecurityElement.Escape turns characters such as < and & into XML entities,
                    // so the text cannot break the file's markup.
                    sw.WriteLine("<Row><Cell ss:StyleID=\"sNegrita\"><Data ss:Type=\"String\">" + SecurityElement.Escape(info) + "</Data></Cell></Row>");
                }
                sw.WriteLine("<Row></Row>");
            }
            //Fin del Encabezado

            int colCount = ds.Tables[0].Columns.Count;

            //Inicio de los campos
            sw.WriteLine("<Row>");
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                sw.WriteLine("<Cell ss:StyleID=\"sNegrita\"><Data ss:Type=\"String\">" + SecurityElement.Escape(col.ColumnName) + "</Data></Cell>");
            }
            sw.WriteLine("</Row><Row></Row>");
            //Fin de los campos

            //Inicio de los datos
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                sw.WriteLine("<Row>");
                for (int i = 0; i < colCount; i++)
                {
                    string tipo = this.TypeName(ds.Tables[0].Columns[i].DataType.Name);
                    // Numbers have any comma replaced with a dot, because SpreadsheetML expects a
                    // dot as the decimal point. For example, 12,5 from a comma-decimal culture is
                    // written as 12.5.
                    sw.WriteLine("<Cell><Data ss:Type=\"" + tipo + "\">" + (tipo == "Number" ? dr[i].ToString().Replace(',', '.') : SecurityElement.Escape(dr[i].ToString())) + "</Data></Cell>");    
                }

                sw.WriteLine("</Row>");
            }
            //Fin de los datos

            //Fin de la Hoja
            sw.WriteLine("</Table>");
            sw.WriteLine("</Worksheet>");
            sw.WriteLine("</Workbook>");
            sw.Close();
            sw = null;
        }

        /// <summary>
        /// Only Double, Int32 and Decimal columns become Number cells; every other type, dates
        /// included, is written as text.
        /// </summary>
        private string TypeName(string type)
        {
            if (type == "Double" || type == "Int32" || type == "Decimal")
                return "Number";
            else
                return "String";
        }

        /// <summary>
        /// Sets Source and FileName, then runs the export, so later calls reuse these values.
        /// </summary>
        public void Exportar(DataSet ds, string fileName)
        {
            this.fileName = fileName;
            this.ds = ds;
            this.Exportar();
        }

        public void Exportar_conPlantilla(string excelPlantilla, string excelNuevo)
        {
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Worksheet ws = null;
            // The third argument opens the template read-only, so the template itself is never
            // changed; the result is saved under excelNuevo.
            Workbook wb = excel.Workbooks.Open(excelPlantilla, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
            try
            {
                ws = (Worksheet)wb.ActiveSheet;

                this.SetValueCell(ws, "C4",this.encabezado[0]);
                this.SetValueCell(ws, "C5", this.encabezado[1]);
                this.SetValueCell(ws, "C6", this.encabezado[2]);
                this.SetValueCell(ws, "C7", this.encabezado[3]);
                this.SetValueCell(ws, "C8", this.encabezado[4]);

                // Fixed cells: encabezado[0..4] fill C4 through C8, and [5] and [6] fill E10 and
                // H10.
                this.SetValueCell(ws, "E10", this.encabezado[5]);
                this.SetValueCell(ws, "H10", this.encabezado[6]);

                int colCount = this.ds.Tables[0].Columns.Count;
                int rowCount = this.ds.Tables[0].Rows.Count;

                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        // Data starts at row 13 and column A, with the column letter taken from
                        // the character code. For example, i=1, j=2 gives C14; only single-letter
                        // columns are produced.
                        string celda = ((char)(65 + j)).ToString() + (13 + i).ToString();
                        this.SetValueCell(ws, celda, this.ds.Tables[0].Rows[i][j]);                        
                    }
                }
                ws.SaveAs(excelNuevo,System.Type.Missing,System.Type.Missing,System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes without saving and quits Excel even after a failure, so no Excel process
                // is left running.
                wb.Close(false, excelNuevo, null);
                wb = null;
                excel.Quit();
                ws = null;
                excel = null;
            }
        }

        private void SetValueCell(Worksheet sheet, string cellName, object value)
        {
            Range rg = sheet.get_Range(cellName, System.Reflection.Missing.Value);
            rg.set_Value(null, value);
        }
    }
}
