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
            ClientSize = new System.Drawing.Size(404, ClientSize.Height);
            Text = "Alumno - modo identificación";
        }
    }
}
