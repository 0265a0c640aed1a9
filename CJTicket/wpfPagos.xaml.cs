/*
 * Payment-method dialog: the user picks cash, cheque or transfer by pressing Return on one of
 * several focusable Border panels. Each panel's Tag names an eTipoPago value. The chosen method
 * and an optional cheque concept are returned through properties once DialogResult is set to true.
 * Amounts above 1000 disable the cash panel. The escucharTeclado flag makes the dialog ignore the
 * first key press on a panel after each activation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Reflection;
using System.IO;

namespace CJTicket
{
    /// <summary>
    /// Interaction logic for wpfPagos.xaml
    /// </summary>
    public partial class wpfPagos : Window
    {
        public enum eTipoPago { Efectico = 0, Cheque = 1, Transferencia = 2 }    
        /// <summary>
        /// Stays 0 when the parameterless constructor is used, so cash is then allowed.
        /// </summary>
        decimal ImportePagar;
        /// <summary>
        /// Cleared on every activation and set again by the first key press on a panel.
        /// </summary>
        bool escucharTeclado;

        public eTipoPago PagoSeleccionado { get; set; }
        public string Concepto { get; set; }        

        public wpfPagos(decimal importePagar)
        {
            ImportePagar = importePagar;
            Inicializar();
        }

        public wpfPagos()
        {
            Inicializar();
        }
        private void Inicializar()
        {
            Concepto = "";
            InitializeComponent();
            string path;
            path = Assembly.GetEntryAssembly().Location;
            path = System.IO.Path.GetDirectoryName(path);

            // For example, 1500 focuses Border2 and disables Border1, while 1000 still allows
            // cash.
            if (ImportePagar <= 1000)
            {
                Border1.Focus();   
            }
            else
            {
                Border2.Focus();
                Border1.IsEnabled = false;
            }

            lblImporte.Content = ImportePagar.ToString("0.00") + "€";
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            WindowState = WindowState.Normal;
            escucharTeclado = false;            
        }

        /// <summary>
        /// Assumes each payment Border holds a Grid whose first child is a Label; the label text
        /// turns white while its panel has focus.
        /// </summary>
        private void Border_GotFocus(object sender, RoutedEventArgs e)
        {
            ((Label)((Grid)((Border)sender).Child).Children[0]).Foreground = Brushes.White;
        }

        private void Border_LostFocus(object sender, RoutedEventArgs e)
        {
            ((Label)((Grid)((Border)sender).Child).Children[0]).Foreground = Brushes.Black;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }            
        }

            private void Border_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.Key == Key.Return && escucharTeclado)
                {
                    e.Handled = true;
                    // Tag must hold an eTipoPago name or number, otherwise Enum.Parse throws.
                    PagoSeleccionado = (eTipoPago)Enum.Parse(typeof(eTipoPago), ((Border)sender).Tag.ToString());

                    if (PagoSeleccionado == eTipoPago.Cheque)
                    {
                        Concepto = InputBox.Show("Introduzca los tres últimos dígitos del cheque:", "");
                        // A null result leaves the dialog open, so the user can choose again.
                        if (Concepto != null)
                            DialogResult = true;
                    }
                    else
                    {
                        Concepto = "";
                        DialogResult = true;
                    }
                }
                // Runs for any key, so the first key press after activation only arms the flag and
                // selects nothing.
                escucharTeclado = true;
            }                       
    }
}
