/*
 * Drives the main window through the Ui helpers, as a user would. Each test calls Iniciar to show
 * the window on a fresh copy of the default database, then clicks a menu item or control inside
 * Ui.Responder. Responder hands each newly opened modal window to the next step in the order
 * given, and returns one "text | caption" entry per message box. The assertions check the summary
 * label, the window title, the files written to the test folder, and the data read back through
 * Conexion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using WinEvaDat;
using Xunit;

namespace EvaDat.Tests
{
    /// <summary>The main window: start, the Archivo menu, Establecimiento and Ayuda.</summary>
    public class PrincipalTests : Prueba
    {
        static string Resumen(Principal p)
        {
            // Controls.Find searches nested controls, and Single throws unless exactly one label
            // has this name.
            return Ui.Control(p, "lblNombreResumen").Text;
        }

        [Fact]
        public void AlIniciarMuestraElEstablecimientoElPaisYLosCursos()
        {
            Principal p = Iniciar();

            Assert.Equal("Establecimiento: Escuela", Resumen(p));
            Assert.Equal("EvaDat© - versión 1.0.0 - Chile", p.Text);
            // At start the panel holds the course list as its first control.
            Assert.IsType<Cursos>(Ui.Control(p, "panelContenedor").Controls[0]);

            // Without its default database the program still opens, after its error messages.
            File.Delete(Predeterminada);
            Principal sin = new Principal();
            // Exactly three message boxes must appear: a fourth would find the step queue empty
            // and be recorded as unexpected, and fewer would leave steps unused, and Responder
            // fails either way.
            Ui.Responder(() => { sin.Show(); Application.DoEvents(); }, Ui.Pulsar("OK"), Ui.Pulsar("OK"), Ui.Pulsar("OK"));
            Assert.True(sin.Visible);
        }

        [Fact]
        public void AbrirRehusaUnArchivoQueNoEsBaseDeDatosYAceptaOtraBase()
        {
            Principal p = Iniciar();
            string texto = Path.Combine(Carpeta, "notas.mdb");
            // A plain text file with the .mdb extension, so it can be chosen like a database but
            // fails the program's format check.
            File.WriteAllText(texto, "no es una base de datos");
            string otra = Path.Combine(Carpeta, "liceo.norte.mdb");
            File.Copy(Predeterminada, otra);
            // Renames school 1 in the copy, so opening it shows a different summary than the
            // default database.
            Assert.True(new Conexion { Ruta = otra }.ModificarEstablecimiento(1, "Liceo Norte", "Director", "Dirección", "Ciudad", "Teléfono"));

            var rechazo = Ui.Responder(() => Ui.Clic(p, "menuAbrir"), Ui.Archivo(texto), Ui.Pulsar("OK"));
            // The caption follows the "|", so this checks the caption, not the message text.
            Assert.EndsWith("| La base de datos seleccionada no cumple con el formato de trabajo de EvaDat", rechazo.Single());
            // After the refusal, the default database stays loaded.
            Assert.Equal("Establecimiento: Escuela", Resumen(p));

            Ui.Responder(() => Ui.Clic(p, "menuAbrir"), Ui.Archivo(otra));
            Assert.Equal("Establecimiento: Liceo Norte", Resumen(p));
            // For liceo.norte.mdb the title's last part is expected to be "liceo", the file name
            // up to its first dot.
            Assert.EndsWith(" - liceo", p.Text);
        }

        [Fact]
        public void NuevaBaseRehusaUnCampoVacioYLuegoCreaLaBaseConSusSeisTablas()
        {
            Principal p = Iniciar();
            string nueva = Path.Combine(Carpeta, "nueva.mdb");

            // After the message box closes, the data form is on top again and differs from the
            // last handled window, so Responder hands it to the second Llenar, which adds only the
            // missing phone.
            var m = Ui.Responder(() => Ui.Clic(p, "menuNueva"),
                Ui.Llenar("btnAceptar", "txtNombre", "Escuela Nueva", "txtDirector", "Ana", "txtDireccion", "Calle 1", "txtCiudad", "Talca"),
                Ui.Pulsar("OK"),
                Ui.Llenar("btnAceptar", "txtTelefono", "712345"),
                Ui.Archivo(nueva),
                Ui.Pulsar("OK"));

            // Both messages have an empty caption, hence the trailing " | ".
            Assert.Equal(new[] { "Por favor, ingrese todos los datos. | ", "La base de datos ha sido creada con éxito. | " }, m);
            Assert.Equal("Establecimiento: Escuela Nueva", Resumen(p));
            Conexion con = new Conexion { Ruta = nueva };
            Assert.True(con.ComprobarDatos(nueva));
            // The summary row starts with the school's id, 1, followed by the five fields in the
            // order entered.
            Assert.Equal(new[] { "1", "Escuela Nueva", "Ana", "Calle 1", "Talca", "712345" }, con.ObtenerResumen());
            Assert.True(con.modificarPais("Perú"));
            Assert.Equal("Perú", con.ObtenerPais());
        }

        [Fact]
        public void NuevaBaseNoSobrescribeUnArchivoQueYaExiste()
        {
            Principal p = Iniciar();
            string existente = Path.Combine(Carpeta, "existente.mdb");
            File.WriteAllText(existente, "datos");

            // The existing file is offered as the target, two message boxes are accepted, and the
            // last window is closed through btnCancelar.
            var m = Ui.Responder(() => Ui.Clic(p, "menuNueva"),
                Ui.Llenar("btnAceptar", "txtNombre", "E", "txtDirector", "D", "txtDireccion", "C", "txtCiudad", "T", "txtTelefono", "1"),
                Ui.Archivo(existente),
                Ui.Pulsar("OK"),
                Ui.Pulsar("OK"),
                Ui.Pulsar("btnCancelar"));

            Assert.EndsWith("| Error al crear la base de datos", m.Last());
            // The earlier content survives, so creation never wrote over the file.
            Assert.Equal("datos", File.ReadAllText(existente));
            Assert.Equal("Establecimiento: Escuela", Resumen(p));
        }

        [Fact]
        public void GuardarCopiaDeLaBaseDeDatos()
        {
            Principal p = Iniciar();
            string copia = Path.Combine(Carpeta, "copia.mdb");

            var m = Ui.Responder(() => Ui.Clic(p, "MenuGuardaAccess"), Ui.Archivo(copia), Ui.Pulsar("OK"));

            Assert.Equal("La base de datos ha sido guardada con éxito. | ", m.Single());
            // The saved copy must match the default database byte for byte.
            Assert.Equal(File.ReadAllBytes(Predeterminada), File.ReadAllBytes(copia));
        }

        [Fact]
        public void RespaldoEvaDatEscribeUnLibroConUnaHojaPorTabla()
        {
            Principal p = Iniciar();
            // Adds a teacher, so the Profesores sheet has a data row beyond its header.
            Assert.True(Base.AgregarProfesor("Ana", "ana@correo.cl", "555"));
            string respaldo = Path.Combine(Carpeta, "RESPALDO ESCUELA.evadat");
            List<string> avance = new List<string>();
            // Records every text the progress label takes, to trace the backup's stages in order.
            Ui.Control(p, "lblBarra").TextChanged += (s, e) => avance.Add(((Control)s).Text);

            var m = Ui.Responder(() => Ui.Clic(p, "MenuGuardaEvaDat"), Ui.Archivo(respaldo), Ui.Pulsar("OK"));

            Assert.Equal("El archivo de respaldo ha sido generado con éxito. | ", m.Single());
            // Once the backup ends, the progress bar is expected in Blocks style and its label
            // hidden.
            Assert.Equal(ProgressBarStyle.Blocks, Ui.Campo<ProgressBar>(p, "progressBar1").Style);
            Assert.Equal("Inicializando...", avance.First());
            Assert.Contains("Respaldando Alumnos...", avance);
            Assert.False(Ui.Control(p, "lblBarra").Visible);
            using (FileStream archivo = File.OpenRead(respaldo))
            using (XLWorkbook libro = new XLWorkbook(archivo))
            {
                Assert.Equal(new[] { "Establecimientos", "Profesores", "Cursos", "CursoProfesor", "Alumnos", "CursoAlumno" }, libro.Worksheets.Select(h => h.Name));
                IXLWorksheet profesores = libro.Worksheet("Profesores");
                // CellsUsed skips empty cells, so these arrays compare only the filled columns of
                // each row.
                Assert.Equal(new[] { "Id", "Nombre", "Correo", "Fono" }, profesores.Row(1).CellsUsed().Select(c => c.GetString()));
                Assert.Equal(new[] { "1", "Ana", "ana@correo.cl", "555" }, profesores.Row(2).CellsUsed().Select(c => c.GetString()));
                // Column 7 of the school sheet holds the country header.
                Assert.Equal("Pais", libro.Worksheet("Establecimientos").Cell(1, 7).GetString());
            }
        }

        [Fact]
        public void GuardarFormularioCopiaElPdf()
        {
            Principal p = Iniciar();
            string destino = Path.Combine(Carpeta, "formulario.pdf");
            // The program's folder is the test host's here, so the form that ships with the
            // program is put there for the time of the test.
            string formulario = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "formulario.pdf");
            string enElPrograma = Path.Combine(Application.StartupPath, "formulario.pdf");
            // The copy overwrites any earlier file, and the finally block removes it even when the
            // dialog step fails.
            File.Copy(formulario, enElPrograma, true);
            try
            {
                Ui.Responder(() => Ui.Clic(p, "formularioToolStripMenuItem"), Ui.Archivo(destino));
            }
            finally
            {
                File.Delete(enElPrograma);
            }

            // The saved form must equal the shipped one byte for byte.
            Assert.Equal(File.ReadAllBytes(formulario), File.ReadAllBytes(destino));
        }

        [Fact]
        public void ConfigurarPaisRehusaUnCampoVacioYElTituloMuestraElNuevo()
        {
            Principal p = Iniciar();

            Form pais = null;
            var m = Ui.Responder(() => Ui.Clic(p, "configuraciónRegionalToolStripMenuItem"),
                f => { pais = f; Ui.Llenar("btnAceptar", "txtPais", "")(f); },
                Ui.Pulsar("OK"),
                Ui.Llenar("btnAceptar", "txtPais", "Perú"),
                Ui.Pulsar("OK"));

            Assert.Equal(new[] { "Por favor, ingrese todos los datos. | ", "El país por defecto ha sido modificado. | " }, m);
            Assert.EndsWith(" - Perú", p.Text);
            // A message box still owned once the window is closed lays it out from its finalizer.
            Assert.Empty(pais.OwnedForms);

            // A database that the user opened stays loaded, and its school takes the country.
            string otra = Path.Combine(Carpeta, "liceo.mdb");
            File.Copy(Predeterminada, otra);
            // The copy gets its own school name, so the summary shows which database is loaded
            // after the change.
            Assert.True(new Conexion { Ruta = otra }.ModificarEstablecimiento(1, "Liceo", "D", "D", "C", "T"));
            Ui.Responder(() => Ui.Clic(p, "menuAbrir"), Ui.Archivo(otra));
            Ui.Responder(() => Ui.Clic(p, "configuraciónRegionalToolStripMenuItem"), Ui.Llenar("btnAceptar", "txtPais", "Chile"), Ui.Pulsar("OK"));
            Assert.Equal("Establecimiento: Liceo", Resumen(p));
            Assert.EndsWith(" - Chile", p.Text);
            // The default database keeps Perú, so the second change went only to the opened
            // database.
            Assert.Equal("Perú", Base.ObtenerPais());
        }

        [Fact]
        public void SalirPreguntaAntesDeCerrar()
        {
            Principal p = Iniciar();

            // Answering No leaves the window open.
            Ui.Responder(() => Ui.Clic(p, "menuSalir"), Ui.Pulsar("No"));
            Assert.True(p.Visible);

            // imgSalir is not a menu item, so Clic calls its OnClick through reflection. DoEvents
            // lets the close run before Visible is read.
            Ui.Responder(() => { Ui.Clic(p, "imgSalir"); Application.DoEvents(); }, Ui.Pulsar("Yes"));
            Assert.False(p.Visible);
        }

        [Fact]
        public void EstablecimientoRehusaUnCampoVacioYGuardaLosDatosEnLaBarraDeResumen()
        {
            Principal p = Iniciar();
            Ui.Clic(p, "menuEstablecimientos");
            // The menu click puts the school editor in the panel, filled from the default
            // database.
            Establecimientos est = (Establecimientos)Ui.Control(p, "panelContenedor").Controls[0];
            Assert.Equal("Director", Ui.Control(est, "txtDirector").Text);

            // Emptying one field is enough to get the refusal message.
            Ui.Control(est, "txtCiudad").Text = "";
            var vacio = Ui.Responder(() => Ui.Clic(est, "btnGuardar"), Ui.Pulsar("OK"));
            Ui.Control(est, "txtCiudad").Text = "Curicó";
            Ui.Control(est, "txtNombre").Text = "Liceo";
            // The second save fixes the city and renames the school.
            var guardado = Ui.Responder(() => Ui.Clic(est, "btnGuardar"), Ui.Pulsar("OK"));

            Assert.Equal("Por favor, ingrese todos los datos. | ", vacio.Single());
            Assert.Equal("Datos del establecimiento modificados. | ", guardado.Single());
            Assert.Equal("Establecimiento: Liceo", Resumen(p));
            // The change lands in the default database, with id 1 and the other fields as before.
            Assert.Equal(new[] { "1", "Liceo", "Director", "Dirección", "Curicó", "Teléfono" }, Base.ObtenerResumen());
        }

        [Fact]
        public void AcercaDeMuestraElNombreYLaVersion()
        {
            Principal p = Iniciar();
            string version = null;

            // The label is read while the window is still open, before the step presses Aceptar.
            Ui.Responder(() => Ui.Clic(p, "MenuAcercaDe"), f => { version = Ui.Control(f, "lblVersion").Text; Ui.Pulsar("Aceptar")(f); });

            Assert.Equal("Versión 1.0.0", version);
        }

        [Fact]
        public void SitioWebAbreElSitioDeSoporteEnElNavegador()
        {
            Principal p = Iniciar();
            string abierto = Path.Combine(Carpeta, "abierto.txt");
            string navegador = Path.Combine(Carpeta, "navegador");
            // The script writes its first argument to abierto, so the URL the program opens can be
            // read back.
            File.WriteAllText(navegador, "#!/bin/sh\necho \"$1\" > '" + abierto + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + navegador + "'").WaitForExit();
            // BROWSER points at the script, which the test expects to receive the link.
            Environment.SetEnvironmentVariable("BROWSER", navegador);

            Ui.Clic(p, "MenuWeb");

            // The script runs as a separate process, so the file is polled for up to 30 seconds.
            Ui.Esperar(() => File.Exists(abierto) && File.ReadAllText(abierto).Length > 0);
            // echo ends its output with a newline, which is why the expected text has one.
            Assert.Equal("https://soporte.example\n", File.ReadAllText(abierto));
        }
    }
}
