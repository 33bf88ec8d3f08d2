/*
 * Steps through a group's students one at a time to save each one's evaluation date, weight and
 * height. The ids are read once in the constructor and actual indexes them. Each successful save
 * moves actual on and reloads the fields through Mostrar, closing the form after the last student.
 * ModificarAlumno rewrites the whole student, so the fields not shown here are fetched and passed
 * back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// Anthropometric mode: the evaluation date, weight and height of every student of the group,
    /// one after the other.
    /// </summary>
    public class Antropometrico : Form
    {
        Conexion con = new Conexion();
        /// <summary>
        /// Student ids as text, in the order the ListaAlumnos keys come.
        /// </summary>
        List<string> alumnos;
        int actual = 0;
        // Id, Numero, Nombre, Peso, Estatura of the student shown.
        string[] datos;
        private Label lblAlumno;
        private Label label1;
        private DateTimePicker fechaEvaluacion;
        private Label label2;
        private TextBox txtPeso;
        private Label label3;
        private TextBox txtEstatura;
        private Button btnGuardar;
        private Button btnCerrar;

        public Antropometrico(int idcurso, string ruta)
        {
            InitializeComponent();
            con.Ruta = ruta;
            alumnos = con.ListaAlumnos(idcurso).Keys.ToList();
            Mostrar();
        }

        void Mostrar()
        {
            // With no students datos stays null, so saving is disabled rather than letting the
            // save handler read it.
            if (alumnos.Count == 0)
            {
                lblAlumno.Text = "No hay alumnos en el grupo.";
                btnGuardar.Enabled = false;
                return;
            }
            datos = con.DatosAlumnoPorId(int.Parse(alumnos[actual]));
            // actual is zero-based: the third of 25 students reads "(3 de 25)".
            lblAlumno.Text = "N° " + datos[1] + " - " + datos[2] + " (" + (actual + 1) + " de " + alumnos.Count + ")";
            txtPeso.Text = datos[3];
            txtEstatura.Text = datos[4];
            ActiveControl = txtPeso;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            int id = int.Parse(datos[0]);
            // Sexo, Nacimiento and Rut are kept as they are.
            string[] otros = con.GetSexoNacRutAlumno(id);
            // If GetSexoNacRutAlumno returns null or the save fails, the same student stays on
            // screen.
            if (otros != null && con.ModificarAlumno(id, int.Parse(datos[1]), otros[2], datos[2], otros[0], otros[1], Alumnos.Fecha(fechaEvaluacion), txtPeso.Text, txtEstatura.Text))
            {
                // The increment happens before the test: with 3 students, saving the third makes
                // actual 3 and closes the form.
                if (++actual < alumnos.Count)
                    Mostrar();
                else
                    Close();
            }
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
            lblAlumno = new Label();
            label1 = new Label();
            fechaEvaluacion = new DateTimePicker();
            label2 = new Label();
            txtPeso = new TextBox();
            label3 = new Label();
            txtEstatura = new TextBox();
            btnGuardar = new Button();
            btnCerrar = new Button();
            SuspendLayout();
            lblAlumno.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAlumno.Location = new Point(16, 12);
            lblAlumno.Name = "lblAlumno";
            lblAlumno.Size = new Size(420, 26);
            lblAlumno.TabIndex = 0;
            label1.AutoSize = true;
            label1.Location = new Point(16, 48);
            label1.Name = "label1";
            label1.TabIndex = 1;
            label1.Text = "Fecha de evaluación";
            fechaEvaluacion.Format = DateTimePickerFormat.Short;
            fechaEvaluacion.Location = new Point(16, 70);
            fechaEvaluacion.Name = "fechaEvaluacion";
            fechaEvaluacion.Size = new Size(200, 26);
            fechaEvaluacion.TabIndex = 2;
            label2.AutoSize = true;
            label2.Location = new Point(16, 106);
            label2.Name = "label2";
            label2.TabIndex = 3;
            label2.Text = "Peso (kg)";
            txtPeso.Location = new Point(16, 128);
            txtPeso.Name = "txtPeso";
            txtPeso.Size = new Size(200, 26);
            txtPeso.TabIndex = 4;
            label3.AutoSize = true;
            label3.Location = new Point(236, 106);
            label3.Name = "label3";
            label3.TabIndex = 5;
            label3.Text = "Estatura (cm)";
            txtEstatura.Location = new Point(236, 128);
            txtEstatura.Name = "txtEstatura";
            txtEstatura.Size = new Size(200, 26);
            txtEstatura.TabIndex = 6;
            btnGuardar.Location = new Point(16, 172);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(200, 30);
            btnGuardar.TabIndex = 7;
            btnGuardar.Text = "Guardar y seguir";
            btnGuardar.UseVisualStyleBackColor = true;
            btnGuardar.Click += new EventHandler(btnGuardar_Click);
            btnCerrar.DialogResult = DialogResult.Cancel;
            btnCerrar.Location = new Point(236, 172);
            btnCerrar.Name = "btnCerrar";
            btnCerrar.Size = new Size(200, 30);
            btnCerrar.TabIndex = 8;
            btnCerrar.Text = "Cerrar";
            btnCerrar.UseVisualStyleBackColor = true;
            AcceptButton = btnGuardar;
            CancelButton = btnCerrar;
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(452, 216);
            Controls.Add(lblAlumno);
            Controls.Add(label1);
            Controls.Add(fechaEvaluacion);
            Controls.Add(label2);
            Controls.Add(txtPeso);
            Controls.Add(label3);
            Controls.Add(txtEstatura);
            Controls.Add(btnGuardar);
            Controls.Add(btnCerrar);
            Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Antropometrico";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Modo antropométrico";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
