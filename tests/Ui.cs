using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinEvaDat;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvaDat.Tests
{
    /// <summary>
    /// Works the program's windows as a user does. A Windows Forms timer ticks inside the modal
    /// loops of dialogs and message boxes (PLATFORM.md), so each window that opens on top is handed
    /// to the next step, and the text of each message box is kept.
    /// </summary>
    static class Ui
    {
        public static List<string> Responder(Action accion, params Action<Form>[] pasos)
        {
            List<string> mensajes = new List<string>();
            HashSet<Form> antes = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Queue<Action<Form>> cola = new Queue<Action<Form>>(pasos);
            Form anterior = null;
            List<string> inesperadas = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form arriba = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !antes.Contains(f));
                if (arriba == null || arriba == anterior)
                    return;
                anterior = arriba;
                FieldInfo texto = arriba.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (texto != null)
                    mensajes.Add(texto.GetValue(arriba) + " | " + arriba.Text);
                try
                {
                    cola.Dequeue()(arriba);
                }
                catch (Exception ex)
                {
                    // A window that no step expects, or that its step can't work, is closed, and
                    // the test fails.
                    inesperadas.Add(arriba.Text + ": " + ex.Message);
                    arriba.BeginInvoke(new MethodInvoker(arriba.Close));
                }
            };
            timer.Start();
            try
            {
                accion();
                // Windows that the action opens later, from another thread, are waited for.
                DateTime limite = DateTime.Now.AddSeconds(30);
                while (cola.Count > 0 && DateTime.Now < limite)
                    Application.DoEvents();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.True(cola.Count == 0 && inesperadas.Count == 0, "Ventanas: faltan " + cola.Count + ", inesperadas: " + string.Join(" / ", inesperadas) + "; mensajes: " + string.Join(" / ", mensajes));
            return mensajes;
        }

        /// <summary>Clicks a button, found by its name or its text, once the step has returned.</summary>
        public static Action<Form> Pulsar(string boton)
        {
            return f => Boton(f, boton);
        }

        static void Boton(Form f, string boton)
        {
            Button b = Todos(f).OfType<Button>().First(c => c.Name == boton || c.Text == boton);
            f.BeginInvoke(new MethodInvoker(b.PerformClick));
        }

        /// <summary>Fills the named controls (name, text, name, text...) and clicks the button.</summary>
        public static Action<Form> Llenar(string boton, params string[] valores)
        {
            return f =>
            {
                for (int i = 0; i < valores.Length; i += 2)
                {
                    Control control = Control(f, valores[i]);
                    if (control is NumericUpDown)
                        ((NumericUpDown)control).Value = decimal.Parse(valores[i + 1]);
                    else
                        control.Text = valores[i + 1];
                }
                Boton(f, boton);
            };
        }

        /// <summary>Types a full path into a file dialog and accepts it.</summary>
        public static Action<Form> Archivo(string ruta)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = ruta;
                Boton(f, f.Controls.OfType<Button>().Any(c => c.Text == "Save") ? "Save" : "Open");
            };
        }

        public static Control Control(Control padre, string nombre)
        {
            return padre.Controls.Find(nombre, true).Single();
        }

        static IEnumerable<Control> Todos(Control padre)
        {
            return padre.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c)));
        }

        /// <summary>Clicks (or double-clicks) a menu item, button, image or grid of a form.</summary>
        public static void Clic(object forma, string campo, string evento = "OnClick")
        {
            object control = Campo<object>(forma, campo);
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                typeof(Control).GetMethod(evento, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>The text of every cell of a grid's row.</summary>
        public static string[] Fila(DataGridView grid, int fila)
        {
            return grid.Rows[fila].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue.ToString()).ToArray();
        }

        /// <summary>A private field of one of the program's forms.</summary>
        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        public static void Esperar(Func<bool> condicion)
        {
            DateTime limite = DateTime.Now.AddSeconds(30);
            while (!condicion() && DateTime.Now < limite)
                Application.DoEvents();
            Assert.True(condicion(), "Se acabó el tiempo de espera");
        }
    }

    /// <summary>
    /// Each test works in a folder of its own, the program's working directory. The program's
    /// folder (the test host's here) gets a fresh copy of the default database that ships with
    /// the program.
    /// </summary>
    public abstract class Prueba : IDisposable
    {
        protected readonly string Carpeta = Path.Combine(Path.GetTempPath(), "evadat-" + Guid.NewGuid().ToString("N"));
        readonly string anterior = Environment.CurrentDirectory;

        protected Prueba()
        {
            // Mono's file dialogs start in the Desktop folder and, where it is missing, first show
            // a message that no step expects (PLATFORM.md, "File dialogs").
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Directory.CreateDirectory(Carpeta);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EVADAT.mdb"), Predeterminada, true);
            Environment.CurrentDirectory = Carpeta;
        }

        /// <summary>The default database, in the program's folder.</summary>
        protected static readonly string Predeterminada = Path.Combine(Application.StartupPath, "EVADAT.mdb");

        /// <summary>The default database, for the data a test starts from.</summary>
        internal static readonly Conexion Base = new Conexion { Ruta = Predeterminada };

        /// <summary>Adds a student through Conexion, answering its message.</summary>
        protected static void Alumno(int curso, int numero, string rut, string nombre, string peso)
        {
            Ui.Responder(() => Assert.True(Base.AgregarAlumno(curso, numero, rut, nombre, "Femenino", "01/03/2015", "10/03/2024", peso, "130")), Ui.Pulsar("OK"));
        }

        /// <summary>The form that the main window's panel holds.</summary>
        protected static Form Panel(Principal p)
        {
            return (Form)Ui.Control(p, "panelContenedor").Controls[0];
        }

        /// <summary>Starts the main window on the default database, as Program does.</summary>
        protected static Principal Iniciar()
        {
            Principal p = new Principal();
            Ui.Responder(() => { p.Show(); Application.DoEvents(); });
            return p;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Environment.CurrentDirectory = anterior;
            Directory.Delete(Carpeta, true);
            File.Delete(Predeterminada);
        }
    }
}
