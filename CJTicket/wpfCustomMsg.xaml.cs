using System;
using System.Windows;
using System.Windows.Input;

namespace CJTicket
{
	/// <summary>
	/// Muestra un mensaje en letra grande; se cierra con Enter, Escape o Aceptar.
	/// </summary>
	public partial class wpfCustomMsg : Window
	{
		/// <summary>
		/// Null shows an empty message. Each "\n\r" pair becomes a single "\n", so callers can pass
		/// the same text they give MessageBox.Show.
		/// </summary>
		public wpfCustomMsg(string mensaje)
		{
			InitializeComponent();
			//LOS MENSAJES SEPARAN LAS LINEAS CON "\n\r"
			lblMensaje.Text = (mensaje ?? "").Replace("\n\r", "\n");
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			btnAceptar.Focus();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			this.WindowState = WindowState.Normal;
		}

		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Handled on key-down so the same Enter or Escape does not also reach the focused
			// button.
			if (e.Key == Key.Return || e.Key == Key.Escape)
			{
				e.Handled = true;
				this.Close();
			}
		}

		private void btnAceptar_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
