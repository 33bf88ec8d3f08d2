/*
 * Checks two Conexion rules through Base and the Alumno helper. A student number or Rut counts as
 * taken only within its own group. Deleting a group or a teacher leaves the other groups' students
 * and names in place.
 */
using Xunit;

namespace EvaDat.Tests
{
    /// <summary>The rules in Conexion that groups and students rest on.</summary>
    public class ConexionTests : Prueba
    {
        [Fact]
        public void NumeroYRutSoloSeRehusanDentroDelMismoGrupo()
        {
            Assert.True(Base.AgregarCurso("1° A", 0));
            Assert.True(Base.AgregarCurso("1° B", 0));
            Alumno(1, 1, "1-9", "Luis", "30");

            Assert.True(Base.BuscarNumeroEnCurso(1, 1));
            Assert.True(Base.RutCurso(1, "1-9"));
            Assert.False(Base.BuscarNumeroEnCurso(2, 1));
            Assert.False(Base.BuscarNumeroEnCurso(1, 2));
            Assert.False(Base.RutCurso(2, "1-9"));
            // The next number is one past the highest in the group: group 1 holds 1 and gets 2,
            // while empty group 2 starts at 1.
            Assert.Equal(2, Base.ObtenerNumeroNuevoAlumno(1));
            Assert.Equal(1, Base.ObtenerNumeroNuevoAlumno(2));
        }

        [Fact]
        public void EliminarUnGrupoOUnProfesorNoTocaLoDeLosDemas()
        {
            Assert.True(Base.AgregarProfesor("Ana", "", ""));
            Assert.True(Base.AgregarCurso("1° A", 1));
            Assert.True(Base.AgregarCurso("1° B", 1));
            Alumno(1, 1, "1-9", "Luis", "30");
            Alumno(2, 1, "2-7", "Eva", "28");

            // Each deletion shows a message that the OK handler closes.
            Ui.Responder(() => Assert.True(Base.BorrarCurso(1)), Ui.Pulsar("OK"));
            Assert.Equal(new[] { "2" }, Base.ListaAlumnos(2).Keys);
            Assert.Equal("Eva", Base.BuscarAlumno(2)[3]);
            Assert.Equal("Ana", Base.NombreProfesorPorId(Base.ProfesorPorIdCurso(2)));

            Ui.Responder(() => Assert.True(Base.BorrarProfe(1)), Ui.Pulsar("OK"));
            // The group outlives its teacher and now reports it as Sin profesor.
            Assert.Equal("Sin profesor", Base.NombreProfesorPorId(Base.ProfesorPorIdCurso(2)));
            Assert.Equal("1° B", Base.NombreCurso(2));
        }
    }
}
