using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;

namespace CompraJoyas
{
    /* Imagen de una ficha para enviar a la Policia: la foto de la compra con una
       cabecera blanca encima con los datos de la empresa, la fecha, el lote y el cliente. */
    public class FichaJPG
    {
        /// <summary>
        /// Setters turn null into "", so these are never null and LineasCabecera can compare them
        /// with "".
        /// </summary>
        private string empresa = "";
        private string direccion = "";
        private string fecha = "";
        private string lote = "";
        private string nombre = "";
        private string apellidos = "";
        private string nif = "";

        public string Empresa
        {
            get { return empresa; }
            set { empresa = value ?? ""; }
        }
        public string Direccion
        {
            get { return direccion; }
            set { direccion = value ?? ""; }
        }
        public string Fecha
        {
            get { return fecha; }
            set { fecha = value ?? ""; }
        }
        public string Lote
        {
            get { return lote; }
            set { lote = value ?? ""; }
        }
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value ?? ""; }
        }
        public string Apellidos
        {
            get { return apellidos; }
            set { apellidos = value ?? ""; }
        }
        public string NIF
        {
            get { return nif; }
            set { nif = value ?? ""; }
        }

        public FichaJPG()
        {
        }

        public void Crear(string imagenOrigen, string jpgDestino)
        {
            // la foto se lee por un FileStream y no con Image.FromFile: asi no queda bloqueada y la ruta
            // pasa por System.IO (tambien las rutas escritas con \ cuando corre en Mono)
            using (FileStream origen = new FileStream(imagenOrigen, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (Image foto = Image.FromStream(origen))
            {
                int ancho = foto.Width;
                // Font size follows the photo width with a 10 px floor. For example, 1100 px wide
                // gives 20 px, and 440 px wide would give 8 px, raised to 10.
                float tamLetra = Math.Max(10f, ancho / 55f);

                using (Font fuente = new Font(FontFamily.GenericSansSerif, tamLetra, FontStyle.Regular, GraphicsUnit.Pixel))
                using (Font fuenteNegrita = new Font(FontFamily.GenericSansSerif, tamLetra * 1.2f, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    string[] lineas = LineasCabecera();
                    int alto_linea = (int)Math.Ceiling(tamLetra * 1.6f);
                    int margen = (int)Math.Ceiling(tamLetra * 0.8f);
                    // For example, with tamLetra 20: alto_linea 32, margen 16, and three lines
                    // give 16*2 + 32*3 = 128 px of header.
                    int alto_cabecera = margen * 2 + alto_linea * lineas.Length;

                    using (Bitmap ficha = new Bitmap(ancho, foto.Height + alto_cabecera))
                    {
                        using (Graphics g = Graphics.FromImage(ficha))
                        {
                            // Gives the header its white background. Without it the area above the
                            // photo is left unpainted.
                            g.Clear(Color.White);
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                            g.TextRenderingHint = TextRenderingHint.AntiAlias;
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                            float y = margen;
                            for (int i = 0; i < lineas.Length; i++)
                            {
                                g.DrawString(lineas[i], i == 0 ? fuenteNegrita : fuente, Brushes.Black,
                                    new RectangleF(margen, y, ancho - margen * 2, alto_linea), StringFormat.GenericTypographic);
                                y += alto_linea;
                            }
                            // Drawn one pixel above the photo's top edge so that DrawImage, which
                            // starts at alto_cabecera, does not paint over the rule.
                            g.DrawLine(Pens.Black, 0, alto_cabecera - 1, ancho, alto_cabecera - 1);
                            g.DrawImage(foto, new Rectangle(0, alto_cabecera, ancho, foto.Height));
                        }

                        // GDI+ recibe la ruta tal cual: con el separador del sistema
                        DataGeneral.Instance().saveJpeg(jpgDestino.Replace('\\', Path.DirectorySeparatorChar), ficha, 85L);
                    }
                }
            }
        }

        /// <summary>
        /// The company line and the Fecha/Lote line are always present, so there are at least two
        /// lines. The address, name and NIF lines are left out when empty.
        /// </summary>
        private string[] LineasCabecera()
        {
            List<string> lineas = new List<string>();
            lineas.Add(empresa);
            if (direccion != "")
                lineas.Add(direccion);
            lineas.Add("Fecha: " + fecha + "    Lote: " + lote);
            if (nombre != "" || apellidos != "")
                lineas.Add("Nombre: " + nombre + "    Apellidos: " + apellidos);
            if (nif != "")
                lineas.Add("NIF: " + nif);
            return lineas.ToArray();
        }
    }
}
