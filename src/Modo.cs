/*
 * Fixed help dialog whose label describes the three student entry modes; Aceptar, also pressed by
 * Enter, closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// Help on the three modes of Cursos' ComboModo, in the order of its items.
    /// </summary>
    public class Modo : Form
    {
        private Label lblModos;
        private Button btnAceptar;

        public Modo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblModos = new Label();
            btnAceptar = new Button();
            SuspendLayout();
            lblModos.Location = new Point(12, 12);
            lblModos.Name = "lblModos";
            lblModos.Size = new Size(460, 250);
            lblModos.TabIndex = 0;
            lblModos.Text = "MODO COMPLETO: para ingresar o modificar todos los datos de un alumno, su identificación y sus datos antropométricos (fecha de evaluación, peso y estatura).\r\n\r\n"
                + "MODO IDENTIFICACIÓN: para ingresar o modificar sólo la identificación de un alumno: número de orden, Rut, nombre, sexo y fecha de nacimiento.\r\n\r\n"
                + "MODO ANTROPOMÉTRICO: para registrar la fecha de evaluación, el peso y la estatura de todo el grupo, un alumno tras otro. Se inicia con el botón CONTINUAR.";
            btnAceptar.DialogResult = DialogResult.OK;
            btnAceptar.Location = new Point(175, 270);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(134, 29);
            btnAceptar.TabIndex = 1;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = true;
            AcceptButton = btnAceptar;
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 311);
            Controls.Add(lblModos);
            Controls.Add(btnAceptar);
            Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Modo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Modos de ingreso de alumnos";
            ResumeLayout(false);
        }
    }
}
