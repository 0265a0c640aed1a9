namespace CJTicket
{
	public partial class App : System.Windows.Application
	{
	}
}
