/*
 * Holds the keys bound to four ticket actions, starting from built-in defaults that UpdateKeys can
 * override from a Keys.ini file beside the entry executable. Lines are read as name=key; unknown
 * names and lines without '=' are skipped.
 */
namespace CJTicket
{
internal static class MyKeysFunc
{
	public static System.Windows.Input.Key FIN_TICKET = System.Windows.Input.Key.F;
	public static System.Windows.Input.Key ELIMINAR_FILA = System.Windows.Input.Key.F12;
	public static System.Windows.Input.Key TERMINAR = System.Windows.Input.Key.S;
	public static System.Windows.Input.Key IMPRIMIR_TICKET = System.Windows.Input.Key.F3;
	public static void UpdateKeys()
	{
		string appPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
		// Any exception, such as an unrecognized key name, silently stops reading, and keys
		// already assigned keep their new values.
		try {
			string iniPath = appPath + "\\Keys.ini";
			if (System.IO.File.Exists(iniPath))
			{
				System.IO.StreamReader file = System.IO.File.OpenText(iniPath);
				try {
				while (!file.EndOfStream)
				{
					// For example, "Terminar = Escape" splits into "Terminar " and " Escape", and
					// any text after a second '=' is ignored.
					string[] tmp = file.ReadLine().Split('=');
					if (tmp.Length > 1)
					{
						string value = tmp[1].Trim();
						// Names match after trimming and lowercasing, and Enum.Parse ignores case,
						// so "f5" becomes Key.F5.
						switch (tmp[0].Trim().ToLower()) {
							case "fin_ticket":
								FIN_TICKET = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), value, true);
								break;
							case "eliminar_fila":
								ELIMINAR_FILA = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), value, true);
								break;
							case "terminar":
								TERMINAR = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), value, true);
								break;
							case "imprimir_ticket":
								IMPRIMIR_TICKET = (System.Windows.Input.Key)System.Enum.Parse(typeof(System.Windows.Input.Key), value, true);
								break;
						}
					}
				}
				} finally { file.Close(); }
				file = null;
			}
		} catch (System.Exception) {
		}
	}
}
}
