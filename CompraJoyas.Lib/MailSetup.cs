/*
 * Holds mail sending settings, read from mail.cfg in the entry assembly's folder on construction
 * and written back by Save. The sender name defaults to the company name from DataParametros. Save
 * stores it empty while it equals that name, so a later company rename carries over. The password
 * is plain in memory and encrypted in the file through DataGeneral.
 */
using System;
using System.IO;
using System.Reflection;

namespace CompraJoyas
{
    public class MailSetup
    {
        private string host;
        private string from_mail;
        private string from_name;
        private string user;
        private string password;
        private string appDir;

        public MailSetup()
        {
            appDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            Load();
     }

        #region set/get
        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        public string From_mail
        {
            get { return from_mail; }
            set { from_mail = value; }
        }
        public string From_name
        {
            get { return from_name; }
            set { from_name = value; }
        }
        public string User
        {
            get { return user; }
            set { user = value; }
        }
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        public bool EnableSsl { get; set; }
        #endregion

        private void Load()
        {
            StreamReader fileConfig = null;
            try
            {
                DataParametros prm = new DataParametros();
                prm.Cargar();
                from_name = prm.NombreEmpresa;
                prm = null;
                // A missing or unreadable file throws, Load rethrows it, and so the constructor
                // fails.
                fileConfig = File.OpenText(appDir + @"\mail.cfg");

                while (fileConfig.EndOfStream == false)
                {
                    // Each line splits at its first "=" only, so a value may itself contain "=".
                    // Keys are trimmed and compared without case. Lines without "=" and unknown
                    // keys are ignored.
                    String[] data = fileConfig.ReadLine().Split(new Char[] { '=' }, 2);
                    if (data.Length > 1)
                    {
                        String tmpValue = data[1].Trim();

                        switch (data[0].Trim().ToLower())
                        {
                            case "from_mail":
                                from_mail = tmpValue;
                                break;
                            case "from_name":
                                // An empty from_name keeps the company name set above.
                                if (tmpValue != "") from_name = tmpValue;
                                break;
                            case "host":
                                host = tmpValue;
                                break;
                            case "user":
                                user = tmpValue;
                                break;
                            case "password":
                                password = DataGeneral.Instance().Desencript(tmpValue);
                                break;
                            case "enablessl":
                                // Only "true" in any case or "1" turns SSL on; any other value
                                // turns it off.
                                EnableSsl = (tmpValue.ToLower() == "true" || tmpValue == "1") ? true : false;
                                break;


                        }
                    }
                }

            }
            catch(Exception error)
            {
                throw error;
            }finally
            {
                if(fileConfig != null)fileConfig.Close();
            }

        }

        public void Save()
        {

            DataParametros prm = new DataParametros();
            prm.Cargar();
            if(from_name == prm.NombreEmpresa) from_name = "";
            prm = null;

            // Keys are written in a fixed order, but Load accepts them in any order.
            string[] lineas = { 
                "host=" + host,
                "user=" + user,
                "password=" + DataGeneral.Instance().Encript(password),
                "from_mail=" + from_mail,
                "from_name=" + from_name,
                "enablessl=" + (EnableSsl ? "1" : "0")
                                  };
            File.WriteAllLines(appDir + @"\mail.cfg", lineas);
        }
    }
}
