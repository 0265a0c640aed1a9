/*
 * Appends lines to LogName.log inside PathTarget, opening and closing the file on each call. Once
 * the file reaches 500000 bytes it is renamed with the current tick count, so the next call starts
 * a new one. PathTarget and LogName must be set before the first WriteLine.
 */
using System;
using System.IO;

namespace CompraJoyas
{
   public static class Log
    {
       private static string pathTarget;

       public static string LogName { get; set; }
       public static string PathTarget
       {
           get { return pathTarget; }
           set
           {
               if(!Directory.Exists(value))
                   Directory.CreateDirectory(value);
               pathTarget = value;
           }
       }

       public static void WriteLine(string text)
       {

           StreamWriter sw = File.AppendText(pathTarget + "\\" + LogName +".log");

               sw.WriteLine(text);
               sw.Close();

               //si el log es mayor a 500 KB guardar con la fecha en el nombre
               //y crear uno nuevo
               FileInfo fi = new FileInfo(pathTarget + "\\" + LogName + ".log");
               if (fi.Length >= 500000) // 500KB
               {
                   fi.MoveTo(pathTarget + "\\" + LogName + "_" + DateTime.Now.Ticks.ToString() + ".log" );
               }

       }
    }
}
