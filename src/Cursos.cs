/*
 * Manages groups and their students: the group grid on the left drives the student grid on the
 * right. Every data read and write goes through one Conexion, whose Ruta comes from the
 * constructor and is passed on to each child dialog. Cursos_Load rebuilds the group grid and then
 * calls gridCursos_CellClick, which rebuilds the student grid for whichever group row is current.
 * Most buttons open a modal dialog and then repeat one of these two refreshes. ComboModo picks
 * which dialog the student buttons open, and each grid keeps the record id in a hidden first
 * column that the handlers read the selection back from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WinEvaDat
{
    public partial class Cursos : Form
    {
        /// <summary>
        /// Single data-access object for the form; child dialogs get only its Ruta string, not this
        /// object.
        /// </summary>
        Conexion con = new Conexion();

        public Cursos(string ruta)
        {
            InitializeComponent();
            con.Ruta = ruta;
            // Setting the index raises ComboModo_SelectedIndexChanged, whose call to
            // gridCursos_CellClick creates the five student columns before failing quietly on the
            // still-empty group grid; Cursos_Load relies on those columns existing when it calls
            // AnchoGridAlumnos.
            ComboModo.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets fixed widths for the N°, Peso and Talla columns by index, so it must run after the
        /// columns exist; gridCursos_CellClick recreates them with default widths on every call,
        /// which is why it calls this again at its end.
        /// </summary>
        void AnchoGridAlumnos()
        {
            gridAlumnos.Columns[1].Width = 30;
            gridAlumnos.Columns[3].Width = 40;
            gridAlumnos.Columns[4].Width = 70;
        }

        /// <summary>
        /// Full refresh of the group grid, used on load and after dialogs that may change groups;
        /// because it ends by selecting the first group, callers lose the previous selection unless
        /// they restore it.
        /// </summary>
        private void Cursos_Load(object sender, EventArgs e)
        {
            Estilos.dgv (gridCursos);
            Estilos.dgv (gridAlumnos);

            //LISTA DE CURSOS
            gridCursos.Columns.Clear();
            gridCursos.Rows.Clear();
            gridCursos.Columns.Add("col0", "Id");
            gridCursos.Columns.Add("col1", "Grupo");
            gridCursos.Columns.Add("col2", "Encargado");
            gridCursos.Columns.Add("col3", "Alumnos");


            AnchoGridAlumnos();

            gridAlumnos.Columns[0].Visible = false;
            gridCursos.Columns[0].Visible = false;

            Dictionary<string, string> cursos = con.ListadoCursos();

            // Each group costs three further queries: the teacher's id, the teacher's name from
            // that id, and the student count shown in the Alumnos column.
            foreach (var item in cursos)
            {
                int id = int.Parse(item.Key);
                string nom = item.Value;
                int idProfe = con.ProfesorPorIdCurso(id);
                string profe = con.NombreProfesorPorId(idProfe);
                int cantidad = con.CantidadAlumnosCurso(id);

                gridCursos.Rows.Add(id, nom, profe, cantidad);
            }

            try
            {
                // Column 1 is used because the hidden id column cannot hold the current cell; with
                // no groups, row 0 does not exist, the exception is swallowed and the student grid
                // is not refreshed.
                gridCursos.CurrentCell = gridCursos[1, 0];
                gridCursos.Select();
                gridCursos_CellClick(sender, new DataGridViewCellEventArgs(0,0));
            }
            catch (Exception)
            {

            }
        }

        private void btnAgregarCurso_Click(object sender, EventArgs e)
        {
            // Passes 0 instead of a group id, and the grid is reloaded whatever the dialog's
            // outcome.
            Cursos2 c = new Cursos2(0, con.Ruta);
            c.ShowDialog();
            Cursos_Load(sender, e);
        }

        private void btnModificarCurso_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current cell this throws NullReferenceException, which the catch reports
                // as no group selected.
                int fila = gridCursos.CurrentCell.RowIndex;
                int id = int.Parse(gridCursos.Rows[fila].Cells[0].FormattedValue.ToString());
                Cursos2 c = new Cursos2(id, con.Ruta);
                c.ShowDialog();
                Cursos_Load(sender, e);
            }
            catch (Exception)
            {
                MessageBox.Show("Debe seleccionar un curso");
            }
        }

        private void btnEliminarCurso_Click(object sender, EventArgs e)
        {
            try
            {
                int fila = gridCursos.CurrentCell.RowIndex;
                int id = int.Parse(gridCursos.Rows[fila].Cells[0].FormattedValue.ToString());
                DialogResult res = MessageBox.Show("¿Desea eliminar este curso? Esta acción no se puede deshacer y tambien eliminará a los integrantes del grupo","",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // The short-circuit means BorrarCurso runs only after Yes, and the grid reloads
                // only when it returns true.
                if (res == DialogResult.Yes && con.BorrarCurso(id))
                {
                    Cursos_Load(sender, e);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Debe seleccionar un curso");
            }
        }

        private void btnAgregarAlumno_Click(object sender, EventArgs e)
        {
            try
            {
                int fila = gridCursos.CurrentCell.RowIndex;
                int idcurso = int.Parse(gridCursos.Rows[fila].Cells[0].FormattedValue.ToString());

                // Mode index 0 opens Alumnos and 1 opens Alumnos2, each then refreshing only the
                // student list; index 2 opens Antropometrico for the whole group and reloads
                // everything, which moves the selection back to the first group.
                if (idcurso <= 0) { MessageBox.Show("No hay un curso/grupo para ingresar a los alumnos.", "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else if (ComboModo.SelectedIndex == 0)
                {
                    Alumnos al = new Alumnos(0, idcurso, con.Ruta);
                    al.ShowDialog();

                    DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(fila, 0);
                    gridCursos_CellClick(sender, args);
                }
                else if (ComboModo.SelectedIndex == 1)
                {
                    Alumnos2 al = new Alumnos2(0, idcurso, con.Ruta);
                    al.ShowDialog();

                    DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(fila, 0);
                    gridCursos_CellClick(sender, args);
                }
                else if (ComboModo.SelectedIndex == 2)
                {
                    try
                    {
                        fila = gridCursos.CurrentCell.RowIndex;
                        idcurso = int.Parse(gridCursos.Rows[fila].Cells[0].FormattedValue.ToString());

                        if (idcurso <= 0) { MessageBox.Show("No hay un curso/grupo para ingresar a los alumnos.", "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        else
                        {
                            Antropometrico an = new Antropometrico(idcurso, con.Ruta);
                            an.ShowDialog();
                            Cursos_Load(sender, e);
                        }
                    } catch(Exception) { MessageBox.Show("Debe seleccionar un grupo"); }
                }
            } catch (Exception) { MessageBox.Show("Debe seleccionar un grupo"); }
        }

        private void btnModificarAlumno_Click(object sender, EventArgs e)
        {
            try
            {
                // Only modes 0 and 1 are handled, since mode 2 disables this button; any failure
                // here, such as no student row, ends without a message.
                if (ComboModo.SelectedIndex == 0)
                {
                    try
                    {
                        int fila = gridAlumnos.CurrentCell.RowIndex;
                        int idalum = int.Parse(gridAlumnos.Rows[fila].Cells[0].FormattedValue.ToString());

                        // The group id is read again from the group grid because the student grid
                        // holds no group column.
                        int fila2 = gridCursos.CurrentCell.RowIndex;
                        int idcurso = int.Parse(gridCursos.Rows[fila2].Cells[0].FormattedValue.ToString());

                        Alumnos al = new Alumnos(idalum, idcurso, con.Ruta);
                        al.ShowDialog();

                        DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(fila2, 0);
                        gridCursos_CellClick(sender, args);
                    } catch { }
                }
                else if (ComboModo.SelectedIndex == 1)
                {
                    try
                    {
                        int fila = gridAlumnos.CurrentCell.RowIndex;
                        int idalum = int.Parse(gridAlumnos.Rows[fila].Cells[0].FormattedValue.ToString());

                        int fila2 = gridCursos.CurrentCell.RowIndex;
                        int idcurso = int.Parse(gridCursos.Rows[fila2].Cells[0].FormattedValue.ToString());

                        Alumnos2 al = new Alumnos2(idalum, idcurso, con.Ruta);
                        al.ShowDialog();

                        DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(fila2, 0);
                        gridCursos_CellClick(sender, args);
                    } catch { }
                }
            }catch (Exception) { }
        }

        private void btnEliminarAlumno_Click(object sender, EventArgs e)
        {
            try
            {
                int fila = gridAlumnos.CurrentCell.RowIndex;
                int id = int.Parse(gridAlumnos.Rows[fila].Cells[0].FormattedValue.ToString());
                // Column 2 holds the student's name, shown in the prompt and also passed to
                // BorrarAlumno with the id.
                string nom = gridAlumnos.Rows[fila].Cells[2].FormattedValue.ToString();

                DialogResult res = MessageBox.Show("¿Desea eliminar los datos de " + nom + "? Esta acción no se puede deshacer", "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == DialogResult.Yes && con.BorrarAlumno(id, nom))
                {
                    // Refreshes only the student list, so the group grid's Alumnos count is not
                    // recomputed here.
                    DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(0, fila);
                    gridCursos_CellClick(sender, args);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Debe seleccionar un alumno");
            }
        }

        /// <summary>
        /// Rebuilds the student grid for the group in gridCursos.CurrentCell's row; the event
        /// arguments are never read, so callers may pass any coordinates and only the current group
        /// row matters. Recreating the columns also discards any column order the user dragged into
        /// place.
        /// </summary>
        private void gridCursos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                gridAlumnos.Columns.Clear();
                gridAlumnos.Rows.Clear();
                gridAlumnos.Columns.Add("col0", "Id");
                gridAlumnos.Columns.Add("col1", "N°");
                gridAlumnos.Columns.Add("col2", "Nombre");
                gridAlumnos.Columns.Add("col3", "Peso");
                gridAlumnos.Columns.Add("col4", "Talla");

                int fila = gridCursos.CurrentCell.RowIndex;
                int idcurso = int.Parse(gridCursos.Rows[fila].Cells[0].FormattedValue.ToString());

                // A non-positive id leaves the grid with headers but no rows.
                if (idcurso <= 0) { return; }

                Dictionary<string, string> lista = con.ListaAlumnos(idcurso);

                foreach (var item in lista)
                {
                    int id = int.Parse(item.Key);
                    // The returned array is read by position: indexes 1 to 4 fill the N°, Nombre,
                    // Peso and Talla columns, and index 0 is not used because the key already
                    // gives the id.
                    string[] datos = con.DatosAlumnoPorId(id);
                    string numero = datos[1];
                    string nombre = datos[2];
                    string peso = datos[3];
                    string talla = datos[4];

                    gridAlumnos.Rows.Add(id, numero, nombre, peso, talla);
                }

                // The id column is hidden before column 1 is made current, because a hidden column
                // cannot hold the current cell.
                gridAlumnos.Columns[0].Visible = false;
                gridAlumnos.CurrentCell = gridAlumnos[1, 0];
                gridAlumnos.Select();
                AnchoGridAlumnos();
            }
            catch (Exception) { }
        }

        private void verCompelta_Click(object sender, EventArgs e)
        {
            try
            {
                int fila = gridCursos.CurrentCell.RowIndex;
                int id = int.Parse(gridCursos.Rows[fila].Cells[0].FormattedValue.ToString());
                // Completa receives only the group id; errors such as no current group are ignored
                // without a message.
                Completa com = new Completa(id, con.Ruta);
                com.ShowDialog();
            } catch (Exception) { }
        }

        private void imgAyuda_Click(object sender, EventArgs e)
        {
            // Opens Modo modally; nothing is refreshed afterwards.
            Modo m = new Modo();
            m.ShowDialog();
        }

        private void ComboModo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the student list for the current group; the (0, 0) arguments are not read.
            DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(0, 0);
            gridCursos_CellClick(sender, args);


            // In mode 2 the add button becomes the way into Antropometrico, relabelled with an
            // Alt+C mnemonic, and editing a single student through the modify button is turned
            // off.
            if (ComboModo.SelectedIndex == 2)
            {
                btnModificarAlumno.Enabled = false;
                btnAgregarAlumno.Text = "&CONTINUAR";
            }
            else
            {
                btnModificarAlumno.Enabled = true;
                btnAgregarAlumno.Text = "&Agregar";
            }
        }

        private void gridAlumnos_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Any mode other than 0, including 2, edits through Alumnos2, so a double-click
                // still edits one student in mode 2 even though btnModificarAlumno is disabled
                // there.
                if (ComboModo.SelectedIndex == 0)
                {
                    try
                    {
                        int fila = gridAlumnos.CurrentCell.RowIndex;
                        int idalum = int.Parse(gridAlumnos.Rows[fila].Cells[0].FormattedValue.ToString());

                        int fila2 = gridCursos.CurrentCell.RowIndex;
                        int idcurso = int.Parse(gridCursos.Rows[fila2].Cells[0].FormattedValue.ToString());

                        Alumnos al = new Alumnos(idalum, idcurso, con.Ruta);
                        al.ShowDialog();
                        // A full reload follows the dialog so the group grid, including its
                        // student counts, reflects the change.
                        Cursos_Load(sender, e);
                        // The reload makes the first group current, so the student's group is made
                        // current again.
                        gridCursos.CurrentCell = gridCursos[1, fila2];
                        DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(fila2, 0);
                        gridCursos_CellClick(sender, args);
                    }
                    catch (Exception) { MessageBox.Show("Debe seleccionar un alumno"); }
                }
                else
                {
                    try
                    {
                        int fila = gridAlumnos.CurrentCell.RowIndex;
                        int idalum = int.Parse(gridAlumnos.Rows[fila].Cells[0].FormattedValue.ToString());

                        int fila2 = gridCursos.CurrentCell.RowIndex;
                        int idcurso = int.Parse(gridCursos.Rows[fila2].Cells[0].FormattedValue.ToString());

                        Alumnos2 al = new Alumnos2(idalum, idcurso, con.Ruta);
                        al.ShowDialog();
                        Cursos_Load(sender, e);
                        // The reload makes the first group current, so the student's group is made
                        // current again.
                        gridCursos.CurrentCell = gridCursos[1, fila2];
                        DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(fila2, 0);
                        gridCursos_CellClick(sender, args);
                    }
                    catch (Exception) { MessageBox.Show("Debe seleccionar un alumno"); }
                }
            }
            catch (Exception) { }
        }
    }
}
