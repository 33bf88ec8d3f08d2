/*
 * Main window that shows one child form at a time in a panel, chosen from the menu, with a summary
 * of the loaded database's establishment along the bottom. The Conexion held in con carries the
 * database path in Ruta; every child form and dialog is built from that path, and opening,
 * creating or receiving an external database replaces it and then refreshes the summary and the
 * Cursos view. The export to a backup file stores its target in Destino and then runs CrearExcel
 * on a background thread. CambiarTexto, Comenzar and Finalizar use Invoke to move label and
 * progress bar changes onto the UI thread, so that worker can call them.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EvaDat;

namespace WinEvaDat
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Shared by every handler: its Ruta is the database that child forms, copies and exports
        /// use, and a null Ruta means no database is loaded.
        /// </summary>
        Conexion con = new Conexion();
        /// <summary>
        /// Kept for the window's lifetime so the tooltip on the exit image stays attached.
        /// </summary>
        ToolTip tip = new ToolTip();

        /// <summary>
        /// Written on the UI thread before the worker starts and read by CrearExcel on that worker,
        /// so it must be set before Start.
        /// </summary>
        string Destino = "";
        /// <summary>
        /// Name from the last 6-element summary, used for the default backup file name; it stays
        /// empty if no such summary was read.
        /// </summary>
        string Establecimiento = "";
        public Principal()
        {
            InitializeComponent();
            
        }

        //evento que se ejecuta al carga todo lo necesario
        private void Principal_Load(object sender, EventArgs e)
        {
            // The default database ships beside the program, whatever the working directory. A
            // database that the user opened stays loaded when this handler runs again.
            con.Ruta = con.Ruta ?? Path.Combine(Application.StartupPath, "EVADAT.mdb");
            // The summary is read first so the name and tooltip match the database the Cursos view
            // is then built from.
            ObtenerResumen();
            LlenarContenedor(new Cursos(con.Ruta));
            tip.SetToolTip(imgSalir, "Salir de EvaDat");
            this.Text = "EvaDat© - versión " + Application.ProductVersion;
            // The first assignment sets the version, and this one appends the country that the
            // connection reports.
            this.Text = this.Text + " - " + con.ObtenerPais();
        }

        // soporte para el manejo del contenedor
        private void LlenarContenedor(Object formulario)
        {
            try
            {
                // The panel holds one child form at a time, so the previous one is disposed, which
                // also removes it, before the new one is added.
                if (panelContenedor.Controls.Count > 0)
                    panelContenedor.Controls[0].Dispose();
                // A value that is not a Form gives null here, so the next line throws, and the
                // catch shows the message instead of failing.
                Form fh = formulario as Form;
                // A form must stop being top-level before it can be added as a control inside
                // another one, or the Add call throws.
                fh.TopLevel = false;
                fh.Dock = DockStyle.Fill;
                panelContenedor.Controls.Add(fh);
                // Tag keeps a reference to the form now shown, next to the single entry in
                // Controls.
                panelContenedor.Tag = fh;
                fh.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al obtener el contenido", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // obtenemos el resumen de un establecimiento
        public void ObtenerResumen()
        {
            string[] datos = con.ObtenerResumen();
            // The summary is filled only from a 6-element array: index 1 is the name, 2 the
            // director and 5 the phone. Any other length, or no array when the database can't be
            // read, leaves the previous name and label in place.
            if (datos != null && datos.Length == 6)
            {
                Establecimiento = datos[1];
                lblNombreResumen.Text = "Establecimiento: " + datos[1];
                ToolTip tipRes = new ToolTip();
                tipRes.SetToolTip(imgEstablecimiento, "Director: " + datos[2] + "\nTeléfono: " + datos[5]);
            }
           }

        // manejo del menú
        private void menuAbrir_Click(object sender, EventArgs e)
        {
            OpenFileDialog  archivo= new OpenFileDialog();
            archivo.Filter = "Archivos de base de datos (*.mdb)|*.mdb";
            archivo.Title = "Abrir base de datos para EvaDat";
            archivo.FileName = "";
            // ShowDialog(this) makes the dialog modal to this window; an empty file name is
            // treated as a cancel.
            if(archivo.ShowDialog(this)==DialogResult.OK && archivo.FileName !="")
            {
                // The path is replaced only when ComprobarDatos accepts the file, so a rejected
                // file leaves the current database loaded.
                if (con.ComprobarDatos(archivo.FileName))
                {
                    string[] dir = archivo.FileName.Split('\\', '/');
                    // For a path like C:\datos\colegio.v2.mdb the last segment is colegio.v2.mdb,
                    // and the part before its first dot, colegio, goes in the title.
                    string nombre = dir[dir.Length - 1].Split('.')[0];
                    con.Ruta = archivo.FileName;
                    this.Text = "EvaDat© v. " + Application.ProductVersion + " - " + nombre;
                    ObtenerResumen();
                    LlenarContenedor(new Cursos(con.Ruta));
                }
            }
        }

        // abrimos conexion externa
        public void ConExterna(string ruta)
        {
            // Unlike menuAbrir_Click, no ComprobarDatos call runs here: the path is taken as given
            // and the views are rebuilt from it.
            con.Ruta = ruta;
            ObtenerResumen();
            LlenarContenedor(new Cursos(con.Ruta));
        }

        private void menuNueva_Click(object sender, EventArgs e)
        {
            // The dialog gets a reference to this window and is modal, so the menu handler returns
            // only after it closes.
            crearDB n = new crearDB(this);
            n.ShowDialog();
        }

        private void menuGuardar_Click(object sender, EventArgs e)
        {
            
        }

        private void menuSalir_Click(object sender, EventArgs e)
        {
            // Exit happens only on Yes; any other answer leaves the window open.
            if (MessageBox.Show("¿Está seguro que desea salir de EvaDat?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Application.Exit();
        }

        private void menuEstablecimientos_Click(object sender, EventArgs e)
        {
            // Only this view also gets the window itself, which it can use to call the public
            // ObtenerResumen or ConExterna.
            LlenarContenedor(new Establecimientos(con.Ruta,this));
        }

        private void menuProfesores_Click(object sender, EventArgs e)
        {
            LlenarContenedor(new Profesores(con.Ruta));
        }

        private void menuCursos_Click(object sender, EventArgs e)
        {
            LlenarContenedor(new Cursos(con.Ruta));
        }

        private void MenuAcercaDe_Click(object sender, EventArgs e)
        {
            About a = new About();
            a.ShowDialog();
        }

        private void imgSalir_Click(object sender, EventArgs e)
        {
            // Clicking the exit image goes through the same confirmation as the menu item.
            menuSalir_Click(sender, e);
        }

        private void MenuWeb_Click(object sender, EventArgs e)
        {
            // Mono hands no URL on to the browser itself, so the desktop's opener does.
            System.Diagnostics.Process.Start("xdg-open", "https://soporte.example");
        }

        private void MenuGuardaAccess_Click(object sender, EventArgs e)
        {
            SaveFileDialog archivo = new SaveFileDialog();
            archivo.Filter = "Archivos de base de datos (*.mdb)|*.mdb";
            archivo.Title = "Guardar una copia de la base de datos de EvaDat";
            if(archivo.ShowDialog(this)==DialogResult.OK)
            {
                try
                {
                    string desti = Path.GetFullPath(archivo.FileName);
                    // Overwrite is allowed, since the dialog has already asked about replacing; a
                    // null Ruta or a locked file throws and ends in the catch below.
                    File.Copy(con.Ruta, desti, true);
                    MessageBox.Show("La base de datos ha sido guardada con éxito.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Error inesperado: " + ex.Message, "Error al guardar la base de datos");
                }
            }
        }

        private void MenuGuardaEvaDat_Click(object sender, EventArgs e)
        {
            try
            {
                if (con.Ruta == null)
                {
                    // Retry opens the same open-file dialog, and Cancel just returns.
                    if(MessageBox.Show("No hay una base de datos cargada", "", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error)==DialogResult.Retry)
                    {
                        menuAbrir_Click(sender, e);
                    }
                }
                else
                {
                    try
                    {
                        // With an establishment named San José the default name is RESPALDO SAN
                        // JOSÉ, and with no name read yet it is just RESPALDO and a space.
                        String destino = "RESPALDO " + Establecimiento.ToUpper();
                        SaveFileDialog archivo = new SaveFileDialog();
                        archivo.Filter = "EvaDat (*.evadat)|*.evadat";
                        archivo.Title = "Guardar archivo";
                        archivo.FileName = destino;
                        if (archivo.ShowDialog(this) == DialogResult.OK)
                        {
                            Destino = Path.GetFullPath(archivo.FileName);
                            Thread hilo = new Thread(new ThreadStart(CrearExcel));
                            // As a background thread it does not keep the process alive, so
                            // leaving EvaDat ends an export that is still running.
                            hilo.IsBackground = true;
                            hilo.Start();
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error al generar archivo de respaldo: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al generar archivo de respaldo: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void CambiarTexto(string txt)
        {
            // Invoke runs the delegate on the UI thread and waits for it, which lets the export
            // worker update the label.
            this.Invoke((MethodInvoker)delegate{
                lblBarra.Text = txt;
            });
        }

        public void Comenzar()
        {
            this.Invoke((MethodInvoker)delegate {
                // Marquee animates without a value, at the speed of 10 set in the designer, since
                // the export reports no percentage.
                progressBar1.Style = ProgressBarStyle.Marquee;
                lblBarra.Visible = true;
                lblBarra.Text = "Inicializando...";
                progressBar1.UseWaitCursor = true;
            });
        }

        public void Finalizar()
        {
            this.Invoke((MethodInvoker)delegate {
                progressBar1.Style = ProgressBarStyle.Blocks;
                lblBarra.Visible = false;
                progressBar1.UseWaitCursor = false;
            });
        }

        private void CrearExcel()
        {
            // Runs on the worker thread, so anything EXCEL changes on this window has to go
            // through the Invoke-based methods above.
            new EXCEL(this, con.Ruta, Destino);
        }

        private void formularioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The PDF is expected beside the program; if it is missing, File.Copy throws and the
            // catch below shows the message.
            string origen = Application.StartupPath + "\\formulario.pdf";
            SaveFileDialog archivo = new SaveFileDialog();
            archivo.Filter = "Archivos PDF (*.pdf)|*.pdf";
            archivo.Title = "Guardar formulario EvaDat©";
            if (archivo.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    string desti = Path.GetFullPath(archivo.FileName);
                    File.Copy(origen, desti, true);
                   
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error inesperado: " + ex.Message, "Error al guardar formulario");
                }
            }
        }

        private void configuraciónRegionalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the loaded database, and its modal ShowDialog returns before the
            // reload below reads the country.
            ConfigPais cp = new ConfigPais(con.Ruta);
            cp.ShowDialog();
            // Rerunning the load handler refreshes the country in the title and shows Cursos
            // again, on the database that is loaded.
            Principal_Load(sender, e);
        }
    }
}
