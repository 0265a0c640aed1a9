/*
 * Dialog that asks for a customer's identity document, either a NIF or a passport number. The
 * dialog's DialogResult is true, and TipoDoc and NoDocumento hold what was entered. Return in an
 * empty field moves focus to the other field, and Return in a filled field accepts. A background
 * thread clears Cargando after one second. Until then, Return in the NIF box is ignored, which
 * stops a key press from the calling window from closing the dialog at once.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;

namespace CJTicket
{
    /// <summary>
    /// Interaction logic for wpfClienteID.xaml
    /// </summary>
    public partial class wpfClienteID : Window
    {
        public int TipoDoc { get; set; }
        public string NoDocumento { get; set; }
        public int CodigoPostal { get; set; }
        /// <summary>
        /// Written by the TerminarCarga thread and read by TxtNIF_KeyUp; only the NIF box checks
        /// it.
        /// </summary>
        private bool Cargando = true;

        public wpfClienteID()
        {
            Cargando = true;
            InitializeComponent();
            TxtNIF.Focus();
            Thread t = new Thread(TerminarCarga);
            t.Start();
        }
        private void TerminarCarga()
        {
            System.Threading.Thread.Sleep(1000);
            Cargando = false;
        }
        private void btnAceptar_Click(object sender, RoutedEventArgs e)
        {
            Aceptar();
        }

        private void btnCancelar_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {            
            if (e.Key == Key.Escape)
            {
                e.Handled = false;
                this.Close();
            }
        }

        /// <summary>
        /// An empty NIF moves to the passport field; any other text accepts at once.
        /// </summary>
        private void TxtNIF_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Return && !Cargando)
            {
                if (TxtNIF.Text.Trim() == string.Empty)
                {
                    TxtPasaporte.Focus();
                }
                else
                    Aceptar();
            }            
        }

        private void TxtPasaporte_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (TxtPasaporte.Text.Trim() == string.Empty)
                {
                    TxtNIF.Focus();

                }
                else
                    Aceptar();
            }            
        }

        private void Aceptar()
        {
            // TipoDoc is 1 (passport) only when the NIF is blank and the passport is not. In every
            // other case it is 0 and NoDocumento takes the untrimmed NIF text, which may be empty.
            TipoDoc = 0;
            if (TxtNIF.Text.Trim() == string.Empty && TxtPasaporte.Text.Trim() != string.Empty)
            {
                TipoDoc = 1;
                NoDocumento = TxtPasaporte.Text;
            }
            else
                NoDocumento = TxtNIF.Text;

            DialogResult = true;
        }

        private void TextBox_Format(object sender, TextChangedEventArgs e)
        {            
            // Setting Text moves the caret, so the old position is restored afterwards. For
            // example, typing "ab" with the caret at 2 becomes "AB" with the caret still at 2.
            TextBox textBox = (TextBox)sender;
            int posicion = textBox.CaretIndex;
            textBox.Text = textBox.Text.ToUpper();
            textBox.Select(posicion, 0);
        }
    }
}
