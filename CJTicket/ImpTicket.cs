using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CompraJoyas;

namespace CJTicket
{
	/// <summary>
	/// Imprime un ticket (compra, depósito o retirada de depósito) sobre una plantilla XML
	/// que está junto al ejecutable. La plantilla es el texto del ticket línea a línea:
	///
	///   &lt;Ticket&gt;
	///     &lt;Linea&gt;{Empresa}&lt;/Linea&gt;                   una línea de texto con campos entre llaves
	///     &lt;Linea Si="NoSobre"&gt;Sobre: {NoSobre}&lt;/Linea&gt;   sólo si el campo no está vacío
	///     &lt;Detalle&gt;                                 se repite por cada línea del ticket
	///       &lt;Linea&gt;{Material,-20}{Peso,9}{Importe,11}&lt;/Linea&gt;
	///     &lt;/Detalle&gt;
	///   &lt;/Ticket&gt;
	///
	/// {Campo,n} rellena el valor a n caracteres alineado a la derecha; {Campo,-n} lo alinea a la
	/// izquierda y lo corta a n caracteres. Un campo que no existe se deja tal cual.
	/// Campos: Empresa, NIFEmpresa, Direccion, CP, Telefono, Codigo, Fecha, Tipo, NIF, NoSobre,
	/// Referencia, Total, Pago; en el detalle además Linea, Material, Peso, Importe.
	/// </summary>
	public class ImpTicket
	{
		public const string PLANTILLA_TICKET = "PRTicket.XML";

		/// <summary>
		/// A fixed Spanish culture keeps the ticket format independent of the machine's settings:
		/// 1234.5 with "#,#0.00" prints as "1.234,50".
		/// </summary>
		static readonly CultureInfo cultura = new CultureInfo("es-ES");
		/// <summary>
		/// Group 1 is the field name and group 2 the optional signed width: "{Material,-20}" gives
		/// Material and -20, and "{Total}" gives Total with no width.
		/// </summary>
		static readonly Regex campo = new Regex(@"\{(\w+)(?:,(-?\d+))?\}");

		string plantilla = PLANTILLA_TICKET;

		public ImpTicket()
		{
		}

		//PLANTILLA A USAR EN LUGAR DE LA DEL TICKET (P.EJ. PRDeposito.XML PARA LAS RETIRADAS)
		public void setPlantillaTicket(string plantilla)
		{
			this.plantilla = plantilla;
		}

		public void ImprimirTicket(DataTicket ticket)
		{
			// The template is looked up next to the entry executable, not in the working
			// directory.
			string ruta = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
			string archivo = Path.Combine(ruta, plantilla);
			if (!File.Exists(archivo))
			{
				throw new Exception("No se encuentra la plantilla del ticket\n\r" + archivo);
			}

			DataParametros empresa = new DataParametros();
			// A Cod_almacen of 0 means the ticket has no store, so the configured company's data
			// is printed instead.
			empresa.Cargar(ticket.Cod_almacen != 0 ? ticket.Cod_almacen : Configuracion.Instance().Cod_Empresa);

			List<string> lineas = ComponerTicket(File.ReadAllText(archivo), ticket, empresa);
			Imprimir(lineas, "Ticket " + ticket.Codigo.ToString());
		}

		/// <summary>
		/// Compone el texto del ticket: la plantilla (contenido del XML), el ticket y los datos de la tienda
		/// dan las líneas a imprimir. No usa ni WPF ni la base de datos.
		/// </summary>
		public static List<string> ComponerTicket(string plantilla, DataTicket ticket, DataParametros empresa)
		{
			// Keys are case-insensitive, so "{total}" and Si="nosobre" match as well.
			Dictionary<string, string> datos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			datos["Empresa"] = empresa.NombreEmpresa ?? "";
			datos["NIFEmpresa"] = empresa.NIF ?? "";
			datos["Direccion"] = empresa.Direccion ?? "";
			datos["CP"] = empresa.CP ?? "";
			datos["Telefono"] = empresa.Telefono ?? "";
			datos["Codigo"] = ticket.Codigo.ToString();
			datos["Fecha"] = ticket.Fecha.ToString("dd/MM/yyyy HH:mm", cultura);
			datos["Tipo"] = NombreTipo(ticket.Tipo);
			datos["NIF"] = ticket.NIF ?? "";
			// Zero becomes empty, so a line with Si="NoSobre" is dropped when there is no envelope
			// number.
			datos["NoSobre"] = ticket.NoSobre == 0 ? "" : ticket.NoSobre.ToString();
			datos["Referencia"] = ticket.Referencia == 0 ? "" : ticket.Referencia.ToString();
			datos["Total"] = ticket.Total.ToString("#,#0.00", cultura);
			// Only the first payment is printed. With no payments the field is empty.
			datos["Pago"] = ticket.Pagos.Count > 0 ? ticket.Pagos[0].Nombre : "";

			List<string> resultado = new List<string>();
			// Whitespace inside each Linea is kept because column alignment depends on it. Root
			// children other than Linea and Detalle are ignored.
			XElement raiz = XDocument.Parse(plantilla, LoadOptions.PreserveWhitespace).Root;
			foreach (XElement elemento in raiz.Elements())
			{
				if (elemento.Name.LocalName == "Linea")
				{
					AgregarLinea(resultado, elemento, datos);
				}
				else if (elemento.Name.LocalName == "Detalle")
				{
					// Detail lines are numbered from 1. Every Linea inside Detalle is emitted once
					// per item, in order. No items means the block prints nothing.
					int nLinea = 0;
					foreach (DataTicketLinea item in ticket.Detalles)
					{
						nLinea++;
						datos["Linea"] = nLinea.ToString();
						datos["Material"] = item.Tipo_nombre ?? "";
						datos["Peso"] = item.Peso.ToString("#,#0.00", cultura);
						datos["Importe"] = item.Importe.ToString("#,#0.00", cultura);
						foreach (XElement linea in elemento.Elements("Linea"))
						{
							AgregarLinea(resultado, linea, datos);
						}
					}
					// The item fields are removed so that a Linea after the block leaves "{Peso}"
					// and the like as literal text rather than repeating the last item's values.
					datos.Remove("Linea");
					datos.Remove("Material");
					datos.Remove("Peso");
					datos.Remove("Importe");
				}
			}
			return resultado;
		}

		static string NombreTipo(int tipo)
		{
			switch (tipo)
			{
				case 0: return "COMPRA";
				case 1: return "DEPOSITO";
				case 2: return "RETIRADA DEPOSITO";
			}
			return "";
		}

		static void AgregarLinea(List<string> resultado, XElement linea, Dictionary<string, string> datos)
		{
			XAttribute si = linea.Attribute("Si");
			string valor;
			// A line with Si is skipped when the named field is missing (for example a detail
			// field outside Detalle) or empty.
			if (si != null && (!datos.TryGetValue(si.Value, out valor) || valor == ""))
			{
				return;
			}
			resultado.Add(campo.Replace(linea.Value, m => Sustituir(m, datos)));
		}

		static string Sustituir(Match m, Dictionary<string, string> datos)
		{
			string valor;
			if (!datos.TryGetValue(m.Groups[1].Value, out valor))
			{
				// An unknown field stays as written, braces included.
				return m.Value;
			}
			if (m.Groups[2].Success)
			{
				// A run of digits too long for an int throws OverflowException here.
				int ancho = int.Parse(m.Groups[2].Value);
				if (ancho < 0)
				{
					ancho = -ancho;
					// A negative width left-aligns and truncates: "ORO 18K" with -5 gives "ORO 1".
					valor = valor.Length > ancho ? valor.Substring(0, ancho) : valor.PadRight(ancho);
				}
				else
				{
					// A positive width only pads, so a longer value overflows the column:
					// "1.234,50" with width 6 stays 8 characters.
					valor = valor.PadLeft(ancho);
				}
			}
			return valor;
		}

		//ENVIA EL TEXTO A LA IMPRESORA PREDETERMINADA, SIN MOSTRAR DIALOGO.
		private void Imprimir(List<string> lineas, string descripcion)
		{
			// The dialog is never shown. It only supplies the default printer and its printable
			// width.
			System.Windows.Controls.PrintDialog pd = new System.Windows.Controls.PrintDialog();

			System.Windows.Documents.Paragraph parrafo = new System.Windows.Documents.Paragraph();
			foreach (string linea in lineas)
			{
				parrafo.Inlines.Add(new System.Windows.Documents.Run(linea));
				parrafo.Inlines.Add(new System.Windows.Documents.LineBreak());
			}

			System.Windows.Documents.FlowDocument doc = new System.Windows.Documents.FlowDocument(parrafo);
			// A monospaced font is required for the padded columns to line up.
			doc.FontFamily = new System.Windows.Media.FontFamily("Courier New");
			doc.FontSize = 10.5;
			doc.PagePadding = new System.Windows.Thickness(5);
			// Page and column width both equal the printable width, so the text prints as one
			// column across the paper.
			doc.PageWidth = pd.PrintableAreaWidth;
			doc.ColumnWidth = pd.PrintableAreaWidth;

			pd.PrintDocument(((System.Windows.Documents.IDocumentPaginatorSource)doc).DocumentPaginator, descripcion);
		}
	}
}
