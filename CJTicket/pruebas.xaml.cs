using System.Windows;
using System.Windows.Controls;

namespace CJTicket
{
    /// <summary>
    /// Interaction logic for Pruebas.xaml
    /// </summary>
    public partial class Pruebas : Window
    {
        /// <summary>
        /// Window built entirely from its XAML; there is no code-behind logic.
        /// </summary>
        public Pruebas()
        {
            InitializeComponent();
        }
    }
}
