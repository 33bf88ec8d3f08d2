/*
 * UI tests of the teacher and group panels and their dialogs. Each test opens Principal through
 * Iniciar, takes the form in its panel with Panel, and clicks controls with Ui.Clic. It then hands
 * each form that opens, in turn, to the handlers given to Ui.Responder. Ui.Pulsar presses a
 * button, and Ui.Llenar fills named controls before pressing one. The assertions compare the
 * message boxes shown as text and caption joined by " | ", and read results back from grids with
 * Ui.Fila and from storage with Base.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WinEvaDat;
using Xunit;

namespace EvaDat.Tests
{
    /// <summary>Teachers, groups and the students of a group, in each of Cursos' modes.</summary>
    public class CursosTests : Prueba
    {
        /// <summary>
        /// The cast throws InvalidCastException if the named control is not a DataGridView.
        /// </summary>
        static DataGridView Grid(Form forma, string nombre)
        {
            return (DataGridView)Ui.Control(forma, nombre);
        }

        [Fact]
        public void ProfesoresAgregaModificaYEliminaYRehusaUnNombreVacio()
        {
            Principal p = Iniciar();
            // The menu item puts the teacher panel in the main window, and Panel then returns it.
            Ui.Clic(p, "menuProfesores");
            Form pr = Panel(p);
            DataGridView grid = Grid(pr, "gridProfesores");

            // The empty name gets only the warning, answered with OK; the later add passes no
            // handler, since a successful add is expected to show no message.
            var vacio = Ui.Responder(() => Ui.Clic(pr, "btnAgregar"), Ui.Pulsar("OK"));
            Ui.Control(pr, "txtNombre").Text = "Ana";
            Ui.Control(pr, "txtCorreo").Text = "ana@correo.cl";
            Ui.Control(pr, "txtFono").Text = "555";
            Ui.Responder(() => Ui.Clic(pr, "btnAgregar"));
            Assert.Equal("Por favor, ingrese el nombre del profesor. | ", vacio.Single());
            // Skip(1) drops the hidden code column before comparing name, mail and phone.
            Assert.Equal(new[] { "Ana", "ana@correo.cl", "555" }, Ui.Fila(grid, 0).Skip(1));
            Assert.False(grid.Columns[0].Visible);

            // Setting the current cell makes row 0 current, so modify reads its code instead of
            // falling into the selection message.
            grid.CurrentCell = grid[1, 0];
            Ui.Control(pr, "txtNombre").Text = "Ana María";
            var modificado = Ui.Responder(() => Ui.Clic(pr, "btnModificar"), Ui.Pulsar("OK"));
            Assert.Equal("Datos del profesor modificados. | ", modificado.Single());
            Assert.Equal("Ana María", Ui.Fila(grid, 0)[1]);

            grid.CurrentCell = grid[1, 0];
            // Yes answers the confirmation and OK the closing message, which Last picks out.
            var eliminado = Ui.Responder(() => Ui.Clic(pr, "btnEliminar"), Ui.Pulsar("Yes"), Ui.Pulsar("OK"));
            Assert.Equal("Los datos del profesor han sido eliminados. | ", eliminado.Last());
            Assert.Equal(0, grid.Rows.Count);

            // Two teachers with the same name are both listed.
            for (int i = 0; i < 2; i++)
            {
                Ui.Control(pr, "txtNombre").Text = "Eva";
                Ui.Responder(() => Ui.Clic(pr, "btnAgregar"));
            }
            Assert.Equal(new[] { "Eva", "Eva" }, new[] { Ui.Fila(grid, 0)[1], Ui.Fila(grid, 1)[1] });
        }

        [Fact]
        public void CursosAgregaConProfesorModificaYEliminaElGrupoConSusAlumnos()
        {
            // Two teachers with the same name: the second one is listed as "Ana (2)".
            Assert.True(Base.AgregarProfesor("Ana", "", ""));
            Assert.True(Base.AgregarProfesor("Ana", "", ""));
            Principal p = Iniciar();
            Form c = Panel(p);
            DataGridView grid = Grid(c, "gridCursos");

            Form cursos2 = null;
            // The first try picks the teacher but leaves the name empty; after the warning the
            // same dialog stays open, and the last handler names the group and accepts.
            var agregado = Ui.Responder(() => Ui.Clic(c, "btnAgregarCurso"),
                f => { cursos2 = f; Ui.Llenar("btnAceptar", "comboProfesor", "Ana (2)")(f); },
                Ui.Pulsar("OK"),
                Ui.Llenar("btnAceptar", "txtNombre", "1° A"));
            Assert.Equal("Por favor, ingrese todos los datos. | ", agregado.Single());
            // The grid shows the teacher's bare name, not the combo's numbered label.
            Assert.Equal(new[] { "1° A", "Ana", "0" }, Ui.Fila(grid, 0).Skip(1));
            // No form is left owned by the add dialog after it closes.
            Assert.Empty(cursos2.OwnedForms);

            string[] mostrado = null;
            var modificado = Ui.Responder(() => Ui.Clic(c, "btnModificarCurso"),
                f => { mostrado = new[] { Ui.Control(f, "txtNombre").Text, Ui.Control(f, "comboProfesor").Text }; Ui.Llenar("btnAceptar", "txtNombre", "1° B", "comboProfesor", "Sin profesor")(f); },
                Ui.Pulsar("OK"));
            // The modify dialog reselects the second teacher of that name, not the first label
            // with that name.
            Assert.Equal(new[] { "1° A", "Ana (2)" }, mostrado);
            Assert.Equal("Datos del curso modificados. | ", modificado.Single());
            Assert.Equal(new[] { "1° B", "Sin profesor", "0" }, Ui.Fila(grid, 0).Skip(1));

            int curso = int.Parse(Ui.Fila(grid, 0)[0]);
            Alumno(curso, 1, "1-9", "Luis", "30");
            int alumno = int.Parse(Base.ListaAlumnos(curso).Keys.Single());
            var eliminado = Ui.Responder(() => Ui.Clic(c, "btnEliminarCurso"), Ui.Pulsar("Yes"), Ui.Pulsar("OK"));
            Assert.Equal("El grupo/curso ha sido eliminado. | ", eliminado.Last());
            // An empty list still shows one placeholder row, which holds the message in column 1.
            Assert.Equal("Sin cursos.", Ui.Fila(grid, 0)[1]);
            // The student went with its group: BuscarAlumno gives an array whose first field is
            // null.
            Assert.Null(Base.BuscarAlumno(alumno)[0]);
        }

        [Fact]
        public void ModoCompletoAgregaRehusaNumeroYRutRepetidosModificaYElimina()
        {
            Assert.True(Base.AgregarCurso("1° A", 0));
            Principal p = Iniciar();
            Form c = Panel(p);
            DataGridView alumnos = Grid(c, "gridAlumnos");

            // In the default mode the number is left as offered and comes out as 1; the weight
            // keeps its decimal comma as typed.
            var agregado = Ui.Responder(() => Ui.Clic(c, "btnAgregarAlumno"),
                Ui.Llenar("btnAceptar", "txtRut", "11.111.111-1", "txtNombre", "Ana Pérez", "comboSexo", "Femenino", "txtPeso", "30,5", "txtEstatura", "135"),
                Ui.Pulsar("OK"));
            Assert.Equal("Alumno agregado con éxito | ", agregado.Single());
            Assert.Equal(new[] { "1", "Ana Pérez", "30,5", "135" }, Ui.Fila(alumnos, 0).Skip(1));

            decimal ofrecido = 0;
            // Each rejected try keeps the dialog open for the next handler: number 1 is refused,
            // then the repeated Rut, and Cancelar closes it without a save.
            var rechazos = Ui.Responder(() => Ui.Clic(c, "btnAgregarAlumno"),
                f => { ofrecido = ((NumericUpDown)Ui.Control(f, "numNumero")).Value; Ui.Llenar("btnAceptar", "numNumero", "1", "txtRut", "2-7")(f); },
                Ui.Pulsar("OK"),
                Ui.Llenar("btnAceptar", "numNumero", "2", "txtRut", "11.111.111-1"),
                Ui.Pulsar("OK"),
                Ui.Pulsar("btnCancelar"));
            // The dialog offers 2, one past the highest number in the group.
            Assert.Equal(2, ofrecido);
            Assert.Equal(new[] { "El número 1 ya está asignado en el grupo. | ", "El Rut 11.111.111-1 ya existe en el grupo. | " }, rechazos);
            Assert.Equal(1, alumnos.Rows.Count);

            string[] mostrado = null;
            alumnos.CurrentCell = alumnos[1, 0];
            // A double click on the grid opens the edit dialog filled from the stored student.
            var modificado = Ui.Responder(() => Ui.Clic(c, "gridAlumnos", "OnDoubleClick"),
                f => { mostrado = new[] { "txtRut", "comboSexo", "txtPeso" }.Select(n => Ui.Control(f, n).Text).ToArray(); Ui.Llenar("btnAceptar", "txtPeso", "31")(f); },
                Ui.Pulsar("OK"));
            Assert.Equal(new[] { "11.111.111-1", "Femenino", "30,5" }, mostrado);
            Assert.Equal("Datos del alumno modificados. | ", modificado.Single());
            Assert.Equal("31", Ui.Fila(alumnos, 0)[3]);

            // Deletion acts on the row made current above, and the final message names the
            // student.
            var eliminado = Ui.Responder(() => Ui.Clic(c, "btnEliminarAlumno"), Ui.Pulsar("Yes"), Ui.Pulsar("OK"));
            Assert.Equal("Los datos de Ana Pérez han sido eliminados. | ", eliminado.Last());
            Assert.Equal(0, alumnos.Rows.Count);
        }

        [Fact]
        public void ModoIdentificacionAgregaYModificaSinTocarLosDatosAntropometricos()
        {
            Assert.True(Base.AgregarCurso("1° A", 0));
            Alumno(1, 1, "1-9", "Luis", "30");
            Principal p = Iniciar();
            Form c = Panel(p);
            DataGridView alumnos = Grid(c, "gridAlumnos");
            ((ComboBox)Ui.Control(c, "ComboModo")).SelectedIndex = 1;

            bool antropometricos = true;
            Ui.Responder(() => Ui.Clic(c, "btnAgregarAlumno"),
                f => { antropometricos = Ui.Control(f, "grupoAntropometrico").Visible; Ui.Llenar("btnAceptar", "txtRut", "2-7", "txtNombre", "Eva", "comboSexo", "Femenino")(f); },
                Ui.Pulsar("OK"));
            // Index 1 is identification mode: the anthropometric group is hidden, and the new
            // student is saved under number 2 with empty weight and height.
            Assert.False(antropometricos);
            Assert.Equal(new[] { "2", "Eva", "", "" }, Ui.Fila(alumnos, 1).Skip(1));

            alumnos.CurrentCell = alumnos[1, 0];
            Ui.Responder(() => Ui.Clic(c, "btnModificarAlumno"), Ui.Llenar("btnAceptar", "txtNombre", "Luis Soto"), Ui.Pulsar("OK"));
            // The fields are code, number, Rut, name, sex, birth date, evaluation date, weight and
            // height; only the name changed, so the seeded measurements stay.
            Assert.Equal(new[] { "1", "1", "1-9", "Luis Soto", "Femenino", "01/03/2015", "10/03/2024", "30", "130" }, Base.BuscarAlumno(1));
        }

        [Fact]
        public void ModoAntropometricoRecorreElGrupoYGuardaPesoEstaturaYFecha()
        {
            Assert.True(Base.AgregarCurso("1° A", 0));
            Alumno(1, 1, "1-9", "Luis", "");
            Alumno(1, 2, "2-7", "Eva", "");
            Principal p = Iniciar();
            Form c = Panel(p);
            ((ComboBox)Ui.Control(c, "ComboModo")).SelectedIndex = 2;

            // Index 2 walks the group one student at a time; the same handler list serves both
            // students, and each save is answered with OK.
            Form antropometrico = null;
            string primero = null;
            var m = Ui.Responder(() => Ui.Clic(c, "btnAgregarAlumno"),
                f => { antropometrico = f; primero = Ui.Control(f, "lblAlumno").Text; Ui.Llenar("btnGuardar", "txtPeso", "30", "txtEstatura", "131")(f); },
                Ui.Pulsar("OK"),
                Ui.Llenar("btnGuardar", "txtPeso", "28", "txtEstatura", "127"),
                Ui.Pulsar("OK"));

            // The label gives number, name and position in the group.
            Assert.Equal("N° 1 - Luis (1 de 2)", primero);
            Assert.Equal(2, m.Count);
            Assert.Empty(antropometrico.OwnedForms);
            DataGridView alumnos = Grid(c, "gridAlumnos");
            Assert.Equal(new[] { "1", "Luis", "30", "131" }, Ui.Fila(alumnos, 0).Skip(1));
            Assert.Equal(new[] { "2", "Eva", "28", "127" }, Ui.Fila(alumnos, 1).Skip(1));
            // Saving stamps today's date as the evaluation date, stored as day/month/year.
            string hoy = DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            Assert.Equal(new[] { "2", "2", "2-7", "Eva", "Femenino", "01/03/2015", hoy, "28", "127" }, Base.BuscarAlumno(2));
        }

        [Fact]
        public void ListaCompletaMuestraTodosLosDatosDeCadaAlumno()
        {
            Assert.True(Base.AgregarCurso("1° A", 0));
            Alumno(1, 1, "1-9", "Luis", "30");
            Principal p = Iniciar();

            string curso = null;
            string[] fila = null;
            Ui.Responder(() => Ui.Clic(Panel(p), "verCompelta"), f =>
            {
                curso = Ui.Control(f, "lblCurso").Text;
                fila = Ui.Fila(Grid(f, "gridCompleta"), 0);
                // Close is queued on the form's thread, so the list closes only after this handler
                // has read it.
                f.BeginInvoke(new MethodInvoker(f.Close));
            });

            Assert.Equal("1° A", curso);
            // The full list shows every stored field in the order BuscarAlumno returns.
            Assert.Equal(new[] { "1", "1", "1-9", "Luis", "Femenino", "01/03/2015", "10/03/2024", "30", "130" }, fila);
        }

        [Fact]
        public void AyudaDescribeLosTresModos()
        {
            Principal p = Iniciar();
            string ayuda = null;

            // The help icon opens the Modo dialog, and its label is read before Aceptar closes it.
            Ui.Responder(() => Ui.Clic(Panel(p), "imgAyuda"), f => { ayuda = Ui.Control(f, "lblModos").Text; Ui.Pulsar("Aceptar")(f); });

            Assert.Contains("MODO COMPLETO", ayuda);
            Assert.Contains("MODO IDENTIFICACIÓN", ayuda);
            Assert.Contains("MODO ANTROPOMÉTRICO", ayuda);
        }
    }
}
