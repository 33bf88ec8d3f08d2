/*
 * Adds a group or, for a nonzero id, edits its name and teacher. Teacher names from the
 * ListadoProfesores keys fill the combo. The profesores map turns the chosen name back into its
 * code for AgregarCurso or ModificarCurso. In edit mode the teacher is picked by matching the
 * group's teacher code against the map's values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// Adds a group (id 0) or modifies one: its name and its teacher.
    /// </summary>
    public class Cursos2 : Form
    {
        Conexion con = new Conexion();
        int idCurso;
        // Clave: nombre del profesor - Valor: código ("Sin profesor" es 0).
        Dictionary<string, string> profesores;
        private Label label1;
        private TextBox txtNombre;
        private Label label2;
        private ComboBox comboProfesor;
        private Button btnAceptar;
        private Button btnCancelar;

        public Cursos2(int id, string ruta)
        {
            InitializeComponent();
            con.Ruta = ruta;
            idCurso = id;
            profesores = con.ListadoProfesores();
            comboProfesor.Items.AddRange(profesores.Keys.ToArray());
            // If no key equals "Sin profesor", nothing is selected and Aceptar refuses until a
            // teacher is chosen.
            comboProfesor.SelectedItem = "Sin profesor";
            if (id != 0)
            {
                Text = "Modificar grupo";
                txtNombre.Text = con.NombreCurso(id);
                // Found by the teacher's Id, since two teachers may share a name.
                string profe = con.ProfesorPorIdCurso(id).ToString();
                // When no code matches, FirstOrDefault gives a pair with a null Key, which clears
                // the selection.
                comboProfesor.SelectedItem = profesores.FirstOrDefault(p => p.Value == profe).Key;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtNombre.Text.Length <= 0 || comboProfesor.SelectedItem == null)
            {
                MessageBox.Show("Por favor, ingrese todos los datos.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // For example, "Sin profesor" maps to "0" and gives 0; int.Parse throws on a
            // non-numeric code.
            int profe = int.Parse(profesores[comboProfesor.SelectedItem.ToString()]);
            // The ternary picks adding or editing by idCurso, and the form closes only on a true
            // result.
            if (idCurso == 0 ? con.AgregarCurso(txtNombre.Text, profe) : con.ModificarCurso(idCurso, txtNombre.Text, profe))
                Close();
        }

        // Under Mono a message box stays owned by this window, and when the collector finalizes
        // it later it lays this window out again, by then with finalized fonts.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form mensaje in OwnedForms)
                mensaje.Owner = null;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            txtNombre = new TextBox();
            label2 = new Label();
            comboProfesor = new ComboBox();
            btnAceptar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(22, 19);
            label1.Name = "label1";
            label1.TabIndex = 0;
            label1.Text = "Nombre del curso o grupo";
            txtNombre.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNombre.Location = new Point(22, 36);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new Size(373, 26);
            txtNombre.TabIndex = 1;
            label2.AutoSize = true;
            label2.Location = new Point(22, 70);
            label2.Name = "label2";
            label2.TabIndex = 2;
            label2.Text = "Profesor o encargado";
            comboProfesor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboProfesor.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboProfesor.Location = new Point(22, 87);
            comboProfesor.Name = "comboProfesor";
            comboProfesor.Size = new Size(373, 28);
            comboProfesor.TabIndex = 3;
            btnAceptar.Location = new Point(68, 136);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(134, 29);
            btnAceptar.TabIndex = 4;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = true;
            btnAceptar.Click += new EventHandler(btnAceptar_Click);
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnCancelar.Location = new Point(208, 136);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(134, 29);
            btnCancelar.TabIndex = 5;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = true;
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(417, 180);
            Controls.Add(label1);
            Controls.Add(txtNombre);
            Controls.Add(label2);
            Controls.Add(comboProfesor);
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Cursos2";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Agregar grupo";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
