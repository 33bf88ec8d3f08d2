/*
 * Shows a fixed dialog with the program's name and its version; Aceptar closes it with an OK
 * result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// Acerca de: the program's name and its version.
    /// </summary>
    public class About : Form
    {
        private Label lblNombre;
        private Label lblVersion;
        private Button btnAceptar;

        public About()
        {
            InitializeComponent();
            // The version is read at run time from the assembly, not set in the designer.
            lblVersion.Text = "Versión " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            lblNombre = new Label();
            lblVersion = new Label();
            btnAceptar = new Button();
            SuspendLayout();
            lblNombre.AutoSize = true;
            lblNombre.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNombre.Location = new Point(22, 20);
            lblNombre.Name = "lblNombre";
            lblNombre.TabIndex = 0;
            lblNombre.Text = "EvaDat©";
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(24, 60);
            lblVersion.Name = "lblVersion";
            lblVersion.TabIndex = 1;
            btnAceptar.DialogResult = DialogResult.OK;
            btnAceptar.Location = new Point(150, 100);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(134, 29);
            btnAceptar.TabIndex = 2;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = true;
            AcceptButton = btnAceptar;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(300, 145);
            Controls.Add(lblNombre);
            Controls.Add(lblVersion);
            Controls.Add(btnAceptar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Acerca de EvaDat©";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
