using System.Drawing.Printing;
using System.Windows.Forms;

namespace CompraJoyas
{
    /// <summary>
    /// Lista de las impresoras instaladas, con la predeterminada seleccionada.
    /// </summary>
    public class ComboxImpresoras : ComboBox
    {
        public ComboxImpresoras()
        {
            // DropDownList blocks typing, so the selection is always an installed printer or
            // nothing.
            DropDownStyle = ComboBoxStyle.DropDownList;

            foreach (string impresora in PrinterSettings.InstalledPrinters)
                Items.Add(impresora);

            // A new PrinterSettings starts on the system default printer. It is selected only if
            // it is in the installed list.
            string predeterminada = new PrinterSettings().PrinterName;
            if (Items.Contains(predeterminada))
                SelectedItem = predeterminada;
        }

        /// <summary>
        /// Nombre de la impresora elegida ("" si no hay ninguna).
        /// </summary>
        public string SelectPrinter
        {
            get { return (SelectedIndex < 0) ? "" : SelectedItem.ToString(); }
        }
    }
}
