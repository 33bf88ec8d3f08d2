namespace WinEvaDat
{
    /// <summary>
    /// A student in identification mode: Alumnos without its anthropometric fields, which keep
    /// the values read from BuscarAlumno (empty for a new student) and are saved back unchanged.
    /// </summary>
    public class Alumnos2 : Alumnos
    {
        public Alumnos2(int idalum, int idcurso, string ruta) : base(idalum, idcurso, ruta)
        {
            grupoAntropometrico.Visible = false;
            Text = "Alumno - modo identificación";
            // Once the form is scaled, it ends where the hidden fields began.
            Load += delegate { ClientSize = new System.Drawing.Size(grupoAntropometrico.Left, ClientSize.Height); };
        }
    }
}
