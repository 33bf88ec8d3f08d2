/*
 * Form for the establishment's record. The constructor points its Conexion at ruta, reads the
 * record with ObtenerResumen, fills the five boxes and keeps the id from the first field. Guardar
 * checks that no box is empty and writes all five back with ModificarEstablecimiento under that
 * id. Only if the write succeeds does it have the Principal passed in rebuild its summary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// The school's details, shown in the main window's panel; a save refreshes its summary bar.
    /// </summary>
    public class Establecimientos : Form
    {
        Conexion con = new Conexion();
        Principal principal;
        /// <summary>
        /// Set only from the record read at construction; if ObtenerResumen gives null it stays 0,
        /// and Guardar then passes 0.
        /// </summary>
        int id;
        private GroupBox groupBox1;
        private Button btnGuardar;
        private TextBox txtTelefono;
        private Label label5;
        private TextBox txtCiudad;
        private Label label4;
        private TextBox txtDireccion;
        private Label label3;
        private TextBox txtDirector;
        private Label label2;
        private TextBox txtNombre;
        private Label label1;

        public Establecimientos(string ruta, Principal main)
        {
            InitializeComponent();
            con.Ruta = ruta;
            principal = main;
            // Id, Nombre, Director, Dirección, Ciudad and Teléfono, by position.
            string[] datos = con.ObtenerResumen();
            if (datos != null)
            {
                // int.Parse throws a FormatException if the first field is not a whole number, and
                // then the form is not built.
                id = int.Parse(datos[0]);
                txtNombre.Text = datos[1];
                txtDirector.Text = datos[2];
                txtDireccion.Text = datos[3];
                txtCiudad.Text = datos[4];
                txtTelefono.Text = datos[5];
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtNombre.Text.Length <= 0 || txtDirector.Text.Length <= 0 || txtDireccion.Text.Length <= 0 || txtCiudad.Text.Length <= 0 || txtTelefono.Text.Length <= 0)
            {
                MessageBox.Show("Por favor, ingrese todos los datos.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (con.ModificarEstablecimiento(id, txtNombre.Text, txtDirector.Text, txtDireccion.Text, txtCiudad.Text, txtTelefono.Text))
            {
                MessageBox.Show("Datos del establecimiento modificados.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Skipped when ModificarEstablecimiento returns false, so the summary changes only
                // after a stored change.
                principal.ObtenerResumen();
            }
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            btnGuardar = new Button();
            txtTelefono = new TextBox();
            label5 = new Label();
            txtCiudad = new TextBox();
            label4 = new Label();
            txtDireccion = new TextBox();
            label3 = new Label();
            txtDirector = new TextBox();
            label2 = new Label();
            txtNombre = new TextBox();
            label1 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(btnGuardar);
            groupBox1.Controls.Add(txtTelefono);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(txtCiudad);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txtDireccion);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(txtDirector);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtNombre);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new Point(160, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(504, 300);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Datos del establecimiento";
            label1.AutoSize = true;
            label1.Location = new Point(22, 30);
            label1.Name = "label1";
            label1.TabIndex = 0;
            label1.Text = "Nombre del establecimiento";
            txtNombre.Location = new Point(22, 52);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new Size(460, 26);
            txtNombre.TabIndex = 1;
            label2.AutoSize = true;
            label2.Location = new Point(22, 84);
            label2.Name = "label2";
            label2.TabIndex = 2;
            label2.Text = "Nombre del director";
            txtDirector.Location = new Point(22, 106);
            txtDirector.Name = "txtDirector";
            txtDirector.Size = new Size(460, 26);
            txtDirector.TabIndex = 3;
            label3.AutoSize = true;
            label3.Location = new Point(22, 138);
            label3.Name = "label3";
            label3.TabIndex = 4;
            label3.Text = "Dirección del establecimiento";
            txtDireccion.Location = new Point(22, 160);
            txtDireccion.Name = "txtDireccion";
            txtDireccion.Size = new Size(460, 26);
            txtDireccion.TabIndex = 5;
            label4.AutoSize = true;
            label4.Location = new Point(22, 192);
            label4.Name = "label4";
            label4.TabIndex = 6;
            label4.Text = "Ciudad";
            txtCiudad.Location = new Point(22, 214);
            txtCiudad.Name = "txtCiudad";
            txtCiudad.Size = new Size(220, 26);
            txtCiudad.TabIndex = 7;
            label5.AutoSize = true;
            label5.Location = new Point(262, 192);
            label5.Name = "label5";
            label5.TabIndex = 8;
            label5.Text = "Teléfono";
            txtTelefono.Location = new Point(262, 214);
            txtTelefono.Name = "txtTelefono";
            txtTelefono.Size = new Size(220, 26);
            txtTelefono.TabIndex = 9;
            btnGuardar.Location = new Point(182, 254);
            btnGuardar.Name = "btnGuardar";
            btnGuardar.Size = new Size(140, 30);
            btnGuardar.TabIndex = 10;
            btnGuardar.Text = "Guardar";
            btnGuardar.UseVisualStyleBackColor = true;
            btnGuardar.Click += new EventHandler(btnGuardar_Click);
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(824, 329);
            Controls.Add(groupBox1);
            Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Establecimientos";
            Text = "Establecimiento";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
