/*
 * Loads the default country through ObtenerPais when opened and saves the edited text through
 * modificarPais when Aceptar is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinEvaDat
{
    /// <summary>
    /// Sets the default country, kept in the school's row of the database that is loaded.
    /// </summary>
    public class ConfigPais : Form
    {
        /// <summary>
        /// Each form opens its own Conexion, pointed at the path from the constructor.
        /// </summary>
        Conexion con = new Conexion();
        private Label label1;
        private TextBox txtPais;
        private Button btnAceptar;
        private Button btnCancelar;

        public ConfigPais(string ruta)
        {
            InitializeComponent();
            con.Ruta = ruta;
            txtPais.Text = con.ObtenerPais();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only empty text is refused; text made of spaces passes on to modificarPais.
            if (txtPais.Text.Length <= 0)
            {
                MessageBox.Show("Por favor, ingrese todos los datos.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (con.modificarPais(txtPais.Text))
            {
                // The form closes only after a true result; on false it stays open with the typed
                // text.
                MessageBox.Show("El país por defecto ha sido modificado.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            label1 = new Label();
            txtPais = new TextBox();
            btnAceptar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(22, 19);
            label1.Name = "label1";
            label1.TabIndex = 0;
            label1.Text = "País por defecto";
            txtPais.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPais.Location = new Point(22, 36);
            txtPais.Name = "txtPais";
            txtPais.Size = new Size(280, 26);
            txtPais.TabIndex = 1;
            btnAceptar.Location = new Point(22, 80);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(134, 29);
            btnAceptar.TabIndex = 2;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = true;
            btnAceptar.Click += new EventHandler(btnAceptar_Click);
            btnCancelar.DialogResult = DialogResult.Cancel;
            btnCancelar.Location = new Point(168, 80);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(134, 29);
            btnCancelar.TabIndex = 3;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = true;
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 125);
            Controls.Add(label1);
            Controls.Add(txtPais);
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConfigPais";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Configurar País";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
