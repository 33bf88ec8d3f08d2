/*
 * Edits one student of a group through a Conexion pointed at the database path given to the
 * constructor. With id 0 only the number field is filled, with a suggested number; otherwise every
 * field is loaded from BuscarAlumno. On Aceptar an edit is saved through ModificarAlumno. A new
 * student must first pass a check for a taken number and then one for a taken Rut before
 * AgregarAlumno runs. Dates pass through Fecha and LeerFecha as day-first text, so the read and
 * saved formats match.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// A student in complete mode: identification and anthropometric data. Id 0 adds a student to
    /// the group; any other id modifies that student.
    /// </summary>
    public class Alumnos : Form
    {
        Conexion con = new Conexion();
        /// <summary>
        /// 0 for a new student. This value decides both what the constructor loads and which branch
        /// btnAceptar_Click takes.
        /// </summary>
        int idAlumno;
        int idCurso;
        private GroupBox groupBox1;
        private Label label1;
        private NumericUpDown numNumero;
        private Label label2;
        private TextBox txtRut;
        private Label label3;
        private TextBox txtNombre;
        private Label label4;
        private ComboBox comboSexo;
        private Label label5;
        private DateTimePicker fechaNacimiento;
        /// <summary>
        /// Protected so that Alumnos2 can hide it.
        /// </summary>
        protected GroupBox grupoAntropometrico;
        private Label label6;
        private DateTimePicker fechaEvaluacion;
        private Label label7;
        private TextBox txtPeso;
        private Label label8;
        private TextBox txtEstatura;
        private Button btnAceptar;
        private Button btnCancelar;

        public Alumnos(int idalum, int idcurso, string ruta)
        {
            InitializeComponent();
            con.Ruta = ruta;
            idAlumno = idalum;
            idCurso = idcurso;
            if (idalum == 0)
            {
                // Value rejects any number above the picker's 9999 maximum or below 0.
                numNumero.Value = con.ObtenerNumeroNuevoAlumno(idcurso);
            }
            else
            {
                // Id, Numero, Rut, Nombre, Sexo, Nacimiento, Evaluacion, Peso, Estatura.
                string[] datos = con.BuscarAlumno(idalum);
                // int.Parse throws if the stored number is not an integer.
                numNumero.Value = int.Parse(datos[1]);
                txtRut.Text = datos[2];
                txtNombre.Text = datos[3];
                // A value that is not one of the two items leaves the combo with no selection.
                comboSexo.SelectedItem = datos[4];
                LeerFecha(fechaNacimiento, datos[5]);
                LeerFecha(fechaEvaluacion, datos[6]);
                txtPeso.Text = datos[7];
                txtEstatura.Text = datos[8];
            }
        }

        /// <summary>
        /// Dates are kept as text, day first; an unchecked evaluation date is kept as "".
        /// </summary>
        internal static string Fecha(DateTimePicker fecha)
        {
            // With InvariantCulture the slashes stay slashes whatever the system locale; 5 March
            // 2010 gives "05/03/2010".
            return fecha.Checked ? fecha.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : "";
        }

        static void LeerFecha(DateTimePicker fecha, string texto)
        {
            DateTime valor;
            // Text that does not match the format, such as "", unchecks the picker and keeps its
            // current value; "31/12/2009" checks it and sets that day.
            fecha.Checked = DateTime.TryParseExact(texto, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out valor);
            if (fecha.Checked)
                fecha.Value = valor;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            int numero = (int)numNumero.Value;
            // An edit is saved without the number and Rut checks, and the form closes only when
            // the save reports success.
            if (idAlumno != 0)
            {
                if (con.ModificarAlumno(idAlumno, numero, txtRut.Text, txtNombre.Text, comboSexo.Text, Fecha(fechaNacimiento), Fecha(fechaEvaluacion), txtPeso.Text, txtEstatura.Text))
                    Close();
            }
            else if (con.BuscarNumeroEnCurso(numero, idCurso))
            {
                MessageBox.Show("El número " + numero + " ya está asignado en el grupo.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (con.RutCurso(idCurso, txtRut.Text))
            {
                MessageBox.Show("El Rut " + txtRut.Text + " ya existe en el grupo.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (con.AgregarAlumno(idCurso, numero, txtRut.Text, txtNombre.Text, comboSexo.Text, Fecha(fechaNacimiento), Fecha(fechaEvaluacion), txtPeso.Text, txtEstatura.Text))
            {
                Close();
            }
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            label1 = new Label();
            numNumero = new NumericUpDown();
            label2 = new Label();
            txtRut = new TextBox();
            label3 = new Label();
            txtNombre = new TextBox();
            label4 = new Label();
            comboSexo = new ComboBox();
            label5 = new Label();
            fechaNacimiento = new DateTimePicker();
            grupoAntropometrico = new GroupBox();
            label6 = new Label();
            fechaEvaluacion = new DateTimePicker();
            label7 = new Label();
            txtPeso = new TextBox();
            label8 = new Label();
            txtEstatura = new TextBox();
            btnAceptar = new Button();
            btnCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)numNumero).BeginInit();
            groupBox1.SuspendLayout();
            grupoAntropometrico.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(numNumero);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtRut);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(txtNombre);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(comboSexo);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(fechaNacimiento);
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(380, 270);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Identificación";
            label1.AutoSize = true;
            label1.Location = new Point(16, 28);
            label1.Name = "label1";
            label1.TabIndex = 0;
            label1.Text = "N°";
            numNumero.Location = new Point(16, 50);
            numNumero.Maximum = 9999;
            numNumero.Name = "numNumero";
            numNumero.Size = new Size(80, 26);
            numNumero.TabIndex = 1;
            label2.AutoSize = true;
            label2.Location = new Point(110, 28);
            label2.Name = "label2";
            label2.TabIndex = 2;
            label2.Text = "Rut";
            txtRut.Location = new Point(110, 50);
            txtRut.Name = "txtRut";
            txtRut.Size = new Size(254, 26);
            txtRut.TabIndex = 3;
            label3.AutoSize = true;
            label3.Location = new Point(16, 84);
            label3.Name = "label3";
            label3.TabIndex = 4;
            label3.Text = "Nombre";
            txtNombre.Location = new Point(16, 106);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new Size(348, 26);
            txtNombre.TabIndex = 5;
            label4.AutoSize = true;
            label4.Location = new Point(16, 140);
            label4.Name = "label4";
            label4.TabIndex = 6;
            label4.Text = "Sexo";
            comboSexo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSexo.Items.AddRange(new object[] { "Masculino", "Femenino" });
            comboSexo.Location = new Point(16, 162);
            comboSexo.Name = "comboSexo";
            comboSexo.Size = new Size(348, 28);
            comboSexo.TabIndex = 7;
            label5.AutoSize = true;
            label5.Location = new Point(16, 198);
            label5.Name = "label5";
            label5.TabIndex = 8;
            label5.Text = "Fecha de nacimiento";
            fechaNacimiento.Format = DateTimePickerFormat.Short;
            fechaNacimiento.Location = new Point(16, 220);
            fechaNacimiento.Name = "fechaNacimiento";
            fechaNacimiento.Size = new Size(348, 26);
            fechaNacimiento.TabIndex = 9;
            grupoAntropometrico.Controls.Add(label6);
            grupoAntropometrico.Controls.Add(fechaEvaluacion);
            grupoAntropometrico.Controls.Add(label7);
            grupoAntropometrico.Controls.Add(txtPeso);
            grupoAntropometrico.Controls.Add(label8);
            grupoAntropometrico.Controls.Add(txtEstatura);
            grupoAntropometrico.Location = new Point(404, 12);
            grupoAntropometrico.Name = "grupoAntropometrico";
            grupoAntropometrico.Size = new Size(260, 270);
            grupoAntropometrico.TabIndex = 1;
            grupoAntropometrico.TabStop = false;
            grupoAntropometrico.Text = "Datos antropométricos";
            label6.AutoSize = true;
            label6.Location = new Point(16, 28);
            label6.Name = "label6";
            label6.TabIndex = 0;
            label6.Text = "Fecha de evaluación";
            fechaEvaluacion.Checked = false;
            fechaEvaluacion.Format = DateTimePickerFormat.Short;
            fechaEvaluacion.Location = new Point(16, 50);
            fechaEvaluacion.Name = "fechaEvaluacion";
            fechaEvaluacion.ShowCheckBox = true;
            fechaEvaluacion.Size = new Size(228, 26);
            fechaEvaluacion.TabIndex = 1;
            label7.AutoSize = true;
            label7.Location = new Point(16, 84);
            label7.Name = "label7";
            label7.TabIndex = 2;
            label7.Text = "Peso (kg)";
            txtPeso.Location = new Point(16, 106);
            txtPeso.Name = "txtPeso";
            txtPeso.Size = new Size(228, 26);
            txtPeso.TabIndex = 3;
            label8.AutoSize = true;
            label8.Location = new Point(16, 140);
            label8.Name = "label8";
            label8.TabIndex = 4;
            label8.Text = "Estatura (cm)";
            txtEstatura.Location = new Point(16, 162);
            txtEstatura.Name = "txtEstatura";
            txtEstatura.Size = new Size(228, 26);
            txtEstatura.TabIndex = 5;
            btnAceptar.Location = new Point(60, 294);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(134, 30);
            btnAceptar.TabIndex = 2;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = true;
            btnAceptar.Click += new EventHandler(btnAceptar_Click);
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnCancelar.Location = new Point(210, 294);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(134, 30);
            btnCancelar.TabIndex = 3;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = true;
            CancelButton = btnCancelar;
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(676, 336);
            Controls.Add(groupBox1);
            Controls.Add(grupoAntropometrico);
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Alumnos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Alumno - modo completo";
            ((System.ComponentModel.ISupportInitialize)numNumero).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            grupoAntropometrico.ResumeLayout(false);
            grupoAntropometrico.PerformLayout();
            ResumeLayout(false);
        }
    }
}
