// Stand-in (sustituto) de la libreria externa TSUTCrypto (clsCrypto), que aqui no se puede tener.
// Cifrado simetrico real (AES, clave e IV derivados de la clave dada con SHA-256); el texto cifrado va en Base64
// y UnEncryptStr devuelve exactamente el texto original.
using System;
using System.Security.Cryptography;
using System.Text;

namespace TSUTCrypto
{
    public class clsCrypto
    {
        static Aes Crear(string clave)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(clave));
                aes.Key = hash;
                byte[] iv = new byte[16];
                Array.Copy(sha.ComputeHash(hash), iv, 16);
                aes.IV = iv;
            }
            return aes;
        }

        public string EncryptStr(string texto, string clave)
        {
            using (Aes aes = Crear(clave))
            {
                byte[] datos = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        public string UnEncryptStr(string cifrado, string clave)
        {
            using (Aes aes = Crear(clave))
            {
                byte[] datos = Convert.FromBase64String(cifrado);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(datos, 0, datos.Length));
            }
        }
    }
}
