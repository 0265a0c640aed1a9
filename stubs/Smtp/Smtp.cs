// Stand-in (sustituto) de un servidor de correo SMTP, escrito para este proyecto: aqui no hay servidor de correo.
// Recibe los mensajes que envia "Enviar Documentos a la Policia" (frmEnviarDocs, System.Net.Mail) y escribe cada uno,
// tal como llega, en un archivo .eml de la carpeta indicada, para que se pueda leer. No reenvia nada.
// Uso: Smtp CARPETA [--puerto N] [--rechazar]
//   --puerto N    puerto de escucha en 127.0.0.1 (por omision 25)
//   --rechazar    responde 550 a todo envio (para probar un servidor que rechaza el correo)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Smtp
{
    public static class Programa
    {
        static string carpeta;
        static bool rechazar;
        static int contador;
        // ISO-8859-1: cada byte es un caracter, el mensaje se guarda byte a byte como llego
        static readonly Encoding bytes = Encoding.Latin1;

        public static int Main(string[] args)
        {
            int puerto = 25;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--puerto" && i + 1 < args.Length) puerto = int.Parse(args[++i]);
                else if (args[i] == "--rechazar") rechazar = true;
                else if (carpeta == null && !args[i].StartsWith("--")) carpeta = Path.GetFullPath(args[i]);
                else { Console.Error.WriteLine("Uso: Smtp CARPETA [--puerto N] [--rechazar]"); return 2; }
            }
            if (carpeta == null) { Console.Error.WriteLine("Uso: Smtp CARPETA [--puerto N] [--rechazar]"); return 2; }
            Directory.CreateDirectory(carpeta);

            var escucha = new TcpListener(IPAddress.Loopback, puerto);
            escucha.Start();
            Console.Error.WriteLine("SMTP (stand-in) escuchando en 127.0.0.1:" + puerto + (rechazar ? ", rechazando los envios" : "") + "; mensajes en " + carpeta);
            while (true)
            {
                TcpClient cliente = escucha.AcceptTcpClient();
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        static void Atender(TcpClient cliente)
        {
            try
            {
                using (cliente)
                using (NetworkStream red = cliente.GetStream())
                {
                    var entrada = new StreamReader(red, bytes);
                    var salida = new StreamWriter(red, bytes) { NewLine = "\r\n", AutoFlush = true };
                    string de = null;
                    var para = new List<string>();

                    salida.WriteLine("220 localhost SMTP stand-in");
                    string linea;
                    while ((linea = entrada.ReadLine()) != null)
                    {
                        // The command is picked from the first four characters only, so any line
                        // starting with MAIL counts as MAIL FROM and nothing after the verb is
                        // checked for syntax.
                        string orden = linea.Length >= 4 ? linea.Substring(0, 4).ToUpperInvariant() : linea.ToUpperInvariant();
                        switch (orden)
                        {
                            case "EHLO":
                                salida.WriteLine("250-localhost");
                                salida.WriteLine("250-8BITMIME");
                                salida.WriteLine("250 AUTH PLAIN LOGIN");
                                break;
                            case "HELO":
                                salida.WriteLine("250 localhost");
                                break;
                            case "AUTH":
                                // acepta cualquier usuario: solo se lee lo que manda el cliente
                                string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                                string mecanismo = partes.Length > 1 ? partes[1].ToUpperInvariant() : "";
                                if (mecanismo == "LOGIN")
                                {
                                    if (partes.Length < 3) { salida.WriteLine("334 VXNlcm5hbWU6"); entrada.ReadLine(); }
                                    salida.WriteLine("334 UGFzc3dvcmQ6"); entrada.ReadLine();
                                }
                                else if (mecanismo == "PLAIN" && partes.Length < 3) { salida.WriteLine("334 "); entrada.ReadLine(); }
                                salida.WriteLine("235 2.7.0 Autenticado");
                                break;
                            case "MAIL":
                                if (rechazar) { salida.WriteLine("550 5.7.1 Envio rechazado por el servidor"); break; }
                                de = Direccion(linea);
                                para.Clear();
                                salida.WriteLine("250 2.1.0 OK");
                                break;
                            case "RCPT":
                                if (de == null) { salida.WriteLine("503 5.5.1 Falta MAIL FROM"); break; }
                                // Any recipient is accepted without a check, and each one is only
                                // listed in the saved file's envelope header.
                                para.Add(Direccion(linea));
                                salida.WriteLine("250 2.1.5 OK");
                                break;
                            case "DATA":
                                if (de == null || para.Count == 0) { salida.WriteLine("503 5.5.1 Falta MAIL FROM o RCPT TO"); break; }
                                salida.WriteLine("354 Termine con <CR><LF>.<CR><LF>");
                                string archivo = Guardar(entrada, de, para);
                                salida.WriteLine(archivo == null ? "451 4.3.0 Mensaje incompleto" : "250 2.0.0 OK " + Path.GetFileName(archivo));
                                de = null;
                                para.Clear();
                                break;
                            case "RSET":
                                de = null;
                                para.Clear();
                                salida.WriteLine("250 2.0.0 OK");
                                break;
                            case "NOOP":
                                salida.WriteLine("250 2.0.0 OK");
                                break;
                            case "QUIT":
                                salida.WriteLine("221 2.0.0 Adios");
                                return;
                            default:
                                salida.WriteLine("502 5.5.2 Orden no disponible");
                                break;
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
        }

        static string Direccion(string linea)
        {
            int ini = linea.IndexOf('<'), fin = linea.LastIndexOf('>');
            if (ini >= 0 && fin > ini) return linea.Substring(ini + 1, fin - ini - 1);
            int dosPuntos = linea.IndexOf(':');
            return dosPuntos >= 0 ? linea.Substring(dosPuntos + 1).Trim() : "";
        }

        /* lee el mensaje hasta la linea "." y lo escribe en CARPETA/AAAAMMDD-HHMMSS-fff-N.eml
           (primero a .tmp y luego renombrado: quien lee la carpeta nunca ve un mensaje a medias) */
        static string Guardar(StreamReader entrada, string de, List<string> para)
        {
            var mensaje = new StringBuilder();
            mensaje.Append("X-Envelope-From: ").Append(de).Append("\r\n");
            mensaje.Append("X-Envelope-To: ").Append(string.Join(", ", para)).Append("\r\n");
            string linea;
            while ((linea = entrada.ReadLine()) != null)
            {
                if (linea == ".")
                {
                    string nombre = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref contador);
                    string temporal = Path.Combine(carpeta, nombre + ".tmp");
                    string archivo = Path.Combine(carpeta, nombre + ".eml");
                    File.WriteAllText(temporal, mensaje.ToString(), bytes);
                    File.Move(temporal, archivo);
                    Console.Error.WriteLine("Mensaje de " + de + " para " + string.Join(", ", para) + ": " + archivo);
                    return archivo;
                }
                mensaje.Append(linea.StartsWith(".") ? linea.Substring(1) : linea).Append("\r\n");
            }
            return null;
        }
    }
}
