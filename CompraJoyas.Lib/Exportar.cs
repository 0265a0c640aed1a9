/*
 * Writes purchase records as a comma-separated text file of quoted fields, two lines per record: a
 * B line with the amount and description and a T line with the person and address. ExportarFicha
 * checks the chosen model, and only TxtAgenciaTributaria leads to writing; free text is cleaned by
 * DepurarTextos or DepurarTextos_Formato1 first.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;




namespace CompraJoyas
{
    /*Objeto para exportar agencia tributaria modelo 600*/
    public class Exportar
    {
        public eModeloExportacion Modelo { get; set; }
        public String NombreArchivo { get; set; }



        /*Agencia tributaria*/
        private String Quote(String value)
        {
            return "\"" + value + "\"";
        }

        public void ExportarFicha(DataComprasItem[] registros)
        {
            // Any other model writes nothing and creates no file.
            if (Modelo == eModeloExportacion.TxtAgenciaTributaria)
                ExportarToTxtAgenciaTributaria(registros);
        }


        void ExportarToTxtAgenciaTributaria(DataComprasItem[] registros)
        {


            // Creates or overwrites the file; the finally block closes it even when a record
            // throws, leaving the lines written up to that point.
            StreamWriter fileOut = File.CreateText(NombreArchivo);
            try
            {
            foreach (DataComprasItem oRegistro in registros)
            {
                //Linea 1
                String line = Quote("B") + "," + Quote(oRegistro.NoRegistro.ToString()) + "," + Quote(oRegistro.Fecha.ToString("dd/MM/yyyy")) + ",";
                //Calculamos importe total
                String detalle = "";
                decimal importe_total = 0;
                foreach (DataComprasItemMaterial oMaterial in oRegistro.ResumenMateriales)
                {
                    detalle += oMaterial.Nombre + " " + oMaterial.Peso.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture) + "g ";
                    // Each material adds Precio times Peso rounded to cents, e.g. 2.5 at 18.2 adds
                    // 45.50.
                    importe_total += Math.Round(oMaterial.Precio * oMaterial.Peso, 2);
                }

                // The amount is written without a decimal point, as at least three integer digits
                // followed by two decimals: 45.5 becomes 04550 and 1234.56 becomes 123456.
                String[] importe = importe_total.ToString("000.00", System.Globalization.CultureInfo.InvariantCulture).Split('.');
                importe[0] = int.Parse(importe[0]).ToString("000");
                importe[1] = int.Parse(importe[1]).ToString("00");

                String descr = DepurarTextos(detalle + " " + oRegistro.DescripcionJoyas);
                // The description is the material summary plus DescripcionJoyas, cut to 240
                // characters after cleaning.
                if (descr.Length > 240) descr = descr.Substring(0, 240);
                line += Quote(descr) + "," + Quote(importe[0] + importe[1]);

                for (int i = 0; i < 12; i++)
                {
                    line += "," + Quote("");
                }

                fileOut.WriteLine(line);

                //Linea 2
                if (oRegistro.IdPais == 10 && String.IsNullOrEmpty(oRegistro.CodigoMunicipioModelo600)) throw new Exception("Muicipio " + oRegistro.CodigoMunicipio + " sin código modelo 600");
                // A record with IdPais 10 and no modelo 600 municipality code throws just before
                // this, after its B line has already been written.
                line = Quote("T") + "," + Quote(oRegistro.NoRegistro.ToString()) + "," + Quote(oRegistro.NIF) + ","
                       + Quote(DepurarTextos(oRegistro.Apellidos + " " + oRegistro.Nombre)) + ",";

                // NombreVia and Domicilio are uppercased before the stricter filter, so both must
                // be non-null.
                line += Quote(oRegistro.TipoVia) + "," + Quote(DepurarTextos_Formato1(oRegistro.NombreVia.ToUpper())) + "," + Quote(oRegistro.Numero.ToString()) + ",";
                line += Quote(DepurarTextos(oRegistro.Escalera)) + "," + Quote(oRegistro.Piso) + "," + Quote(oRegistro.Puerta) + "," + Quote(oRegistro.CodigoPais) + ",";
                line += Quote(DepurarTextos_Formato1(oRegistro.Domicilio.ToUpper())) + ",";
                line += Quote(oRegistro.IdPais == 10 ? oRegistro.CodigoProvincia : "") + ",";
                line += Quote(oRegistro.IdPais == 10 ? oRegistro.CodigoMunicipioModelo600 : "") + ",";
                line += Quote(oRegistro.IdPais == 10 ? oRegistro.CodigoPostal.ToString("00000") : "") + ",";
                line += Quote(oRegistro.Telefono) + "," + Quote(oRegistro.email);
                

                fileOut.WriteLine(line);
            }
            }
            finally
            {
                fileOut.Close();
            }
        }

        String DepurarTextos(String texto)
        {
            // Removes commas, turns carriage returns into spaces and drops line feeds, then strips
            // anything other than ASCII letters, digits, space and ( ) / + . , -; accented letters
            // are dropped too, so Peña becomes Pea.
            String patron = @"[^0-9a-zA-Z ()\/+.,-]";

            texto = texto.Replace(",", "").Replace("\r", " ").Replace("\n", "");

            texto = System.Text.RegularExpressions.Regex.Replace(texto, patron, string.Empty);

            return texto;
        }

        String DepurarTextos_Formato1(String texto)
        {
            // Same steps as DepurarTextos, but keeps only uppercase letters, digits, space,
            // period, comma and hyphen, so AVDA. PEÑÓN becomes AVDA. PEN.
            String patron = @"[^0-9A-Z .,-]";

            texto = texto.Replace(",", "").Replace("\r", " ").Replace("\n", "");

            texto = System.Text.RegularExpressions.Regex.Replace(texto, patron, string.Empty);

            return texto;
        }
    }
}
