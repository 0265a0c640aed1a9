/*
 * Provides a helper for form tests that runs all WinForms work on one background STA thread, which
 * is created on first use. A 100 ms timer on that thread calls Atender, which answers open message
 * boxes according to Respuesta and records their text in Mensajes. It also hands each newly
 * visible form registered with AlAbrir to its action once. The other members run code on that
 * thread, find controls by name and click buttons.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CompraJoyas.Tests
{
    /* Ayuda de las pruebas de formularios (bajo Xvfb): todo lo de WinForms corre en un unico hilo de interfaz;
       los MessageBox que abre el programa se contestan solos y su texto queda en Mensajes; los dialogos que
       el programa abre con ShowDialog se atienden con AlAbrir. */
    public static class Ventanas
    {
        public static readonly List<string> Mensajes = new List<string>();
        public static DialogResult Respuesta = DialogResult.Yes;

        static readonly Dictionary<Type, Action<Form>> dialogos = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Hidden control owned by the interface thread; Invoke calls made through it run on that
        /// thread.
        /// </summary>
        static Control invocador;

        static void Iniciar()
        {
            if (invocador != null)
                return;
            // The caller waits on this event so that invocador is set before Iniciar returns.
            ManualResetEvent listo = new ManualResetEvent(false);
            Thread hilo = new Thread(() =>
            {
                Control control = new Control();
                // Creating the handle binds the control to this thread, which Invoke requires.
                control.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate { Atender(); };
                timer.Start();
                invocador = control;
                listo.Set();
                // Runs a message loop with no main form, so the thread lives until the process
                // ends.
                Application.Run();
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
            listo.WaitOne();
        }

        /* ejecuta la accion en el hilo de interfaz y devuelve su excepcion, si la hubo */
        public static void EnUI(Action accion)
        {
            Iniciar();
            Exception error = null;
            // Invoke blocks until the action has run. Catching inside the delegate lets the
            // exception be rethrown on the calling thread with the same message.
            invocador.Invoke((MethodInvoker)delegate
            {
                try { accion(); }
                catch (Exception ex) { error = ex; }
            });
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T EnUI<T>(Func<T> funcion)
        {
            // Only returned when funcion succeeds; if it throws, EnUI throws instead.
            T resultado = default(T);
            EnUI(() => { resultado = funcion(); });
            return resultado;
        }

        /* la proxima vez que se abra un formulario de tipo T, se le aplica la accion */
        public static void AlAbrir<T>(Action<T> accion) where T : Form
        {
            // One action per form type; a later call for the same type replaces the earlier one.
            // Matching uses the exact runtime type, so subclasses do not match.
            dialogos[typeof(T)] = f => accion((T)f);
        }

        public static void Procesar()
        {
            for (int i = 0; i < 10; i++)
            {
                // Pumps the calling thread's messages ten times with 10 ms pauses, about 100 ms in
                // all.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static C Control<C>(Control padre, string nombre) where C : Control
        {
            Control[] encontrados = padre.Controls.Find(nombre, true);
            if (encontrados.Length == 0)
                throw new Exception("No existe el control " + nombre + " en " + padre.Name);
            // Takes the first match of a recursive search; a control of a different type fails on
            // the cast.
            return (C)encontrados[0];
        }

        public static void Pulsar(Control padre, string boton)
        {
            Control<Button>(padre, boton).PerformClick();
            Procesar();
        }

        public static string UltimoMensaje()
        {
            return Mensajes.Count == 0 ? "" : Mensajes[Mensajes.Count - 1];
        }

        static void Atender()
        {
            List<Form> abiertos = new List<Form>();
            // Copies the collection first, because clicking a box closes it and changes OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms) abiertos.Add(f);
            foreach (Form f in abiertos)
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
                    Mensajes.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", privado).GetValue(f));
                    MessageBoxButtons botones = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", privado).GetValue(f);
                    // For example, if Respuesta is No, a YesNo box gets NoClick, OKCancel gets
                    // CancelClick and an OK-only box still gets OkClick.
                    string metodo = botones == MessageBoxButtons.YesNo || botones == MessageBoxButtons.YesNoCancel
                        ? (Respuesta == DialogResult.Yes ? "YesClick" : "NoClick")
                        : botones == MessageBoxButtons.OKCancel && Respuesta != DialogResult.Yes ? "CancelClick" : "OkClick";
                    f.GetType().GetMethod(metodo, privado).Invoke(f, new object[] { null, EventArgs.Empty });
                }
                else if (f.Visible && dialogos.ContainsKey(f.GetType()))
                {
                    Action<Form> accion = dialogos[f.GetType()];
                    // Removed before running so that the next tick does not apply it again.
                    dialogos.Remove(f.GetType());
                    // BeginInvoke queues the action and returns at once, so the timer tick does
                    // not wait while the action runs.
                    f.BeginInvoke((MethodInvoker)delegate { accion(f); });
                }
            }
        }
    }
}
