using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CompraJoyas;

namespace CJTicket
{
	/// <summary>
	/// Ventana de inicio: abre el ticket de compra, de depósito, la retirada de depósito y la conversión.
	/// </summary>
	public partial class wpfOpciones : Window
	{
		Configuracion config;
		bool errorcarga = false;

		//LOS MISMOS VALORES QUE Window1.TicketTipo
		private enum Opcion : int { eTicket=0, eDeposito=1, eRetirada=2, convertir=3 };

		public wpfOpciones()
		{
			InitializeComponent();

			string ruta = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

			config = Configuracion.Instance();

			// Without ticket.ini nothing is loaded, so ActivarOpDepositos keeps its default false
			// and only the purchase button stays visible.
			if (File.Exists(ruta + "\\ticket.ini"))
			{
				config.CargarIni(ruta + "\\ticket.ini");
				// Runs only once the ini values are in place.
				MyKeysFunc.UpdateKeys();
			}
			else
			{
				MessageBox.Show("Error, no se encuetra el archivo de configuracion del ticket\n\r"+ ruta + "\\ticket.ini","Error",MessageBoxButton.OK,MessageBoxImage.Hand);
				errorcarga = true;
			}

			//LAS OPERACIONES DE DEPOSITO SOLO SI ESTAN ACTIVADAS EN EL INI.
			if (!config.ActivarOpDepositos)
			{
				btnDeposito.Visibility = Visibility.Collapsed;
				btnRetirada.Visibility = Visibility.Collapsed;
				btnConvertir.Visibility = Visibility.Collapsed;
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// A failed load shows its error in the constructor and closes the window as soon as it
			// loads.
			if (errorcarga) { this.Close(); }
			else
			{
				btnCompra.Focus();
			}
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			this.WindowState = WindowState.Normal;
		}

		//TECLAS: 1-4 ABREN LA OPCION, ESCAPE SALE. ENTER LO PROCESA EL BOTON CON EL FOCO.
		private void Window_KeyDown(object sender, KeyEventArgs e)
		{
			Button boton = null;
			switch (e.Key)
			{
				case Key.D1: case Key.NumPad1: boton = btnCompra; break;
				case Key.D2: case Key.NumPad2: boton = btnDeposito; break;
				case Key.D3: case Key.NumPad3: boton = btnRetirada; break;
				case Key.D4: case Key.NumPad4: boton = btnConvertir; break;
				case Key.Escape:
					e.Handled = true;
					this.Close();
					return;
			}
			// Hidden options ignore their digit key, so deposit operations stay unreachable from
			// the keyboard when the ini turns them off.
			if (boton != null && boton.Visibility == Visibility.Visible)
			{
				e.Handled = true;
				boton.Focus();
				AbrirOpcion((Opcion)int.Parse(boton.Tag.ToString()));
			}
		}

		private void Opcion_Click(object sender, RoutedEventArgs e)
		{
			AbrirOpcion((Opcion)int.Parse(((Button)sender).Tag.ToString()));
		}

		private void AbrirOpcion(Opcion opcion)
		{
			try
			{
				if (opcion == Opcion.convertir)
				{
					wpfConvertir win = new wpfConvertir();
					win.Owner = this;
					win.ShowDialog();
					win = null;
				}
				else
				{
					//EL TICKET GUARDA LA IDENTIFICACION DEL CLIENTE (Window1.GuardarTicket).
					string nif = PedirIdentificacion();
					// Every ticket type needs an identification. Cancelling or leaving both fields
					// blank opens nothing.
					if (nif == null)
						return;
					Window1 win = new Window1((int)opcion);
					win.NIF = nif;
					win.Owner = this;
					win.ShowDialog();
					win = null;
				}
			}
			catch (Exception ex)
			{
				// Any error from a child window is only shown here, and the options window stays
				// open.
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		//DEVUELVE EL NIF O PASAPORTE DEL CLIENTE, O NULL SI SE CANCELA.
		private string PedirIdentificacion()
		{
			wpfClienteID win = new wpfClienteID();
			win.Owner = this;
			string documento = null;
			// Returns null when the dialog is cancelled, closed with Escape, or accepted with both
			// fields blank.
			if (win.ShowDialog() == true && win.NoDocumento != null && win.NoDocumento.Trim() != "")
			{
				documento = win.NoDocumento.Trim();
			}
			win = null;
			return documento;
		}
	}
}
