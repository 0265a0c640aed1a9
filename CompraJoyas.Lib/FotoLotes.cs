/*
 * Moves ticket photos from the FichaOrigenFoto folder into its backup subfolder, logging each
 * step. A photo moves when the ticket code in its file name is among those
 * DataTicketsAdmin.getTicketsCerrados returns. Directory.GetFiles lists only files directly in
 * that folder, so moved photos are not seen again.
 */
using System;
using System.Linq;
using System.IO;

namespace CompraJoyas
{
    public class Mantenimiento
    {
        private int[] tickets;

        public void limpiarFotosLotesCerrados()
        {
            DataParametros prm = new DataParametros();
            prm.Cargar();
            Log.WriteLine(DateTime.Now.ToString());
            Log.WriteLine("Limpiar Fotos Lotes Cerrados");
            Log.WriteLine(prm.FichaOrigenFoto);

            // The backup folder is created first so every move has a target.
            if (!System.IO.Directory.Exists(prm.FichaOrigenFoto + @"\backup"))
            {
                System.IO.Directory.CreateDirectory(prm.FichaOrigenFoto + @"\backup");
            }

            string[] files = Directory.GetFiles(prm.FichaOrigenFoto);


            DataTicketsAdmin ticketsAdmin = new DataTicketsAdmin();
            tickets = ticketsAdmin.getTicketsCerrados();
            if (tickets.Length != 0)
            {
                Log.WriteLine("tickets: " + tickets.Length); 
                foreach (String f in files)
                {
                    string s = Path.GetFileName(f);
                    int noTicket = getIdTicket(s);
                    Log.WriteLine(s + "  <--> " + noTicket.ToString());
                    if (noTicket != -1)
                    {

                        if (tickets.Contains(noTicket))
                        {
                            Log.WriteLine("Mover  " + prm.FichaOrigenFoto + @"\" + s + @" -->" + prm.FichaOrigenFoto + @"\backup\" + s);
                            try
                            {
                                // A failed move, such as a name already present in backup, is
                                // logged and the loop goes on with the next file.
                                File.Move(prm.FichaOrigenFoto + @"\" + s, prm.FichaOrigenFoto + @"\backup\" + s);
                            }
                            catch (Exception err)
                            {
                                Log.WriteLine(err.Message);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Takes the second underscore-separated part as the ticket code, e.g. "a_57_b.jpg" gives
        /// 57. A name without an underscore gives -1. A non-numeric second part gives 0, because
        /// TryParse sets its output to 0 when it fails.
        /// </summary>
        private int getIdTicket(string imageFileName)
        {
            // 090930201_NoTk_IdFoto_CodFoto.jpg
            string[] pos = imageFileName.Split('_');
            int id = -1;
            if (pos.Length > 1)
            {
                int.TryParse(pos[1], out id);
                return id;
            }
            return -1;
        }

    
    }
}
