/*
 * Fills a read-only grid with one row per student of the group, each row the full field array from
 * BuscarAlumno, under the group's name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// The group's full list: every field of every student.
    /// </summary>
    public class Completa : Form
    {
        Conexion con = new Conexion();
        private Label lblCurso;
        private DataGridView gridCompleta;

        public Completa(int id, string ruta)
        {
            InitializeComponent();
            con.Ruta = ruta;
            lblCurso.Text = con.NombreCurso(id);
            Estilos.dgv(gridCompleta);
            // The order of the Alumnos columns, as BuscarAlumno returns them.
            foreach (string titulo in new[] { "Id", "N°", "Rut", "Nombre", "Sexo", "Nacimiento", "Evaluación", "Peso", "Estatura" })
                gridCompleta.Columns.Add(titulo, titulo);
            // The Id stays in each row; it is only hidden.
            gridCompleta.Columns[0].Visible = false;
            foreach (var item in con.ListaAlumnos(id))
                gridCompleta.Rows.Add(con.BuscarAlumno(int.Parse(item.Key)));
        }

        private void InitializeComponent()
        {
            lblCurso = new Label();
            gridCompleta = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)gridCompleta).BeginInit();
            SuspendLayout();
            lblCurso.Dock = DockStyle.Top;
            lblCurso.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCurso.Name = "lblCurso";
            lblCurso.Size = new Size(900, 36);
            lblCurso.TabIndex = 0;
            lblCurso.TextAlign = ContentAlignment.MiddleCenter;
            gridCompleta.AllowUserToAddRows = false;
            gridCompleta.AllowUserToDeleteRows = false;
            gridCompleta.Dock = DockStyle.Fill;
            gridCompleta.Name = "gridCompleta";
            gridCompleta.ReadOnly = true;
            gridCompleta.TabIndex = 1;
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(900, 450);
            Controls.Add(gridCompleta);
            Controls.Add(lblCurso);
            Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "Completa";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lista completa del grupo";
            ((System.ComponentModel.ISupportInitialize)gridCompleta).EndInit();
            ResumeLayout(false);
        }
    }
}
