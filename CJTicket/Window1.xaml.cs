/*
 * Runs a keyboard-driven window for entering jewellery purchase, deposit or deposit-withdrawal
 * tickets, chosen by the constructor's option. A line is built in the order code, weight, price,
 * amount: Return in each box moves forward and Up moves back, and the amount box adds the line to
 * both the in-memory ticket and the on-screen grid. Function keys handled in ProcesarCodigos
 * finish, print, delete a line or close. Finishing asks for envelope or postal code and payment,
 * then saves, shows a summary, prints and starts a fresh ticket of the same type. The window needs
 * ticket.ini beside the executable, and a withdrawal starts by loading an existing deposit in
 * Window_Loaded.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CompraJoyas; 
using System.IO;
using System.Windows.Interop;

namespace CJTicket
{
	public partial class Window1 : Window
	{

		/// <summary>
		/// The ticket being built; it is replaced by a new empty one after each finished ticket and
		/// set to null just before the window closes.
		/// </summary>
		DataTicket ticket;
		Configuracion config;
		/// <summary>
		/// Last non-Return key seen in KeyDown; when Return in txtCodigo finds no material, this
		/// key is treated as a command, so a function key typed before Return still acts.
		/// </summary>
		Key lastKey;

		bool mostrarAyuda = false;
		bool cargarAyuda = false;
		/// <summary>
		/// Set when ticket.ini is missing; Window_Loaded then closes the window at once.
		/// </summary>
		bool errorcarga = false;
		/// <summary>
		/// Classification of the material last looked up; it is copied into each new line, and the
		/// value 1 enables the minus toggle in txtImporte.
		/// </summary>
		int clasificacionMaterial;

		/// <summary>
		/// The integer values are stored as DataTicket.Tipo and compared against loaded tickets, so
		/// they must match the stored type codes.
		/// </summary>
		private enum TicketTipo : int { eTicket=0, eDeposito=1, eRetirada=2, convertir=3 };
		TicketTipo opcion;

		/// <summary>
		/// Copied into the ticket when it is saved in GuardarTicket.
		/// </summary>
		public string NIF { get; set; }

		public Window1(int opcion)
		{
			this.opcion = (TicketTipo)opcion;
			Inicializar();
		}
		
		/// <summary>
		/// Leaves opcion at its default, eTicket (0), so this builds a purchase ticket.
		/// </summary>
		public Window1()
		{
			Inicializar();
		}

		void Inicializar() {

			// The COM registration runs before InitializeComponent every time a window is created.
			RegistrarDllsCOM();
			
			InitializeComponent();

			// convertir matches no case, so the title label and window title are left unchanged
			// here.
			switch (opcion)
			{
				case TicketTipo.eTicket: {
					lblTitulo.Content = "COMPRA";
					lblTitulo.Foreground = new SolidColorBrush(Color.FromRgb(234, 190, 67));
					this.Title = "Ticket de Compra";
					break;
				}
				case TicketTipo.eDeposito: {
					lblTitulo.Content = "DEPOSITO";
					lblTitulo.Foreground = new SolidColorBrush(Color.FromRgb(50, 124, 20));
					this.Title = "Ticket de Depósito";
					break;
				}
				case TicketTipo.eRetirada: {
					lblTitulo.Content = "RETIRADA DEPOSITO";
					lblTitulo.Foreground = new SolidColorBrush(Color.FromRgb(240, 50, 50));
					this.Title = "Recibo de Retirada de Depósito";
					break;
				}
			}

			// ticket.ini is looked up in the folder of the entry assembly, not in the current
			// directory.
			string ruta = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

			config = Configuracion.Instance();

			if (File.Exists(ruta + "\\ticket.ini"))
			{
				config.CargarIni(ruta + "\\ticket.ini");
				ticket = new DataTicket();
				ticket.Tipo = (int)opcion;
				// Keys are reloaded after the ini is read, since the command keys compared in
				// ProcesarCodigos come from MyKeysFunc.
				MyKeysFunc.UpdateKeys();	
			}
			else 
			{
				MessageBox.Show("Error, no se encuetra el archivo de configuracion del ticket\n\r"+ ruta + "\\ticket.ini","Error",MessageBoxButton.OK,MessageBoxImage.Hand);
				errorcarga = true;
			}
		}

		private bool escucharTeclado = true;
		//FUNCION KEYDOWN
		private void DockPanel_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// Enter in the code box first tries the text as a material code; only when no
				// material matches is it handled as a command key.
				if (((Control)e.Source).Name == "txtCodigo")
				{
					//PASAR EL CODIGO A MAYUSCULAS
					string upperCode = ((TextBox)e.Source).Text.ToUpper();
					((TextBox)e.Source).Text = upperCode;
					if (!MostrarMaterial(upperCode)) {
						ProcesarCodigos(lastKey);
					}
					else {
						SelAllText(txtCodigo);
					}
				}
				else if (((Control)e.Source).Name == "txtPeso")
				{
					// Weight and price both recalculate the amount on Return, so the amount box
					// always holds weight times price unless edited by hand.
					CalcularImporte();
					txtPrecio.Focus();
				}
				else if (((Control)e.Source).Name == "txtPrecio")
				{
					CalcularImporte();
					txtImporte.Focus();
				}
				else if (((Control)e.Source).Name == "txtImporte")
				{
					if (this.validarEntrada()) {
						AgregarLinea();
					}
					else {
						// A failed validation keeps focus in the box that validarEntrada selected.
						e.Handled = true;
					}
				}
			}
			else
			{
				lastKey = e.Key;
				//PERMITIR CUALQUIER TECLA EN TEXTBOX DE CODIGO
				if (((Control)e.Source).Name == "txtCodigo") {
					e.Handled = false;
				}

				//PERMITIR SIGNO RESTA ANTES DEL IMPORTE
				else if ((this.clasificacionMaterial == 1) && (((Control)e.Source).Name == "txtImporte") && (e.Key == Key.Subtract)) {
					e.Handled = true;
					TextBox t = (TextBox)e.Source;
					if (t.Text.IndexOf("-") == -1) {
						t.Text = t.Text.Insert(0, "-");
					}
					else {
						t.Text = t.Text.Replace("-", "");
					}
					// Moves the caret to the end so further digits follow the sign.
					t.SelectionStart = t.Text.Length;
				}

				//PERMITIR TECLAS NUMERICAS
				else if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
				{
					e.Handled = false;
				}
				//PERMITIR PUNTO O COMA
				else if ((e.Key == Key.Decimal) || (e.Key == Key.OemComma))
				{
					e.Handled = false;
				}
				//NO PERMITIR NADA MAS
				else
				{
					// Every key not allowed above is marked handled so it does not reach the box.
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Called from KeyDown with lastKey and from KeyUp with F1 to F12, Delete or Escape; keys
		/// that match no command just reselect the code text.
		/// </summary>
		private void ProcesarCodigos(Key k)
		{
			// Finishing an empty ticket is ignored and falls through to the final branch.
			if (k == MyKeysFunc.FIN_TICKET && ticket.Detalles.Count>0)
			{
				FinTicket();
			}
			else if (k == MyKeysFunc.IMPRIMIR_TICKET)
			{
				if (opcion == TicketTipo.eRetirada) {
					ImprimirRD_Existente();
				}
				else {
					ImprimirExistente();
				}
			}
			else if (k == MyKeysFunc.ELIMINAR_FILA)
			{
				EliminarFila();
			}
			else if (k == MyKeysFunc.TERMINAR)
			{
				Terminar();
			}
			else if (k == Key.Escape && ticket.Detalles.Count == 0)
			{
				// After a finished ticket escucharTeclado is false, so the first Escape only
				// re-arms it and a second Escape closes the window; Escape with lines pending
				// never closes.
				if (escucharTeclado)
				{
					ticket = null;
					this.Close();
				}
				else
				{
					escucharTeclado = true;
				}
			}
			else {
				SelAllText(txtCodigo);
			}
		}

		/// <summary>
		/// Returns true only when payment was accepted and the ticket was saved; saving errors are
		/// rethrown by GuardarTicket and shown here, and the method then returns false.
		/// </summary>
		private bool FinTicket()
		{
			try
			{
				// Deposits always ask for the envelope number; withdrawals ask only when the
				// loaded deposit had none.
				if (opcion == TicketTipo.eDeposito || (opcion == TicketTipo.eRetirada && ticket.NoSobre == 0))
				{
					string msg = "";
					do
					{
						msg = InputBox.Show("Entre el número de SOBRE", ticket.NoSobre.ToString());
					} while (msg == "");
					if (msg != null)
					{
						ticket.NoSobre = int.Parse(msg);
					}
				}
				if (opcion != TicketTipo.eRetirada)
				{
					string msg = "";
					do
					{
						msg = InputBox.Show("Codigo Postal", "");
					} while (msg == "");
					if (msg != null)
					{
						ticket.CodigoPostal = int.Parse(msg);
					}
				}

				wpfPagos win = new wpfPagos(ticket.Total);
				//SE DESACTIVA EL ESCUCHADO DE TECLAS PARA PLYAR SOBRE EL TICKET.
				escucharTeclado = false;
				//SE PROCESAN LOS PAGOS
				if (win.ShowDialog() == true)
				{
					ticket.Pagos.Clear();
					// Any earlier payments are discarded and one payment of the full total is
					// recorded with the type and concept chosen in the dialog.
					ticket.Pagos.Add(new DataTicketPago() { IdTipoPago = (int)win.PagoSeleccionado, Valor = ticket.Total, Concepto = win.Concepto });
					GuardarTicket();

					wpfCustomMsg customMsg;

					if (opcion == TicketTipo.eRetirada) {
						customMsg = new wpfCustomMsg(lblTitulo.Content + "\n\rRecibo No: " + ticket.Codigo + "\n\rTotal: " + ticket.Total.ToString("#,#0.00"));
						customMsg.Title = "Importe a Cobrar";
					}
					else {
						customMsg = new wpfCustomMsg(lblTitulo.Content + "FINALIZADA\n\rTicket No: " + ticket.Codigo + "\n\rImporte: " + ticket.Total.ToString("#,#0.00") + "€\n\rTipo Pago: " + ticket.Pagos[0].Nombre);
						customMsg.Title = "Operación Completada";
					}
					customMsg.ShowDialog();
					customMsg = null;

					// Printing comes after GuardarTicket, which clears only the grid, so the
					// ticket object still holds its lines and the code assigned on saving.
					Imprimir();
					ticket = null;
					// The replacement ticket keeps the window's type so the next ticket can be
					// entered straight away.
					ticket = new DataTicket();
					ticket.Tipo = (int)opcion;
					return true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "FinTicket - Error", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
			return false;
		}

		/// <summary>
		/// Closes the window only after a successful finish; with no lines the key does nothing.
		/// </summary>
		private void Terminar() {
			if (this.ticket.Detalles.Count>0) {
				try {
					if (FinTicket()) {
						this.ticket = null;
						this.Close();
					}
				}
				catch (Exception ex) {
					MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		private void DockPanel_KeyUp(object sender, KeyEventArgs e)
		{
			// Command keys in the code box are handled on key up so they also work when the code
			// box is empty.
			if (((Control)e.Source).Name == "txtCodigo")
			{
				//VALIDAR ENTRADA DE CODIGOS.
				if ((e.Key >= Key.F1 && e.Key <= Key.F12) || (e.Key == Key.Delete) || (e.Key == Key.Escape))
					ProcesarCodigos(e.Key);
			}
			else
			{
				// Up moves focus one field back, the reverse of the Return order in KeyDown.
				if (e.Key == Key.Up)
				{
					if (((Control)e.Source).Name == "txtPeso")
					{
						txtCodigo.Focus();
					}
					else if (((Control)e.Source).Name == "txtPrecio")
					{
						txtPeso.Focus();
					}
					else if (((Control)e.Source).Name == "txtImporte")
					{
						txtPrecio.Focus();
					}
				}
			}
		}

		//VALIDAR ANTES DE AGREGAR EL REGISTRO SI LOS CAMPOS SON CORRECTOS
		private bool validarEntrada()
		{
			decimal peso = 0;
			decimal importe = 0;
			// Dots are turned into commas so either separator can be typed; the values stored
			// later come from AgregarLinea's own parse.
			txtPeso.Text = txtPeso.Text.Replace('.', ',');
			txtImporte.Text = txtImporte.Text.Replace('.', ',');

			// An empty description means no material was found by MostrarMaterial, so the line
			// would have no type.
			if (lblDesc.Content.ToString() == "")
			{
				MessageBox.Show("Debe especificar un tipo de material válido.", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtCodigo.Focus();
				return false;
			}
			else if (("0" + txtPeso.Text).Split(new Char[] { ',' }).Length > 2)
			{
				MessageBox.Show("Entrada no válida", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtPeso.Focus();
				return false;
			}
			else if (!decimal.TryParse(("0" + txtPeso.Text), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out peso))
			{
				MessageBox.Show("Entrada no válida", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtPeso.Focus();
				return false;
			}
			else if (("0" + txtPrecio.Text).Split(new Char[] { ',' }).Length > 2)
			{
				MessageBox.Show("Entrada no válida", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtPrecio.Focus();
				return false;
			}
			else if (("0" + txtImporte.Text).Split(new Char[] { ',' }).Length > 2)
			{
				MessageBox.Show("Entrada no válida", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtImporte.Focus();
				return false;
			}
			else if (!decimal.TryParse((txtImporte.Text), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out importe))
			{ 
				MessageBox.Show("Entrada no válida", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtImporte.Focus();
				return false;
			}
			else if (peso == 0)
			{
				MessageBox.Show("El peso no debe ser cero", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtPeso.Focus();
				return false;
			}
			else if (importe == 0)
			{
				MessageBox.Show("El importe no debe ser cero", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				txtImporte.Focus();
				return false;
			}

				return true;
			
		}

		//AGREGAR REGISTRO AL TICKETS
		private void AgregarLinea()
		{
			
			DataTicketLinea item = new DataTicketLinea();
			// The type code and the ignore flag come from the Tags that MostrarMaterial set, so a
			// line can only be added after a successful lookup.
			item.Tipo = int.Parse(lblDesc.Tag.ToString());
			item.Peso = decimal.Parse(txtPeso.Text);
			item.Importe = decimal.Parse(txtImporte.Text);
			item.Tipo_nombre = lblDesc.Content.ToString();
			item.IgnorarEnFicha = bool.Parse(txtCodigo.Tag.ToString());
			item.Clasificacion = this.clasificacionMaterial;
			this.ticket.Detalles.Add(item);
			// The total is kept as a running sum; EliminarFila subtracts from it in the same way.
			ticket.Total += item.Importe;
			
			//ACTUALIZAR LA PARTE GRAFICA
			AgregarFila(item);
		}

		/// <summary>
		/// Row 0 of the grid is the header, so the new row index equals the line's position in
		/// Detalles plus one and is shown as the line number.
		/// </summary>
		private void AgregarFila(DataTicketLinea item) {
			
			lblTotal.Content = ticket.Total.ToString("#,#0.00");
			RowDefinition Register = new RowDefinition();

			grdListaCompras.RowDefinitions.Add(Register);
			Register.Height = new GridLength(26, GridUnitType.Pixel);

			int iRow = grdListaCompras.RowDefinitions.Count - 1;

			// Each line adds exactly four labels in this order; EliminarFila relies on them being
			// consecutive children.
			AddLabel(iRow, 0, iRow.ToString(),HorizontalAlignment.Left);
			AddLabel(iRow, 1, item.Tipo_nombre, HorizontalAlignment.Left);
			AddLabel(iRow, 2, item.Peso.ToString("#,#0.00") + "g", HorizontalAlignment.Right);
			AddLabel(iRow, 3, item.Importe.ToString("#,#0.00") + "€", HorizontalAlignment.Right);
			sv.ScrollToBottom();

			// Inputs are cleared and focus returns to the code box for the next line.
			txtCodigo.Text = "";
			lblDesc.Content = "";
			txtPeso.Text = "";
			txtImporte.Text = "";
			txtPrecio.Text = "";
			txtCodigo.Focus();
		}

		//ELIMINAR UNA FILA DEL TICKET
		private void EliminarFila() {
			if (grdListaCompras.RowDefinitions.Count > 1) {
				// The default answer is the number of the last line.
				string msg = InputBox.Show("Entre el número de la línea a cancelar:", (grdListaCompras.RowDefinitions.Count - 1).ToString());
				if (msg != null) {
					int nRow = 0;
					// A non-numeric answer leaves nRow at 0, which the range check rejects.
					int.TryParse(msg, out nRow);

					if (nRow > 0 && nRow < grdListaCompras.RowDefinitions.Count) {
						
						// All rows share one height, so dropping the last definition and moving
						// later labels up one row gives the same layout.
						grdListaCompras.RowDefinitions.RemoveAt(grdListaCompras.RowDefinitions.Count-1);

						//BUSCAR LAS LINEAS A ELIMINAR.
						foreach(UIElement x in grdListaCompras.Children)
						{
							// The first child in the chosen row is its number label; it and the
							// next three children are that line's labels.
							if (Grid.GetRow(x) == nRow) {
								int index = grdListaCompras.Children.IndexOf(x);
								//ELIMINA 4 ITEMS NO SOLO EL 1ro.
								for(int i=0; i<4; i++)
									grdListaCompras.Children.RemoveAt(index);
								break;
							}
						}
						//RE-ACOMODAR LAS LINEAS.
						foreach (UIElement x in grdListaCompras.Children)
						{
							int fila = Grid.GetRow(x);
							if (fila > nRow) {
								Grid.SetRow(x, fila - 1);
								//ACTUALIZAR NUMERACION SI SE QUITO UNA LINEA EN MEDIO DE LAS FILAS
								if (Grid.GetColumn(x) == 0)
									((Label)x).Content = (fila - 1).ToString();
							}
						}
						//ACTUALIZAR DATOS DEL TICKET
						ticket.Total -= ticket.Detalles[nRow - 1].Importe;
						// The grid row number minus one is the index of the same line in Detalles.
						ticket.Detalles.RemoveAt(nRow - 1);
						lblTotal.Content = ticket.Total.ToString("#,#0.00");
					}
				}
			}
		}

		private void AddLabel(int fila, int columna, string content,HorizontalAlignment align) 
		{
			Label newLabel = new Label();
			newLabel.Content = content;
			newLabel.HorizontalContentAlignment = align;
			// Uses the rowDetails style from the window resources, shared with the help labels.
			newLabel.Style = (Style)this.Resources["rowDetails"];

			Grid.SetRow(newLabel, fila);
			Grid.SetColumn(newLabel, columna);
			grdListaCompras.Children.Add(newLabel);

			newLabel = null;  
		}

		//BUSCAR Y MOSTRAR EL MATERIAL REGISTRADO EN LA BD
		private bool MostrarMaterial(string accesoRapido)
		{
			try
			{
				DataMateriales materiales = new DataMateriales();
				//PARA QUE NO LAS ENCUENTRE COMO FORMATO OCTAL CANCELANDO LOS 09 EN LUGAR DE 9.
				if (accesoRapido == "09")
					accesoRapido = "9";
				
				// A null result means no material has that quick-access code; the caller then
				// treats the entry as a command key.
				Material M = materiales.Buscar(accesoRapido);
				//ASIGNA A CADA CAMPO SUS VALORES CORRESPONDIENTES.

				if (M != null)
				{
					lblDesc.Content = M.Descripcion;
					lblDesc.Tag = M.Codigo;
					txtCodigo.Tag = M.IgnorarEnFicha;
					txtPrecio.Text = M.Precio.ToString("#0.00");
					txtPeso.Focus();
					this.clasificacionMaterial = M.Clasificacion;
					// The price is filled in from the material, and the amount is recalculated
					// with whatever weight is already typed.
					this.CalcularImporte();
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				return false;
			}
		
		}

		private void GuardarTicket()
		{
			if (ticket.Detalles.Count > 0)
			{
				DataDocAdmin admin;
				// Withdrawal receipts are saved through a different admin class from purchase and
				// deposit tickets.
				if (ticket.Tipo == (int)TicketTipo.eRetirada)
				{
					admin = new DataRDepositoAdmin();
				}
				else
				{
					admin = new DataTicketsAdmin();
				}
				try
				{
					ticket.NIF = this.NIF;
					ticket.Fecha = DateTime.Now;
					ticket.Cod_almacen= config.Cod_Empresa;
					// Salvar returns the number assigned to the saved document, which is shown in
					// the status bar and printed.
					ticket.Codigo = admin.Salvar(ticket);
					this.msgStatusbar.Content = ticket.Codigo.ToString();
					//LIMPIAR EL COMPONENTE VISUAL.
					this.grdListaCompras.RowDefinitions.RemoveRange(1, grdListaCompras.RowDefinitions.Count - 1);
					this.grdListaCompras.Children.RemoveRange(4, grdListaCompras.Children.Count - 4);
					txtCodigo.Text = "";
					lblTotal.Content = "0";
				}
				catch (Exception ex)
				{
					admin = null;
					// Rethrown with a prefix so FinTicket shows it and skips the payment summary
					// and printing.
					throw new Exception("[GuardarTicket] " + ex.Message);
				}
				admin = null;
			}
		}
		//OBTENER ULTIMO NUMERO DE TICKET Y MOSTRARLO EN EL STATUSBAR.
		private void MostrarNoUltimoTicket()
		{
			DataDocAdmin admin;
			if (opcion == TicketTipo.eRetirada)
			{
				admin = new DataRDepositoAdmin();
			}
			else
			{
				admin = new DataTicketsAdmin();
			}
			this.msgStatusbar.Content = admin.getNoUltimoTicket(config.Cod_Empresa).ToString();
			admin = null;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Close is called from Loaded when the ini file was missing and no ticket was created.
			if (errorcarga) { this.Close(); }
			else
			{
				MostrarNoUltimoTicket();
				// mostrarAyuda starts false, so this first call shows the help panel.
				MostrarAyuda();
				if (opcion == TicketTipo.eRetirada)
				{

					string msg;
					bool cancel = true;
					// The loop repeats only after an error message; an empty or cancelled answer
					// ends it with an empty withdrawal ticket.
					while (cancel)
					{
						cancel = false;
						msg = InputBox.Show("Entre el número de depósito que desea retirar", "");
						if ((msg != null) && (msg != ""))
						{

							DataTicketsAdmin admin = new DataTicketsAdmin();
							int codigo;
							// A non-numeric answer gives null and is reported as not a deposit.
							DataTicket t = int.TryParse(msg, out codigo) ? admin.Cargar(codigo, false, this.config.Cod_Empresa) : null;
							//VALIDA QUE SEA DEPOSITO.
							if (t != null && (t.Tipo == (int)TicketTipo.eDeposito || t.Fecha <= this.config.FechaActivacionDepositos))
							{
								// A non-zero reference means a withdrawal receipt already points
								// to this deposit.
								if (t.Referencia == 0)
								{
									ticket = t;
									foreach (DataTicketLinea item in ticket.Detalles)
									{
										AgregarFila(item);
									}
									this.ticket.Tipo = (int)TicketTipo.eRetirada;
									// The withdrawal refers back to the deposit number, and Codigo
									// 0 lets Salvar assign a new receipt number.
									this.ticket.Referencia = this.ticket.Codigo;
									this.ticket.Codigo = 0;
									this.ticket.Agente = admin.getAgentActual().Codigo;
								}
								else
								{
									MessageBox.Show("El depósito: " + t.Codigo + " ya ha sido retirado.\n\rRecibo de Retirada #" + t.Referencia, "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand);
									cancel = true;
								}
							}
							else
							{
								MessageBox.Show("El número de ticket: " + msg + " no está registrado como Depósito.", "ERROR", MessageBoxButton.OK, MessageBoxImage.Hand);
								cancel = true;
							}
						}
					}
				}
				txtCodigo.Focus();
			}
		}

		//IMPRIMIR TICKED DEL ACTUAL OBJ EN MEMORIA.
		private void Imprimir()
		{
			// Withdrawals print with their own template; print errors are shown here and not
			// passed on.
			if (this.ticket.Detalles.Count > 0)
			{
				ImpTicket impticket = new ImpTicket();
				if (opcion == TicketTipo.eRetirada)
				{
					impticket.setPlantillaTicket("PRDeposito.XML");					
				}
				try
				{
					impticket.ImprimirTicket(ticket);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				impticket = null;
			}
		}

		//IMPRIME UN TICKET GUARDADO EN LA BASE DE DATOS.
		private void ImprimirExistente()
		{
			string msg = InputBox.Show("Entre el número de ticket que desea imprimir", "");
			if (msg != null)
			{
				try
				{
					DataTicketsAdmin admin = new DataTicketsAdmin();
					// An empty answer prints the last ticket number; a non-numeric one makes
					// int.Parse throw into the catch.
					if (msg == "") 
						msg = admin.getNoUltimoTicket(config.Cod_Empresa).ToString();
					DataTicket t = admin.Cargar(int.Parse(msg), false, config.Cod_Empresa);
					if (t == null)
					{
						MessageBox.Show("El ticket número:" + msg + " no existe.", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
					}
					else
					{
						ImpTicket impticket = new ImpTicket();
						impticket.ImprimirTicket(t);
					}
					t = null;
					admin = null;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		private void ImprimirRD_Existente()
		{
			string msg = InputBox.Show("Entre el número de Retirada de Depósito que desea imprimir", "");
			if (msg != null)
			{
				try
				{
					DataRDepositoAdmin admin = new DataRDepositoAdmin();
					// An empty answer takes the last withdrawal number from the withdrawal admin.
					if (msg == "")
						msg = admin.getNoUltimoTicket(config.Cod_Empresa).ToString();
					DataTicket t = admin.Cargar(int.Parse(msg), false, config.Cod_Empresa);
					if (t == null)
					{
						MessageBox.Show("La retirada número:" + msg + " no existe.", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
					}
					else
					{
						ImpTicket impticket = new ImpTicket();
						if (opcion == TicketTipo.eRetirada)
						{
							impticket.setPlantillaTicket("PRDeposito.XML");
						}
						impticket.ImprimirTicket(t);
						impticket = null;
					}
					t = null;
					admin = null;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
		}

		/// <summary>
		/// Dots become commas and the text is parsed with the current culture; a failed parse
		/// counts as 0, for example weight 2.5 and price 40 give an amount of 100 with two
		/// decimals.
		/// </summary>
		private void CalcularImporte()
		{
			decimal peso = 0;
			decimal precio = 0;

			decimal.TryParse(txtPeso.Text.Replace('.', ','), out peso);
			decimal.TryParse(txtPrecio.Text.Replace('.', ','), out precio);
			decimal importe = peso * precio;
			txtImporte.Text = importe.ToString("#0.00");
		}

		//SELECCIONAR UN COMPONENTE INTERNO CUANDO GANE EL FOCO EL DOCKPANEL
		private void DockPanel_GotFocus(object sender, RoutedEventArgs e)
		{
			// Selecting all text on focus lets typing replace the previous value.
			if (e.Source is TextBox) {
				SelAllText(e.Source as TextBox);
			}
		}

		//SELECCIONA TODO EL TEXTO EN COMPONENTE DE TIPO TEXTBOX
		private void SelAllText(TextBox tb) {
			tb.SelectionStart = 0;
			tb.SelectionLength = tb.Text.Length;
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			// Any minimized or maximized state is reset to normal whenever the window is
			// activated.
			this.WindowState = WindowState.Normal;
		}

		/// <summary>
		/// Toggles the help column; showing widens the window to at least 450, or by 100 if wider,
		/// and hiding reverses it, for example 300 becomes 450 and then 350.
		/// </summary>
		private void MostrarAyuda() {
			mostrarAyuda = !mostrarAyuda;
			if (mostrarAyuda)
			{
				CargarAyuda();
				if (this.Width <= 450)
					this.Width = 450;
				else
					this.Width += 100;
				gridGeneral.ColumnDefinitions[1].Width = new GridLength(100);
			}
			else
			{
				if (this.Width == 450)
					this.Width = 350;
				else
					this.Width -= 100;
				gridGeneral.ColumnDefinitions[1].Width = new GridLength(0);
			}
		}

		private void CargarAyuda() {
			// The labels are built only once; later toggles just resize the column.
			if (!cargarAyuda) {
				
				int nLabel = 0;

				DataMateriales mates = new DataMateriales();
				foreach (Material m in mates.Materiales) {
					Label l = new Label();
					// Each material is listed as its quick-access code padded to three characters
					// followed by its description.
					l.Content = m.AccesoRapido.PadLeft(3, ' ') + " - " + m.Descripcion;
					l.Style = (Style)this.Resources["rowDetails"];
					stackPAyuda.Children.Add(l);
					l = null;
				}

				// Two blank labels are appended; nLabel ends as the index of the second, and both
				// are then overwritten with the delete-line and finish key names.
				for (int i = 0; i < 2; i++) {
					Label l = new Label();
					l.Content = "";
					l.Style = (Style)this.Resources["rowDetails"];
					nLabel = stackPAyuda.Children.Add(l);
					l = null;
				}

				((Label)stackPAyuda.Children[nLabel]).Content = MyKeysFunc.ELIMINAR_FILA.ToString().PadLeft(3, ' ') + " - Eliminar Fila";
				((Label)stackPAyuda.Children[nLabel-1]).Content = MyKeysFunc.TERMINAR.ToString().PadLeft(3, ' ') + " - Fin Ticket";
				cargarAyuda = true;
			}
		}

		/// <summary>
		/// Registra todos los dll utilizados como interface
		/// </summary>
		private static void RegistrarDllsCOM()
		{
			string path = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
			// The first call unregisters one library and the second registers another, both
			// silently; Process.Start does not wait, so they may still be running while the window
			// loads.
			System.Diagnostics.Process.Start("Regsvr32.exe", "\"" + path + "\\ContabilidadAlrivanVb6.dll\" /u /s");
			System.Diagnostics.Process.Start("Regsvr32.exe", "\"" + path + "\\CCJInterfaseAlrivanGest.dll\" /s");
		}
	}
}
