using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace WinEvaDat
{
    /// <summary>
    /// Backs up all the data of the database at ruta in an Excel workbook at destino: one sheet a
    /// table, a header row with the column names, then the rows. It runs on the export thread
    /// that MenuGuardaEvaDat_Click starts, and reports its progress to the main window.
    /// </summary>
    class EXCEL
    {
        static readonly string[] Tablas = { "Establecimientos", "Profesores", "Cursos", "CursoProfesor", "Alumnos", "CursoAlumno" };

        public EXCEL(Principal principal, string ruta, string destino)
        {
            string mensaje = "El archivo de respaldo ha sido generado con éxito.";
            MessageBoxIcon icono = MessageBoxIcon.Information;
            principal.Comenzar();
            try
            {
                using (XLWorkbook libro = new XLWorkbook())
                {
                    OleDbConnection conexion = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ruta);
                    conexion.Open();
                    foreach (string tabla in Tablas)
                    {
                        principal.CambiarTexto("Respaldando " + tabla + "...");
                        IXLWorksheet hoja = libro.Worksheets.Add(tabla);
                        OleDbDataReader dr = new OleDbCommand("SELECT * FROM " + tabla, conexion).ExecuteReader();
                        for (int col = 0; col < dr.FieldCount; col++)
                            hoja.Cell(1, col + 1).SetValue(dr.GetName(col));
                        for (int fila = 2; dr.Read(); fila++)
                            for (int col = 0; col < dr.FieldCount; col++)
                                hoja.Cell(fila, col + 1).SetValue(dr.GetValue(col));
                    }
                    conexion.Close();
                    principal.CambiarTexto("Guardando " + Path.GetFileName(destino) + "...");
                    // SaveAs(path) refuses the .evadat extension; a stream takes any file name.
                    using (FileStream archivo = File.Create(destino))
                        libro.SaveAs(archivo);
                }
            }
            catch (Exception ex)
            {
                mensaje = "Error al generar archivo de respaldo: " + ex.Message;
                icono = MessageBoxIcon.Error;
            }
            principal.Finalizar();
            principal.Invoke((MethodInvoker)delegate {
                MessageBox.Show(mensaje, "", MessageBoxButtons.OK, icono);
            });
        }
    }
}
