using System;
using System.Windows;

namespace CJTicket
{
	/// <summary>
	/// Pide un valor al usuario (ver InputBox.Show): Enter acepta, Escape cancela.
	/// </summary>
	public partial class wpfInputBox : Window
	{
		public wpfInputBox()
		{
			InitializeComponent();
		}

		public string Mensaje
		{
			get { return lblMensaje.Text; }
			set { lblMensaje.Text = value; }
		}

		public string Default
		{
			get { return txtValor.Text; }
			set { txtValor.Text = value ?? ""; }
		}

		public string Result
		{
			// Surrounding spaces are dropped, so a value of only spaces comes back as an empty
			// string.
			get { return txtValor.Text.Trim(); }
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			txtValor.Focus();
			// Selecting the default lets the first keystroke replace it.
			txtValor.SelectAll();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			this.WindowState = WindowState.Normal;
		}

		private void btnAceptar_Click(object sender, RoutedEventArgs e)
		{
			// Setting DialogResult closes the modal window and makes ShowDialog return true.
			DialogResult = true;
		}
	}
}
