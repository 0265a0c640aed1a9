/*
 * Opens a modal wpfInputBox with the message and default text, returning its Result if confirmed,
 * otherwise null.
 */
namespace CJTicket
{
internal static class InputBox
{
	public static string Show(string msg, string vDefault)
	{
		var fm = new wpfInputBox() {
			Default = vDefault,
			Mensaje = msg
		};
		if (fm.ShowDialog().Value)
		{
			string Result = fm.Result;
			fm = null;
			return Result;
		}
		else
		{
			fm = null;
			return null;
		}
	}
}
}
