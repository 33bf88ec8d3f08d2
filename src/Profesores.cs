/*
 * Teacher panel: a read-only grid lists the teachers and three boxes edit the one in the current
 * row. The load handler rebuilds the grid from nothing, taking the codes from ListadoProfesores
 * and each row from ProfesorPorId. Add, modify and delete call that handler again after a
 * successful write, so the grid follows the stored data. Selecting a row copies its cells into the
 * boxes, while modify and delete read the code from the hidden first column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// The teachers, shown in the main window's panel: list, add, modify and delete.
    /// </summary>
    public class Profesores : Form
    {
        Conexion con = new Conexion();
        private DataGridView gridProfesores;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtNombre;
        private Label label2;
        private TextBox txtCorreo;
        private Label label3;
        private TextBox txtFono;
        private Button btnAgregar;
        private Button btnModificar;
        private Button btnEliminar;

        public Profesores(string ruta)
        {
            InitializeComponent();
            con.Ruta = ruta;
        }

        private void Profesores_Load(object sender, EventArgs e)
        {
            Estilos.dgv(gridProfesores);
            // This handler reruns after each change, so without the clears every reload would add
            // four more columns and repeat the rows.
            gridProfesores.Columns.Clear();
            gridProfesores.Rows.Clear();
            gridProfesores.Columns.Add("col0", "Id");
            gridProfesores.Columns.Add("col1", "Nombre");
            gridProfesores.Columns.Add("col2", "Correo");
            gridProfesores.Columns.Add("col3", "Fono");
            // Hidden but kept: modify and delete parse the teacher's code from cell 0.
            gridProfesores.Columns[0].Visible = false;
            foreach (var item in con.ListadoProfesores())
            {
                // Each entry's Value holds the code as text; for example "3" gives 3 and the row
                // from ProfesorPorId(3).
                int id = int.Parse(item.Value);
                // Code 0 is the "Sin profesor" entry, not a teacher.
                if (id != 0)
                    gridProfesores.Rows.Add(con.ProfesorPorId(id));
            }
            // The grid makes a row current before it holds the row's values.
            gridProfesores_CurrentCellChanged(sender, e);
        }

        private void gridProfesores_CurrentCellChanged(object sender, EventArgs e)
        {
            // With no rows there is no current cell, so the boxes keep whatever they held, for
            // example the name of a teacher just deleted.
            if (gridProfesores.CurrentCell == null)
                return;
            DataGridViewRow fila = gridProfesores.CurrentRow;
            // Cells 1 to 3 follow the column order set in the load handler; cell 0 is the code.
            txtNombre.Text = fila.Cells[1].FormattedValue.ToString();
            txtCorreo.Text = fila.Cells[2].FormattedValue.ToString();
            txtFono.Text = fila.Cells[3].FormattedValue.ToString();
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            // Only the name is required; mail and phone may be left empty.
            if (txtNombre.Text.Length <= 0)
            {
                MessageBox.Show("Por favor, ingrese el nombre del profesor.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (con.AgregarProfesor(txtNombre.Text, txtCorreo.Text, txtFono.Text))
            {
                Profesores_Load(sender, e);
            }
        }

        private void btnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid CurrentRow is null and this throws, which the catch turns
                // into the selection message; an exception from ModificarProfesor gets the same
                // message.
                int id = int.Parse(gridProfesores.CurrentRow.Cells[0].FormattedValue.ToString());
                if (txtNombre.Text.Length <= 0)
                    MessageBox.Show("Por favor, ingrese el nombre del profesor.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else if (con.ModificarProfesor(id, txtNombre.Text, txtCorreo.Text, txtFono.Text))
                    Profesores_Load(sender, e);
            }
            catch (Exception)
            {
                MessageBox.Show("Debe seleccionar un profesor");
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                int id = int.Parse(gridProfesores.CurrentRow.Cells[0].FormattedValue.ToString());
                DialogResult res = MessageBox.Show("¿Desea eliminar los datos de " + txtNombre.Text + "? Esta acción no se puede deshacer", "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // BorrarProfe runs only after a Yes, and the reload runs only if it returns true.
                if (res == DialogResult.Yes && con.BorrarProfe(id))
                    Profesores_Load(sender, e);
            }
            catch (Exception)
            {
                MessageBox.Show("Debe seleccionar un profesor");
            }
        }

        private void InitializeComponent()
        {
            gridProfesores = new DataGridView();
            groupBox1 = new GroupBox();
            label1 = new Label();
            txtNombre = new TextBox();
            label2 = new Label();
            txtCorreo = new TextBox();
            label3 = new Label();
            txtFono = new TextBox();
            btnAgregar = new Button();
            btnModificar = new Button();
            btnEliminar = new Button();
            ((System.ComponentModel.ISupportInitialize)gridProfesores).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            gridProfesores.AllowUserToAddRows = false;
            gridProfesores.AllowUserToDeleteRows = false;
            gridProfesores.Location = new Point(12, 12);
            gridProfesores.MultiSelect = false;
            gridProfesores.Name = "gridProfesores";
            gridProfesores.ReadOnly = true;
            gridProfesores.Size = new Size(500, 305);
            gridProfesores.TabIndex = 0;
            gridProfesores.CurrentCellChanged += new EventHandler(gridProfesores_CurrentCellChanged);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtNombre);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtCorreo);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(txtFono);
            groupBox1.Location = new Point(524, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(288, 220);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Profesor o encargado";
            label1.AutoSize = true;
            label1.Location = new Point(12, 28);
            label1.Name = "label1";
            label1.TabIndex = 0;
            label1.Text = "Nombre";
            txtNombre.Location = new Point(12, 50);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new Size(264, 26);
            txtNombre.TabIndex = 1;
            label2.AutoSize = true;
            label2.Location = new Point(12, 84);
            label2.Name = "label2";
            label2.TabIndex = 2;
            label2.Text = "Correo";
            txtCorreo.Location = new Point(12, 106);
            txtCorreo.Name = "txtCorreo";
            txtCorreo.Size = new Size(264, 26);
            txtCorreo.TabIndex = 3;
            label3.AutoSize = true;
            label3.Location = new Point(12, 140);
            label3.Name = "label3";
            label3.TabIndex = 4;
            label3.Text = "Fono";
            txtFono.Location = new Point(12, 162);
            txtFono.Name = "txtFono";
            txtFono.Size = new Size(264, 26);
            txtFono.TabIndex = 5;
            btnAgregar.Location = new Point(524, 236);
            btnAgregar.Name = "btnAgregar";
            btnAgregar.Size = new Size(140, 30);
            btnAgregar.TabIndex = 2;
            btnAgregar.Text = "Agregar";
            btnAgregar.UseVisualStyleBackColor = true;
            btnAgregar.Click += new EventHandler(btnAgregar_Click);
            btnModificar.Location = new Point(672, 236);
            btnModificar.Name = "btnModificar";
            btnModificar.Size = new Size(140, 30);
            btnModificar.TabIndex = 3;
            btnModificar.Text = "Modificar";
            btnModificar.UseVisualStyleBackColor = true;
            btnModificar.Click += new EventHandler(btnModificar_Click);
            btnEliminar.Location = new Point(524, 276);
            btnEliminar.Name = "btnEliminar";
            btnEliminar.Size = new Size(288, 30);
            btnEliminar.TabIndex = 4;
            btnEliminar.Text = "Eliminar";
            btnEliminar.UseVisualStyleBackColor = true;
            btnEliminar.Click += new EventHandler(btnEliminar_Click);
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(824, 329);
            Controls.Add(gridProfesores);
            Controls.Add(groupBox1);
            Controls.Add(btnAgregar);
            Controls.Add(btnModificar);
            Controls.Add(btnEliminar);
            Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Profesores";
            Text = "Profesores";
            Load += new EventHandler(Profesores_Load);
            ((System.ComponentModel.ISupportInitialize)gridProfesores).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
