/*
 * Handles every read and write of the database file that stores the establishment, its courses,
 * teachers and students. Each public method opens its own OleDbConnection, runs one or more SQL
 * commands, closes the connection on the normal path and returns a plain value, a string array or
 * a dictionary. The connection uses Ruta, except in CrearDB and ComprobarDatos, which take a path
 * argument. Failures are shown to the user in message boxes and turned into fallback results such
 * as false, 0, null, "" or an empty dictionary, so callers test the return value instead of
 * catching exceptions. Courses link to students through CursoAlumno and to teachers through
 * CursoProfesor. The insert and delete methods write to those link tables next to the main tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// Keeps no connection between calls; the only state is Ruta, so Ruta must point at the
    /// database file before any method except CrearDB and ComprobarDatos is called.
    /// </summary>
    class Conexion
    {
        /// <summary>
        /// Appended as is after "Data Source=" in every connection string built from it, so it must
        /// be a plain file path with no quoting added.
        /// </summary>
        public string Ruta { get; set; }

        /// <summary>
        /// Shows mensaje in a modal box with an OK button and error icon; titulo defaults to an
        /// empty caption. The call returns only after the user dismisses the box.
        /// </summary>
        private void Error(string mensaje, string titulo="")
        {
            MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Crea un comando con los valores de texto entregados como parámetros posicionales
        /// </summary>
        private OleDbCommand Comando(string sql, OleDbConnection conexion, params string[] valores)
        {
            // Only the values passed in valores become parameters; any other value, such as an Id,
            // must already be written into sql by the caller.
            OleDbCommand cmd = new OleDbCommand(sql, conexion);
            // OLE DB binds parameters by position, not by name, so every parameter is called "?"
            // and the order of valores must match the order of the ? marks in sql. A null value is
            // replaced with "", so that column receives an empty string.
            foreach (string valor in valores)
                cmd.Parameters.AddWithValue("?", valor ?? "");
            return cmd;
        }

        /// <summary>
        /// Comprueba si en el grupo/curso está asignado el número de orden.
        /// </summary>
        /// <param name="numero">Número de orden del alumno</param>
        /// <param name="curso">Id del curso/grupo</param>
        /// <returns>Que esta o no asignado el número</returns>
        public bool BuscarNumeroEnCurso(int numero, int curso)
        {
            bool asignado = false;
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // Reads every student Id linked to the course, then for each one runs a second
                // query for its Numero on the same connection while this first reader is still
                // open.
                OleDbCommand query = new OleDbCommand("SELECT AlumnoId FROM CursoAlumno WHERE CursoId = "+curso,conexion);
                OleDbDataReader dr = query.ExecuteReader();
                // Matches are counted rather than stopping at the first, so the result is the same
                // whether one student or several hold the number.
                int repetidos = 0;
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        int alumno = dr.GetInt32(0);
                        OleDbCommand q = new OleDbCommand("SELECT Numero FROM Alumnos WHERE Id = "+alumno,conexion);
                        OleDbDataReader qdr = q.ExecuteReader();
                        if (qdr.HasRows)
                        {
                            while (qdr.Read())
                            {
                                int num = qdr.GetInt32(0);
                                if (numero == num)
                                    repetidos++;
                            }
                        }
                    }
                }
                // Any match means the number is taken. For example, numero 5 in a course whose
                // students have numbers 3, 5 and 7 gives repetidos 1 and returns true.
                if (repetidos > 0)
                    asignado = true;
                else
                    asignado = false;
                conexion.Close();
            }
            catch (Exception ex)
            {
                // After the message the method returns asignado as it stood, which is false unless
                // the exception happened after the count had already set it.
                Error(ex.Message, "Error al comprobar si existe o no el número de orden en el grupo/curso");
            }
            return asignado;
        }
        
        /// <summary>
        /// Entrega los datos del alumno en un arreglo de string
        /// </summary>
        public string[] BuscarAlumno(int codAlumno)
        {
            OleDbConnection conexion = null;
            try
            {
                // Nine slots, one for each of the first nine columns of the row. If no student has
                // that Id, the array comes back with every slot null rather than as null; null is
                // returned only after an error.
                string[] datos = new string[9];
                conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT * FROM Alumnos WHERE Id = "+codAlumno,conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    // Each row read overwrites the same nine slots, so if several rows matched,
                    // the array would hold the last one.
                    while (dr.Read())
                    {
                        // Columns 0 and 1 go through GetValue and ToString, so a numeric column
                        // becomes text. Columns 2 to 8 use GetString, which throws on a non-text
                        // value or DBNull and sends control to the catch block.
                        datos[0] = dr.GetValue(0).ToString();
                        datos[1] = dr.GetValue(1).ToString();
                        datos[2] = dr.GetString(2);
                        datos[3] = dr.GetString(3);
                        datos[4] = dr.GetString(4);
                        datos[5] = dr.GetString(5);
                        datos[6] = dr.GetString(6);
                        datos[7] = dr.GetString(7);
                        datos[8] = dr.GetString(8);
                    }
                    conexion.Close();
                    return datos;
                }
                else
                {
                    conexion.Close();
                    return datos;
                }

            }
            catch (Exception ex)
            {
                // The connection is declared before try so it can be closed here when a later step
                // fails.
                if (conexion != null) conexion.Close();
                Error(ex.Message, "Error al obtener los datos del alumno");
                return null;
            }
        }

        /// <summary>
        /// Suggests the next order number for a course as the number of its CursoAlumno links plus
        /// one. For a course with 12 links it returns 13. The stored Numero values are not read
        /// here; BuscarNumeroEnCurso checks a number against them.
        /// </summary>
        public int ObtenerNumeroNuevoAlumno(int curso)
        {
            try
            {
                int numero = 0;
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT COUNT(*) FROM CursoAlumno WHERE CursoId = "+curso,conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // COUNT(*) returns a single row, so this runs once; an empty course gives
                        // 0 + 1 = 1.
                        numero = dr.GetInt32(0) + 1;
                    }
                    conexion.Close();
                    return numero;
                }
                else
                {
                    conexion.Close();
                    return numero;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener el posible número para el nuevo alumno");
                // A successful read adds one to a count that cannot be negative, so 0 appears only
                // after an error or when the query returns no row.
                return 0;
            }
        }
        
        public bool ModificarProfesor(int idProfe, string nombre, string correo, string fono)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // Nombre, Correo and Fono are bound as positional parameters in that order, while
                // the Id is written into the SQL text. A rows-affected count of 0 means no teacher
                // had that Id, and the user is told the change failed.
                if (Comando("UPDATE Profesores SET Nombre = ?, Correo = ?, Fono = ? WHERE Id = " + idProfe, conexion, nombre, correo, fono).ExecuteNonQuery() > 0)
                {
                    conexion.Close();
                    MessageBox.Show("Datos del profesor modificados.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    conexion.Close();
                    MessageBox.Show("No se pudo modificar datos del profesor.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Shows the message box directly instead of calling Error, with the same buttons
                // and icon.
                MessageBox.Show(ex.Message, "Error al modificar datos del profesor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public bool BorrarProfe(int codProfe)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // The teacher row is deleted first and only its count decides the result. Every
                // CursoProfesor link for that teacher is deleted next in any case, so the
                // teacher's courses are left with no link and ProfesorPorIdCurso then returns 0
                // for them.
                int filas = new OleDbCommand("DELETE FROM Profesores WHERE Id = "+codProfe, conexion).ExecuteNonQuery();
                new OleDbCommand("DELETE FROM CursoProfesor WHERE ProfesorId = "+codProfe,conexion).ExecuteNonQuery();
                if (filas > 0)
                {
                    conexion.Close();
                    MessageBox.Show("Los datos del profesor han sido eliminados.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    conexion.Close();
                    MessageBox.Show("Error al tratar de eliminar al profesor", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al eliminar el profesor");
                return false;
            }
        }

        /// <summary>
        /// Connects to the ruta argument rather than Ruta, so a newly chosen file can be filled
        /// before Ruta is set. The file must already contain an Establecimientos table, since this
        /// only inserts one row into it.
        /// </summary>
        public bool CrearDB(string nombre, string direccion, string director, string ciudad, string telefono, string ruta)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ruta);
                conexion.Open();
                // The establishment row always gets Id 1, the row that ObtenerPais and
                // modificarPais select with Id > 0. The five ? marks bind nombre, director,
                // direccion, ciudad and telefono in that order, which is not the order of this
                // method's own parameters (direccion comes before director there).
                if (Comando("INSERT INTO Establecimientos (Id, Nombre, Director, Dirección, Ciudad, Telefono) VALUES (1, ?, ?, ?, ?, ?)", conexion, nombre, director, direccion, ciudad, telefono).ExecuteNonQuery() > 0)
                {
                    conexion.Close();
                    return true;
                }
                else
                {
                    conexion.Close();
                    return false;
                }
            }
            catch(Exception ex)
            {
                // Errors are shown directly and the method returns false, so the caller decides
                // what to do with the unfinished file.
                MessageBox.Show(ex.Message, "Error al crear la base de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public string[] ProfesorPorId(int idProfe)
        {
            try
            {
                // Four slots for the first four columns of the teacher row. As in BuscarAlumno, a
                // missing teacher returns this array with every slot null, and null itself means
                // an error happened.
                string[] datosProfe = new string[4];
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT * FROM Profesores WHERE Id = "+idProfe,conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Column 0 goes through ToString so a numeric Id becomes text. Columns 1
                        // to 3 must hold text, or GetString throws.
                        datosProfe[0] = dr.GetValue(0).ToString();
                        datosProfe[1] = dr.GetString(1);
                        datosProfe[2] = dr.GetString(2);
                        datosProfe[3] = dr.GetString(3);
                    }
                    conexion.Close();
                    return datosProfe;
                }
                else
                {
                    conexion.Close();
                    return datosProfe;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener los datos del profesor");
                return null;
            }
        }

        /// <summary>
        /// Returns column 1 of the first matching row, "Sin profesor" when no row matches, and null
        /// after an error, so a caller that tests for the placeholder still has to handle null.
        /// </summary>
        public string NombreProfesorPorId(int idProfe)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT * FROM Profesores WHERE Id = "+idProfe, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The loop body returns on its first pass, so the while acts as an if. The
                        // lines after the loop run only when Read finds no row even though HasRows
                        // was true.
                        string nom = dr.GetString(1);
                        conexion.Close();
                        return nom;
                    }
                    conexion.Close();
                    return "Sin profesor";
                }
                else
                {
                    conexion.Close();
                    return "Sin profesor";
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener los datos del profesor");
                return null;
            }
        }

        /// <summary>
        /// Same shape as NombreProfesorPorId, except that a missing course and an error both return
        /// "", so callers can't tell them apart from the result.
        /// </summary>
        public string NombreCurso(int idCurso)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT Nombre FROM Cursos WHERE Id = "+idCurso, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        string curso = dr.GetString(0);
                        conexion.Close();
                        return curso;
                    }
                    conexion.Close();
                    return "";
                }
                else
                {
                    conexion.Close();
                    return "";
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener el nombre del curso");
                return "";
            }
        }

        /// <summary>
        /// nombre is used only in the messages shown to the user; the delete is done by codAlumno
        /// alone.
        /// </summary>
        public bool BorrarAlumno(int codAlumno, string nombre)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // The student row is deleted first and only its count decides the result. The
                // CursoAlumno links for that Id are deleted next in any case, including when no
                // student row existed.
                int filas = new OleDbCommand("DELETE FROM Alumnos WHERE Id = "+codAlumno, conexion).ExecuteNonQuery();
                new OleDbCommand("DELETE FROM CursoAlumno WHERE AlumnoId = "+codAlumno, conexion).ExecuteNonQuery();
                if (filas > 0)
                {
                    conexion.Close();
                    MessageBox.Show("Los datos de " + nombre + " han sido eliminados.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    conexion.Close();
                    MessageBox.Show("Error al tratar de eliminar a " + nombre, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al eliminar el alumno");
                return false;
            }
        }

        //Datos del alumno
        public string[] DatosAlumnoPorId(int codAlumno)
        {
            // Declared before try so the catch block can close the connection if a step after
            // construction fails.
            OleDbConnection conexion = null;
            try
            {
                conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT * FROM Alumnos WHERE Id = " + codAlumno,conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Takes columns 0, 1, 3, 7 and 8 of the row, in that order, into a
                        // five-element array. Columns 0 and 1 are converted with ToString, and the
                        // other three must hold text.
                        string[] datos = { dr.GetValue(0).ToString(), dr.GetValue(1).ToString(), dr.GetString(3), dr.GetString(7), dr.GetString(8)};
                        conexion.Close();
                        return datos;
                    }
                    conexion.Close();
                    return null;
                }
                else
                {
                    conexion.Close();
                    // Called with a single argument, so the box shows the message with an empty
                    // caption.
                    Error("Error 1 al obtener los datos del alumno.");
                    return null;
                }
            }
            catch (Exception ex)
            {
                if (conexion != null) conexion.Close();
                Error(ex.Message, "Error 2 al obtener los datos del alumno.");
                return null;
            }
        }

        /// <summary>
        /// Obtiene los datos de sexo, fecha de nacimiento y rut del alumno elegido
        /// </summary>
        /// <returns>String con los datos</returns>
        public string[] GetSexoNacRutAlumno(int codAlumno)
        {
            OleDbConnection conexion = null;
            try
            {
                conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // The columns are named in the SELECT, so the array order is fixed here and
                // doesn't depend on the table layout: [0] Sexo, [1] Nacimiento, [2] Rut. All three
                // are read with GetString, so each must be stored as text; a date value in
                // Nacimiento would throw.
                OleDbCommand query = new OleDbCommand("SELECT Sexo, Nacimiento, Rut FROM Alumnos WHERE Id = "+codAlumno, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        string[] datos = { dr.GetString(0), dr.GetString(1), dr.GetString(2) };
                        conexion.Close();
                        return datos;
                    }
                    conexion.Close();
                    return null;
                }
                else
                {
                    conexion.Close();
                    Error("Error al obtener la fecha de nacimiento.");
                    return null;
                }
            }
            catch (Exception ex)
            {
                if (conexion != null) conexion.Close();
                Error(ex.Message, "Error al obtener la fecha de nacimiento.");
                return null;
            }
        }

        public bool AgregarProfesor(string nombre, string correo, string fono)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // Id is not supplied, so the database assigns it. This method does not read the
                // new Id back, unlike AgregarCurso and AgregarAlumno.
                if (Comando("INSERT INTO Profesores (Nombre, Correo, Fono) VALUES (?, ?, ?)", conexion, nombre, correo, fono).ExecuteNonQuery() > 0)
                {
                    conexion.Close();
                    return true;
                }
                else
                {
                    conexion.Close();
                    Error("No se pudo agregar al nuevo encargado.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al agregar nuevo profesor");
                return false;
            }
        }

        /// <summary>
        /// Returns the ProfesorId of the first CursoProfesor row for the course, or 0 when there is
        /// none or after an error. 0 is also the Id that ListadoProfesores gives to "Sin profesor",
        /// so both cases read as a course without a teacher.
        /// </summary>
        public int ProfesorPorIdCurso(int id)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT ProfesorId FROM CursoProfesor WHERE CursoId = "+id, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        int idprofe = dr.GetInt32(0);
                        conexion.Close();
                        return idprofe;
                    }
                    conexion.Close();
                    return 0;
                }
                else
                {
                    conexion.Close();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener al profesor del curso");
                return 0;
            }
        }
        
        /// <summary>
        /// Renames the course, then replaces its teacher link: every CursoProfesor row for the
        /// course is deleted and one new row is inserted with codProfe. These are separate commands
        /// with no transaction, so a failure after the delete leaves the course with no teacher
        /// link.
        /// </summary>
        public bool ModificarCurso(int idCurso, string nomCurso, int codProfe)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                if (Comando("UPDATE Cursos set Nombre = ? WHERE Id = " + idCurso, conexion, nomCurso).ExecuteNonQuery() > 0)
                {
                    // Deleting before inserting means that, after a successful call, the course
                    // has exactly one link, whatever links it had before.
                    new OleDbCommand("DELETE FROM CursoProfesor WHERE CursoId = " + idCurso, conexion).ExecuteNonQuery();
                    // codProfe is inserted as given, including 0. AgregarCurso, by contrast, skips
                    // the link when codProfe is 0.
                    if (new OleDbCommand("INSERT INTO CUrsoProfesor (CursoId, ProfesorId) VALUES (" + idCurso + ", " + codProfe + ")", conexion).ExecuteNonQuery() > 0)
                    {
                        conexion.Close();
                        MessageBox.Show("Datos del curso modificados.","",MessageBoxButtons.OK,MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        conexion.Close();
                        Error("No se pudo agregar profesor al curso");
                        return false;
                    }
                }
                else
                {
                    conexion.Close();
                    Error("No se pudo cambiar el nombre del curso");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al modificar datos del curso");
                return false;
            }
        }

        public bool ModificarAlumno(int codAlumno, int numero, string rut, string nom, string sex,string nacimiento, string evaluacion, string peso, string talla)
        {
            try
            {
                // Numero and Id are written into the SQL as integers. The seven text fields go
                // through ? marks, which Comando binds in this order: rut, nom, sex, nacimiento,
                // evaluacion, peso, talla, matching Rut, Nombre, Sexo, Nacimiento, Evaluacion,
                // Peso and Estatura.
                string q = "UPDATE Alumnos SET Numero = " + numero + ", Rut = ?, Nombre = ?, Sexo = ?, Nacimiento = ?, Evaluacion = ?, Peso = ?, Estatura = ? WHERE Id = " + codAlumno;
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                if (Comando(q, conexion, rut, nom, sex, nacimiento, evaluacion, peso, talla).ExecuteNonQuery() > 0)
                {
                    conexion.Close();
                    MessageBox.Show("Datos del alumno modificados.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    conexion.Close();
                    MessageBox.Show("No se pudo modificar datos del alumno.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Shows the message box directly with the error icon instead of calling Error.
                MessageBox.Show(ex.Message, "Error al modificar datos del alumno", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Inserts the student, reads back the new row's Id, and links it to codCurso through
        /// CursoAlumno, all on one open connection.
        /// </summary>
        public bool AgregarAlumno(int codCurso, int numero, string rut, string nom, string sex, string nacimiento, string evaluacion, string peso, string talla)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Ruta);
                conexion.Open();
                OleDbCommand q1 = Comando("INSERT INTO Alumnos (Numero, Rut, Nombre, Sexo, Nacimiento, Evaluacion, Peso, Estatura) VALUES (" + numero + ", ?, ?, ?, ?, ?, ?, ?)", conexion, rut, nom, sex, nacimiento, evaluacion, peso, talla);
                int filasAfectadas = q1.ExecuteNonQuery();
                // Reuses the insert command for the identity query; its parameters are cleared
                // first, because SELECT @@Identity has no ? marks to bind.
                q1.Parameters.Clear();
                q1.CommandText = "SELECT @@Identity";
                // @@Identity returns the last autonumber created on this same connection, which is
                // why the connection stays open between the insert and this query. The cast
                // requires the value to come back as an Int32.
                int ultId = (int)q1.ExecuteScalar();
                // The identity is read before filasAfectadas is checked, so it is queried even
                // when the insert added no row.
                if (filasAfectadas > 0)
                {
                    // ultId ties the link to the row just inserted. For example, a new student
                    // given Id 42 in course 3 produces the CursoAlumno row (3, 42).
                    filasAfectadas = new OleDbCommand("INSERT INTO CursoAlumno (CursoId, AlumnoId) VALUES (" + codCurso + ", " + ultId + ")", conexion).ExecuteNonQuery();
                    if (filasAfectadas > 0)
                    {
                        conexion.Close();
                        MessageBox.Show("Alumno agregado con éxito", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        conexion.Close();
                        return true;
                    }
                }
                else
                {
                    conexion.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al agregar un alumno");
                return false;
            }
        }

        /// <summary>
        /// Removes a course with everything attached to it: the linked students from Alumnos, then
        /// the course's CursoAlumno and CursoProfesor links, and finally the course row itself.
        /// </summary>
        public bool BorrarCurso(int codCurso)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // The links must be read before they are deleted, because they are the only source
                // of the student Ids to remove.
                OleDbCommand query = new OleDbCommand("SELECT * FROM CursoAlumno WHERE CursoId = "+codCurso, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Column 2 of CursoAlumno is taken as the student Id, as in RutCurso and
                        // ListaAlumnos. It goes through ToString and int.Parse, so a value that
                        // does not parse throws and stops the deletion partway.
                        int idAlumno = int.Parse(dr.GetValue(2).ToString());
                        // Students are deleted while the reader over CursoAlumno is still open,
                        // using a second command on the same connection.
                        new OleDbCommand("DELETE FROM Alumnos WHERE Id = " + idAlumno, conexion).ExecuteNonQuery();
                    }
                }
                new OleDbCommand("DELETE FROM CursoAlumno WHERE CursoId = " + codCurso, conexion).ExecuteNonQuery();
                new OleDbCommand("DELETE FROM CursoProfesor WHERE CursoId = "+ codCurso, conexion).ExecuteNonQuery();
                new OleDbCommand("DELETE FROM Cursos WHERE Id = " + codCurso, conexion).ExecuteNonQuery();
                conexion.Close();
                MessageBox.Show("El grupo/curso ha sido eliminado.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returns true whenever no exception occurs, including for a course that did not
                // exist, because no rows-affected count is checked.
                return true;
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al eliminar el curso");
                return false;
            }
        }

        public bool AgregarCurso(string nomCurso, int codProfe)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // Inserts the course and then, on the same connection, reads the new Id with
                // @@Identity, the same way AgregarAlumno does.
                OleDbCommand q1 = Comando("INSERT INTO Cursos (Nombre) VALUES (?)", conexion, nomCurso);
                int filasAfectadas = q1.ExecuteNonQuery();
                q1.Parameters.Clear();
                q1.CommandText = "SELECT @@Identity";
                int ultimoId = (int)q1.ExecuteScalar();
                if (filasAfectadas > 0)
                {
                    // codProfe 0 means no teacher: the course is created without a CursoProfesor
                    // row and the call still succeeds.
                    if (codProfe != 0)
                    {
                        filasAfectadas = new OleDbCommand("INSERT INTO CursoProfesor (CursoId, ProfesorId) VALUES ( "+ultimoId+", "+codProfe+")",conexion).ExecuteNonQuery();
                        if (filasAfectadas > 0)
                        {
                            conexion.Close();
                            return true;
                        }
                        else
                        {
                            // Returns false when the link insert adds no row, even though the
                            // course row was already created by then.
                            conexion.Close();
                            return false;
                        }
                    }
                    else
                    {
                        conexion.Close();
                        return true;
                    }
                }
                else
                {
                    conexion.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al agregar el curso");
                return false;
            }
        }

        /// <summary>
        /// Counts the CursoAlumno links for the course with the same query as
        /// ObtenerNumeroNuevoAlumno, but without adding one.
        /// </summary>
        public int CantidadAlumnosCurso(int id)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT COUNT(*) FROM CursoAlumno WHERE CursoId = "+id, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        int cantidad = dr.GetInt32(0);
                        conexion.Close();
                        return cantidad;
                    }
                    conexion.Close();
                    return 0;
                }
                else
                {
                    conexion.Close();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener la cantidad de alumnos");
                return 0;
            }
        }

        /// <summary>
        /// Checks that a file has the expected tables. It uses rutaDB rather than Ruta, so a
        /// candidate file can be tested before it becomes the current one.
        /// </summary>
        public bool ComprobarDatos(string rutaDB)
        {
            OleDbConnection conexion = null;
            try
            {
                conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + rutaDB);
                conexion.Open();
                // Querying all six tables at once makes the query throw if any of them is missing,
                // and the catch block then reports the format error. The tables are listed without
                // a join condition, so only whether the query runs matters, not the number it
                // counts.
                OleDbCommand query = new OleDbCommand("SELECT COUNT(*) FROM Alumnos, CursoAlumno, CursoProfesor, Cursos, Establecimientos, Profesores", conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    conexion.Close();
                    return true;
                }
                else
                {
                    conexion.Close();
                    Error("La base de datos ingresada no tiene el formato de EvaDat", "Error de conexión");
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (conexion != null) conexion.Close();
                Error(ex.Message, "La base de datos seleccionada no cumple con el formato de trabajo de EvaDat");
                return false;
            }
        }

        public bool ModificarEstablecimiento(int id, string nombre, string director, string direccion, string ciudad, string telefono)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Ruta);
                conexion.Open();
                // Binds nombre, director, direccion, ciudad and telefono in that order, the same
                // order CrearDB uses, and writes the Id into the SQL text. No matching row counts
                // as a failure.
                if (Comando("UPDATE Establecimientos SET Nombre = ?, Director = ?, Dirección = ?, Ciudad = ?, Telefono = ? WHERE Id = " + id, conexion, nombre, director, direccion, ciudad, telefono).ExecuteNonQuery() > 0)
                {
                    conexion.Close();
                    return true;
                }
                else
                {
                    conexion.Close();
                    Error("Error al intentar modificar los datos del establecimiento");
                    return false;
                }
            }
            catch(Exception ex)
            {
                Error(ex.Message, "Error al modificar los datos del establecimiento");
                return false;
            }
        }

        public string[] ObtenerResumen()
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // There is no WHERE clause. Only the first row read is returned, so any row after
                // it is ignored.
                OleDbCommand query = new OleDbCommand("SELECT * FROM Establecimientos", conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Six strings from the row: column 0 converted with ToString, and columns
                        // 1 to 5, which must hold text.
                        string[] datos = { dr.GetValue(0).ToString(), dr.GetString(1), dr.GetString(2), dr.GetString(3), dr.GetString(4),dr.GetString(5)};
                        conexion.Close();
                        return datos;
                    }
                    conexion.Close();
                    return null;
                }
                else
                {
                    conexion.Close();
                    Error("Error al obtener los datos del establecimiento");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener el resumen del establecimiento");
                return null;
            }
        }

        /// <summary>
        /// Busca para comprobar la existencia de un estudiante en el grupo
        /// Sirve para verificar si está su Rut
        /// </summary>
        /// <param name="curso">Id del curso/grupo</param>
        /// <param name="rut">Rut del estudiante</param>
        /// <returns>Retorna si el Rut ya existe en el grupo</returns>
        public bool RutCurso(int curso, string rut)
        {
            // Declared before try so the catch block returns whatever had been found before the
            // failure.
            bool existencia = false;
            OleDbConnection conexion = null;
            try
            {
                conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                // For every student linked to the course, the Rut is looked up with a second query
                // on the same connection while this reader is still open.
                OleDbCommand query = new OleDbCommand("SELECT * FROM CursoAlumno WHERE CursoId = " + curso, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Column 2 is read with GetInt32 here, so it must be stored as a 32-bit
                        // integer, unlike the ToString path used in BorrarCurso.
                        int idAlumno = dr.GetInt32(2);
                        OleDbCommand query2 = new OleDbCommand("SELECT Rut FROM Alumnos WHERE Id = "+idAlumno, conexion);
                        OleDbDataReader dr2 = query2.ExecuteReader();
                        if (dr2.HasRows)
                        {
                            while (dr2.Read())
                            {
                                // Uses exact, case-sensitive string comparison, so a Rut written
                                // with different dots, dashes or letter case counts as a different
                                // one.
                                if (rut == dr2.GetString(0))
                                {
                                    // The loops keep running after a match; the result stays true,
                                    // and only the remaining queries are spent.
                                    existencia = true;
                                }
                            }
                        }
                    }
                    conexion.Close();
                    return existencia;
                }
                else
                {
                    conexion.Close();
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (conexion != null) conexion.Close();
                Error(ex.Message, "Error al verificar la existencia del individuo en el grupo");
                return existencia;
            }
        }

        /// <summary>
        /// Obtiene todos los cursos existentes en una colección Dictionary
        /// </summary>
        /// <returns>Diccionario con todos los cursos. Clave: Código - Valor: Nombre</returns>
        public Dictionary<string,string> ListadoCursos()
        {
            try
            {
                // The key is the course Id as text and the value is the name. Because the Id is
                // the key, the name order from ORDER BY only affects the order in which entries
                // are added.
                Dictionary<string, string> listacursos = new Dictionary<string, string>();
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT * FROM Cursos ORDER BY Nombre ASC", conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listacursos.Add(dr.GetValue(0).ToString(), dr.GetString(1));
                    }
                    conexion.Close();
                    return listacursos;
                }
                else
                {
                    conexion.Close();
                    // An empty table gives one placeholder entry with key "0", so the result is
                    // empty only after an error.
                    listacursos.Add("0", "Sin cursos.");
                    return listacursos;
                }

            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener el listado de cursos");
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Obtiene todos los profesores existentes en una colección Dictionary
        /// </summary>
        /// <returns>Diccionario con todos los profesores. Clave: Nombre - Valor: Código</returns>
        public Dictionary<string, string> ListadoProfesores()
        {
            try
            {
                // The name is the key and the Id as text is the value, the reverse of
                // ListadoCursos, so a name looks up its Id directly.
                Dictionary<string, string> listaprofes = new Dictionary<string, string>();
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT * FROM Profesores ORDER BY Nombre ASC", conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    listaprofes.Clear();
                    // The "Sin profesor" entry with value "0" is added before any teacher, whether
                    // or not rows exist, matching the 0 that AgregarCurso treats as no teacher. A
                    // teacher actually named "Sin profesor" is therefore always listed with the Id
                    // suffix.
                    listaprofes.Add("Sin profesor", "0");
                    while (dr.Read())
                    {
                        // The name is the key. A name that is already there gets the teacher's Id
                        // beside it, as "Ana (3)", so both teachers are listed.
                        string nombre = dr.GetValue(1).ToString();
                        if (listaprofes.ContainsKey(nombre))
                            nombre += " (" + dr.GetValue(0) + ")";
                        listaprofes.Add(nombre, dr.GetValue(0).ToString());
                    }
                }
                else
                {
                    listaprofes.Clear();
                    listaprofes.Add("Sin profesor", "0");
                }
                conexion.Close();
                return listaprofes;
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener el listado de profesores");
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Obtiene los IDs de los alumnos relacionados a un curso específico
        /// </summary>
        /// <returns>Diccionario con el ID de los alumnos</returns>
        public Dictionary<string, string> ListaAlumnos(int codCurso)
        {
            try
            {
                // Only the keys carry data: each is a student Id from column 2 of CursoAlumno,
                // with a null value. If a student is linked twice to the same course, Add throws
                // and the method returns an empty dictionary.
                Dictionary<string, string> listaalumnos = new Dictionary<string, string>();
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Ruta);
                conexion.Open();
                OleDbCommand query = new OleDbCommand("SELECT * FROM CursoAlumno WHERE CursoId = "+codCurso, conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    listaalumnos.Clear();
                    while (dr.Read())
                    {
                        string id = dr.GetValue(2).ToString();
                        listaalumnos.Add(id, null); //Lo agrega al diccionario
                    }
                }
                else
                {
                    listaalumnos.Clear();
                }
                conexion.Close();
                return listaalumnos;
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener el listado de alumnos del curso");
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Obtiene desde la base de datos el país por defecto
        /// </summary>
        public string ObtenerPais()
        {
            // Starts as "". When a row exists, its Pais value is used as is, so a row whose Pais
            // is empty or DBNull returns "" rather than the default.
            string pais = "";
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Ruta);
                conexion.Open();
                // Id > 0 matches the row that CrearDB writes with Id 1, and only the first row
                // read is used.
                OleDbCommand query = new OleDbCommand("SELECT Pais FROM Establecimientos WHERE Id > 0", conexion);
                OleDbDataReader dr = query.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        pais = dr.GetValue(0).ToString();
                    }
                }
                else
                {
                    // With no establishment row, and after any error, the default "Chile" is
                    // returned, so every path but an empty Pais value gives a non-empty name.
                    pais = "Chile";
                }
                conexion.Close();
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al obtener el país por defecto");
                pais = "Chile";
            }
            return pais;
        }

        /// <summary>
        /// Cambia el país por defecto del programa
        /// </summary>
        /// <param name="pais">Corresponde al país en si</param>
        public bool modificarPais(string pais)
        {
            try
            {
                OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Ruta);
                conexion.Open();
                // Updates Pais on every row with Id > 0, the same filter ObtenerPais reads with.
                // Zero rows affected, as on an empty table, is reported as a failure.
                OleDbCommand query = Comando("UPDATE Establecimientos SET Pais = ? WHERE Id > 0", conexion, pais);
                if (query.ExecuteNonQuery() > 0)
                {
                    conexion.Close();
                    return true;
                }
                else
                {
                    conexion.Close();
                    Error("Error al intentar modificar el país en la configuración");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Error(ex.Message, "Error al modificar los datos del país en la configuración");
                return false;
            }
        }

    }
     
}
