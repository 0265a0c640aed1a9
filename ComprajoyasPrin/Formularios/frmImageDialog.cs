using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmImageDialog : Form
    {
        private static readonly string[] extensiones = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        private string directory = "";
        private int ticket;
        private string selectImage = "";

        public frmImageDialog()
        {
            InitializeComponent();
        }

        public string Directory
        {
            get { return directory; }
            set { directory = value; }
        }

        public int Ticket
        {
            get { return ticket; }
            set { ticket = value; }
        }

        public string SelectImage
        {
            get { return selectImage; }
        }

        private void frmImageDialog_Load(object sender, EventArgs e)
        {
            txtCarpeta.Text = directory ?? "";
            chkTodas.Enabled = ticket != 0;
            // Ticket 0 means there is no ticket to filter by. The list then always shows every
            // image, and the checkbox is locked.
            chkTodas.Checked = ticket == 0;
            lblTicket.Text = ticket != 0 ? "Ticket: " + ticket.ToString() : "";
            CargarImagenes();
            // A ticket with no matching photos falls back to showing all images. Changing Checked
            // raises chkTodas_CheckedChanged, which reloads the list.
            if (ticket != 0 && lstImagenes.Items.Count == 0)
                chkTodas.Checked = true;
        }

        private void CargarImagenes()
        {
            lstImagenes.Items.Clear();
            MostrarImagen(null);
            directory = txtCarpeta.Text.Trim();
            string carpeta = directory.Replace('\\', Path.DirectorySeparatorChar);
            if (carpeta == "" || !System.IO.Directory.Exists(carpeta))
                return;

            List<FileInfo> archivos = new List<FileInfo>();
            try
            {
                foreach (string archivo in System.IO.Directory.GetFiles(carpeta))
                {
                    if (Array.IndexOf(extensiones, Path.GetExtension(archivo).ToLower()) == -1)
                        continue;
                    if (!chkTodas.Checked && getIdTicket(Path.GetFileName(archivo)) != ticket)
                        continue;
                    archivos.Add(new FileInfo(archivo));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Newest first. The first item is then selected, which raises SelectedIndexChanged and
            // previews it.
            archivos.Sort((a, b) => b.LastWriteTime.CompareTo(a.LastWriteTime));
            lstImagenes.DisplayMember = "Name";
            foreach (FileInfo archivo in archivos)
            {
                lstImagenes.Items.Add(archivo);
            }
            if (lstImagenes.Items.Count > 0)
                lstImagenes.SelectedIndex = 0;
        }

        // Los nombres de las fotos llevan el ticket: 090930201_NoTk_IdFoto_CodFoto.jpg
        private int getIdTicket(string imageFileName)
        {
            string[] pos = imageFileName.Split('_');
            int id = -1;
            // The ticket is the second '_' field, e.g. "X_57_3_1.jpg" gives 57. A missing or
            // non-numeric field gives -1.
            if (pos.Length > 1 && int.TryParse(pos[1], out id))
                return id;
            return -1;
        }

        private void MostrarImagen(string archivo)
        {
            // The old image is detached before it is disposed, so the PictureBox never paints a
            // disposed image.
            Image anterior = pctImagen.Image;
            pctImagen.Image = null;
            if (anterior != null)
                anterior.Dispose();

            if (archivo == null)
                return;
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(archivo)))
                using (Image img = Image.FromStream(ms))
                {
                    // Copying into a new Bitmap lets both the stream and the source image be
                    // disposed, and the file is not kept open.
                    pctImagen.Image = new Bitmap(img);
                }
            }
            catch (Exception)
            {
                // An unreadable or non-image file just leaves the preview empty.
                pctImagen.Image = null;
            }
        }

        private string ArchivoSeleccionado()
        {
            if (lstImagenes.SelectedItem == null)
                return null;
            return ((FileInfo)lstImagenes.SelectedItem).FullName;
        }

        private void lstImagenes_SelectedIndexChanged(object sender, EventArgs e)
        {
            MostrarImagen(ArchivoSeleccionado());
        }

        private void lstImagenes_DoubleClick(object sender, EventArgs e)
        {
            btnAceptar_Click(sender, e);
        }

        private void chkTodas_CheckedChanged(object sender, EventArgs e)
        {
            CargarImagenes();
        }

        private void txtCarpeta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                CargarImagenes();
                e.Handled = true;
            }
        }

        private void btnExaminar_Click(object sender, EventArgs e)
        {
            if (System.IO.Directory.Exists(txtCarpeta.Text))
                folderBrowserDialog1.SelectedPath = txtCarpeta.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtCarpeta.Text = folderBrowserDialog1.SelectedPath;
                CargarImagenes();
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string archivo = ArchivoSeleccionado();
            if (archivo == null)
            {
                MessageBox.Show("Se esperaba una imagen.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // SelectImage is set only here. Setting DialogResult closes a modal dialog.
            selectImage = archivo;
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmImageDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the last preview image.
            MostrarImagen(null);
        }
    }
}
