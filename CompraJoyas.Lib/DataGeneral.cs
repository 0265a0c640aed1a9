/*
 * Shared helpers: quoting text for SQL literals, encrypting and decrypting strings, saving JPEGs
 * at a chosen quality and proportional image resizing. One lazily created instance serves all
 * callers, and the methods keep no state between calls.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace CompraJoyas
{
    public class DataGeneral
    {
        private static DataGeneral instance;

        private DataGeneral()
        {
        }

        public static DataGeneral Instance()
        {
            if (instance == null)
                instance = new DataGeneral();
            return instance;
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal; for example,
        /// d'oro becomes d''oro. Null or empty input gives "".
        /// </summary>
        public string getCadenaDatosValida(string cadena)
        {
            if (string.IsNullOrEmpty(cadena))
                return "";
            return cadena.Replace("'", "''");
        }

        /// <summary>
        /// Any exception from the encryption class is swallowed, so failure returns "".
        /// </summary>
        public string Encript(String cadena)
        {
            string str = "";
            try
            {

                TSUTCrypto.clsCrypto cript = new TSUTCrypto.clsCrypto();
                str = cript.EncryptStr(cadena, "CRYPTO_KEY_PLACEHOLDER");
            }
            catch (System.Exception)
            {
            }
            return str;
        }

        /// <summary>
        /// Input containing ';' is read as numeric codes, each XORed with a cycling character of
        /// the clave to give one output character. Any other input goes to the encryption class,
        /// where failures return "". A non-numeric code throws.
        /// </summary>
        public string Desencript(string strEncript)
        {

            string str = "";
            string[] chr = strEncript.Split(';');
            
            if (chr.Length > 1)
            {
                string clave = "XOR_KEY_PLACEHOLDER";
                int j = 0;
                for (int i = 0; i < chr.Length; i++)
                {
                    char c = Convert.ToChar(Convert.ToInt16(chr[i]) ^ Convert.ToInt16(clave[j++]));
                    str += c;
                    if (j == clave.Length - 1)
                        j = 0;
                }
            }
            else
            {
                
                try
                {
                    TSUTCrypto.clsCrypto cript = new TSUTCrypto.clsCrypto();
                    str = cript.UnEncryptStr(strEncript, "CRYPTO_KEY_PLACEHOLDER");
                }
                catch (System.Exception)
                {
                }

            }
            
            return str;
        }
        
        /// <summary>
        /// Saves at the given JPEG quality, overwriting any file at path. If no JPEG encoder is
        /// installed it returns without creating a file.
        /// </summary>
        public void saveJpeg(string path, Bitmap img, long quality)
        {
            EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            ImageCodecInfo jpegCodec = this.getEncoderInfo("image/jpeg");

            if (jpegCodec == null)
                return;

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;

            using (System.IO.FileStream archivo = System.IO.File.Create(path)) img.Save(archivo, jpegCodec, encoderParams);
        }

        /// <summary>
        /// Returns null when no installed encoder matches the MIME type.
        /// </summary>
        private ImageCodecInfo getEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            for (int i = 0; i < encoders.Length; ++i)
            {
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            }
            return null;
        }

        /// <summary>
        /// Scales by the smaller of the two ratios to keep the aspect ratio. Example: 800x600 into
        /// 200x200 gives ratios 0.25 and 0.333, so 0.25 is used and the result is 200x150. Sizes
        /// are truncated to whole pixels, and the caller owns the new bitmap.
        /// </summary>
        public System.Drawing.Image resizeImage(System.Drawing.Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }
    }
}
