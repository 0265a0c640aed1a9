/*
 * Keeps per-user key/value pairs in memory, loaded from a "key=value" text file named after the
 * Windows user and written back by SalvarEstados.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CompraJoyas
{
    public class Estados
    {
        Dictionary<string, string> data;
        /// <summary>
        /// Relative path, resolved against the process's current directory.
        /// </summary>
        string filename = System.Windows.Forms.SystemInformation.UserName + "_state.dat";

        public Estados()
        {
            data = new Dictionary<string, string>();
            if (File.Exists(filename))
            {
                StreamReader file = new StreamReader(filename);
                while (!file.EndOfStream)
                {
                    string line = file.ReadLine();
                    if (line != "")
                    {
                        // Splits only at the first '=', so values may contain '='; each non-empty
                        // line needs an '=' and a unique key, or the constructor throws.
                        string[] pair = line.Split(new char[] { '=' }, 2);
                        data.Add(pair[0], pair[1]);
                    }
                }
                file.Close();
            }
        }


        /// <summary>
        /// Returns "" for a missing or null key, since the lookup exception is caught.
        /// </summary>
        public string getEstado(string key)
        {
            string res = "";
            try
            {
                res = data[key];
            }
            catch (Exception)
            {
                // La clave no se encuentra en la lista
            }

            return res;
        }

        public void setEstado(string key, string valor)
        {
            if (data.ContainsKey(key))
            {
                data[key] = valor;
            }
            else
            {
                data.Add(key, valor);
            }
        }

        public void SalvarEstados()
        {
            // Passing false overwrites the file instead of appending.
            System.IO.StreamWriter file = new System.IO.StreamWriter(filename, false);
            foreach (KeyValuePair<string, string> item in data)
            {
                file.WriteLine(item.Key + "=" + item.Value);
            }
            file.Close();
        }
    }
}
