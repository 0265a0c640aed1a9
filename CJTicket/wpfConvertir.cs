/*
 * Looks up a ticket by the code typed in txtCodigo and converts it from a purchase to a deposit or
 * back, then prints it. The constructor loads ticket.ini from the program's folder into the shared
 * Configuracion instance, whose Cod_Empresa is later used for every lookup. Pressing Return in
 * txtCodigo loads the ticket into the ticket field and sets the form for its type. A purchase
 * needs an envelope number, and Return there enables the convert button. btnConvertir_Click reads
 * that same ticket field, so it relies on a successful lookup having enabled the button first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;
using System.Reflection;
using CompraJoyas;

namespace CJTicket
{
    /// <summary>
    /// Lógica de interacción para wpfConvertir.xaml
    /// </summary>
    public partial class wpfConvertir : Window
    {
        /// <summary>
        /// Shared configuration; it must be loaded from the ini file before lookups use
        /// Cod_Empresa.
        /// </summary>
        Configuracion config;
        /// <summary>
        /// Last ticket found by the code lookup; it stays null after a failed lookup.
        /// </summary>
        DataTicket ticket;

        public wpfConvertir()
        {
            this.InitializeComponent();

            // Folder of the running executable, where ticket.ini is expected.
            string path;
            path = Assembly.GetEntryAssembly().Location;
            path = System.IO.Path.GetDirectoryName(path);
            txtCodigo.Focus();
            config = Configuracion.Instance();


            // If the file is missing, only an error is shown and the window still opens.
            if (File.Exists(path + "\\ticket.ini"))
            {
                config.CargarIni(path + "\\ticket.ini");

                MyKeysFunc.UpdateKeys();
            }
            else
            {
                MessageBox.Show("Error, no se encuetra el archivo de configuracion del ticket\n\r" + path + "\\ticket.ini", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }

        private void txtCodigo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (txtCodigo.Text != "")
                {
                    DataTicketsAdmin da = new DataTicketsAdmin();

                    try
                    {
                        // A code that is not a whole number makes int.Parse throw. The catch shows
                        // that error and sets ticket to null, so the not-found message below
                        // follows it as well.
                        ticket = da.Cargar(int.Parse(txtCodigo.Text), false, config.Cod_Empresa);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        ticket = null;
                    }

                    if (ticket != null)
                    {
                        lblFecha.Content = ticket.Fecha.ToString("dd/MM/yyyy");
                        lblTotal.Content = ticket.Total.ToString("0.00");

                        // Tipo 0 is a purchase. It is turned into a deposit and needs an envelope
                        // number, so focus goes to that field. Any other type goes straight to the
                        // convert button.
                        if (ticket.Tipo == 0)
                        {
                            lblTipo.Content = "COMPRA";
                            lblDocOrigen.Content = "COMPRA --> DEPOSITO";
                            lblNoSobre.IsEnabled = true;
                            txtNoSobre.IsEnabled = true;
                            txtNoSobre.Focus();
                        }
                        else
                        {
                            lblTipo.Content = "DEPOSITO";
                            lblDocOrigen.Content = "DEPOSITO --> COMPRA";
                            lblNoSobre.IsEnabled = false;
                            txtNoSobre.IsEnabled = false;
                            btnConvertir.IsEnabled = true;
                            btnConvertir.Focus();
                        }
                    }
                    else
                    {
                        // Disables the conversion controls so an earlier ticket cannot be
                        // converted by mistake.
                        MessageBox.Show("El codigo especificado no se corresponde con ninguna compra o deposito.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        lblDocOrigen.Content = "Convertir";
                        lblNoSobre.IsEnabled = false;
                        txtNoSobre.IsEnabled = false;
                        btnConvertir.IsEnabled = false;
                    }
                }
            }
        }

        private void btnConvertir_Click(object sender, RoutedEventArgs e)
        {
            int noSobre = 0;
            // TryParse leaves 0 for empty or non-numeric text, so such input counts as a missing
            // envelope number.
            int.TryParse(txtNoSobre.Text, out noSobre);

            if (ticket.Tipo == 0 && noSobre == 0)
            {
                MessageBox.Show("Debe especificar el número de sobre.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                txtNoSobre.Focus();
                return;
            }

            MessageBoxResult msgResult = MessageBoxResult.No;

            // A ticket with Asiento 0 cannot be converted. msgResult stays No, so the conversion
            // block below is skipped.
            if (ticket.Asiento == 0)
            {
                MessageBox.Show("No es posible realizar la conversión del ticket: " + txtCodigo.Text + "\n\rContacte con JaltaLix para continuar", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                // Turns the origin label into readable text, for example "COMPRA --> DEPOSITO"
                // becomes "COMPRA  a  DEPOSITO". No is the default button, so pressing Enter by
                // accident cancels.
                msgResult = MessageBox.Show("Se va convertir de " + lblDocOrigen.Content.ToString().Replace("-->", " a ") + "\n\rCodigo:" + txtCodigo.Text + "\n\r\n\r¿Desea continuar?", "Confirmación", MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No);
            }
            
            if (MessageBoxResult.Yes == msgResult)
            {
                DataTicketsAdmin da = new DataTicketsAdmin();

                try
                {
                    if (ticket.Tipo == 0)
                    {
                        da.Convertir_Compra_En_Deposito(ticket, noSobre);
                    }
                    else
                    {
                        da.Convertir_Deposito_En_Compra(ticket);
                    }

                    // The message text is chosen from ticket.Tipo after the conversion call,
                    // followed by ticket.Codigo.
                    MessageBox.Show((ticket.Tipo == 0 ? "Se ha creado la COMPRA:" : "Se ha creado el DEPOSITO:") + "\n\r" + ticket.Codigo.ToString() + "\n\rcorrectamente.", "Información", MessageBoxButton.OK, MessageBoxImage.Information);

                    ImpTicket ti = new ImpTicket();
                    ti.ImprimirTicket(ticket);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                finally
                {
                    // Runs after success or failure, clearing the code, the envelope number and
                    // the type so the next code can be entered.
                    InitInterface();
                    txtCodigo.Focus();
                }
            }


        }

        private void InitInterface()
        {
            lblTipo.Content = "";
            lblDocOrigen.Content = "...";
            lblNoSobre.IsEnabled = false;
            txtNoSobre.IsEnabled = false;
            txtCodigo.Text = "";
            txtNoSobre.Text = "";
            btnConvertir.IsEnabled = false;

        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape closes the window and leaves the key event unhandled.
                e.Handled = false;
                this.Close();
            }
        }

        private void txtNoSobre_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Only enables the button; the envelope number is checked in btnConvertir_Click.
                btnConvertir.IsEnabled = true;
                btnConvertir.Focus();
            }
        }

    }
}
