/*
 * Runs a Windows Forms wizard that creates a new Access .mdb database for a school. It checks that
 * the five text boxes are filled, then asks for a save path. It builds the file through ADOX with
 * six tables, each with an auto-increment integer Id as primary key. It then passes the typed
 * details and the path to Conexion.CrearDB. Only when that call succeeds does it hand the path to
 * Principal.ConExterna and close.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ADOX;

namespace WinEvaDat
{
    /// <summary>
    /// Form owned by a Principal window; its only result is the new file path sent back through
    /// principal.ConExterna.
    /// </summary>
    public class crearDB : Form
    {
        /// <summary>
        /// Data helper used once, after the tables exist, to store the school's details in the new
        /// file.
        /// </summary>
        Conexion con = new Conexion();
        /// <summary>
        /// Set by the constructor; used only after a successful store, to switch the main window to
        /// the new database.
        /// </summary>
        Principal principal;
        private GroupBox groupBox1;
        private Button btnCancelar;
        private Button btnAceptar;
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
        private SaveFileDialog guardarArchivo;
        private System.ComponentModel.IContainer components;

        public crearDB(Principal main)
        {
            InitializeComponent();
            principal = main;
        }

        /// <summary>
        /// Wired to the KeyPress of all five text boxes. Enter moves focus to the next control by
        /// TabIndex (1, 3, 5, 7, 9, then the Aceptar button at 10). Marking the key handled keeps
        /// the Enter character out of the text box.
        /// </summary>
        private void Tabular(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string nombre = txtNombre.Text;
            string director = txtDirector.Text;
            string direccion = txtDireccion.Text;
            string ciudad = txtCiudad.Text;
            string telefono = txtTelefono.Text;

            // Only empty strings are rejected, so a field holding just spaces passes this check.
            if (nombre.Length <= 0 || director.Length <= 0 || direccion.Length <= 0 || ciudad.Length <= 0 || telefono.Length <= 0)
            {
                MessageBox.Show("Por favor, ingrese todos los datos.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {   
                CrearArchivoAccess();
            }
        }

        /// <summary>
        /// Does nothing if the save dialog is cancelled. Any exception from the dialog, ADOX or the
        /// store is shown in a message box, and the form stays open.
        /// </summary>
        private void CrearArchivoAccess()
        {
            // Declared outside the try so the finally block can reach the connection that Create
            // opened, even after a failure part-way through.
            ADOX.Catalog catalogo = null;
            try
            {
                guardarArchivo.Filter = "Archivos de base de datos (*.mdb)|*.mdb";
                // Suggests the school name as the file name; the filter above supplies the .mdb
                // extension.
                guardarArchivo.FileName = txtNombre.Text;
                if (guardarArchivo.ShowDialog(this) == DialogResult.OK)
                {
                    // The full path is used both for the Jet connection string and for the later
                    // CrearDB and ConExterna calls, so all three refer to the same file.
                    var fileName = Path.GetFullPath(guardarArchivo.FileName);
                    //Instanciar objeto catalogo 
                    catalogo = new ADOX.Catalog();
                    //Objetos de tipo tabla para crear la base de datos
                    var alumnos = new ADOX.Table();
                    var cursalumno = new ADOX.Table();
                    var cursoprofe = new ADOX.Table();
                    var curso = new ADOX.Table();
                    var establecimiento = new ADOX.Table();
                    var profesores = new ADOX.Table();
                    //Método para crear la Base de datos access
                    catalogo.Create(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName);
                    //Se agregan las tablas para a la base de datos
                    alumnos.Name = "Alumnos";
                    //Primero la columna primaria y configuración de autoincremento
                    alumnos.Columns.Append("Id", ADOX.DataTypeEnum.adInteger);
                    // Each table repeats the same four steps for Id: add an integer column, make
                    // it the primary key, attach the column to the catalog, then set
                    // AutoIncrement. The AutoIncrement property belongs to the Jet provider, so it
                    // can only be reached after ParentCatalog is set.
                    alumnos.Keys.Append("PrimaryKEy", ADOX.KeyTypeEnum.adKeyPrimary, "Id");
                    alumnos.Columns["Id"].ParentCatalog = catalogo;
                    alumnos.Columns["Id"].Properties["AutoIncrement"].Value = true;
                    //Agregamos las columnas restantes a nuestra Tabla Alumnos
                    alumnos.Columns.Append("Numero", ADOX.DataTypeEnum.adInteger);
                    // Apart from Numero, the student fields, including Nacimiento, Peso and
                    // Estatura, are stored as variable-length Unicode text rather than as date or
                    // numeric types.
                    alumnos.Columns.Append("Rut", ADOX.DataTypeEnum.adVarWChar); alumnos.Columns.Append("Nombre", ADOX.DataTypeEnum.adVarWChar); alumnos.Columns.Append("Sexo", ADOX.DataTypeEnum.adVarWChar); alumnos.Columns.Append("Nacimiento", ADOX.DataTypeEnum.adVarWChar); alumnos.Columns.Append("Evaluacion", ADOX.DataTypeEnum.adVarWChar); alumnos.Columns.Append("Peso", ADOX.DataTypeEnum.adVarWChar); alumnos.Columns.Append("Estatura", ADOX.DataTypeEnum.adVarWChar);
                    //Procedemos a la nueva tabla que tiene las id de alumnos y cursos
                    cursalumno.Name = "CursoAlumno";
                    cursalumno.Columns.Append("Id", ADOX.DataTypeEnum.adInteger);
                    cursalumno.Keys.Append("PrimaryKEy", ADOX.KeyTypeEnum.adKeyPrimary, "Id");
                    cursalumno.Columns["Id"].ParentCatalog = catalogo;
                    cursalumno.Columns["Id"].Properties["AutoIncrement"].Value = true;
                    // CursoId and AlumnoId are plain integers; no foreign key is declared, so
                    // nothing in the file itself ties them to Cursos.Id or Alumnos.Id.
                    cursalumno.Columns.Append("CursoId", ADOX.DataTypeEnum.adInteger);
                    cursalumno.Columns.Append("AlumnoId", ADOX.DataTypeEnum.adInteger);
                    //Tabla que guarda las id de cursos y profesores
                    cursoprofe.Name = "CursoProfesor";
                    cursoprofe.Columns.Append("Id", ADOX.DataTypeEnum.adInteger);
                    cursoprofe.Keys.Append("PrimaryKEy", ADOX.KeyTypeEnum.adKeyPrimary, "Id");
                    cursoprofe.Columns["Id"].ParentCatalog = catalogo;
                    cursoprofe.Columns["Id"].Properties["AutoIncrement"].Value = true;
                    cursoprofe.Columns.Append("CursoId", ADOX.DataTypeEnum.adInteger);
                    cursoprofe.Columns.Append("ProfesorId", ADOX.DataTypeEnum.adInteger);
                    //Tabla donde guardamos los cursos de profesores y alumnos
                    curso.Name = "Cursos";
                    curso.Columns.Append("Id", ADOX.DataTypeEnum.adInteger);
                    curso.Keys.Append("PrimaryKEy", ADOX.KeyTypeEnum.adKeyPrimary, "Id");
                    curso.Columns["Id"].ParentCatalog = catalogo;
                    curso.Columns["Id"].Properties["AutoIncrement"].Value = true;
                    curso.Columns.Append("Nombre", ADOX.DataTypeEnum.adVarWChar);
                    //Tabla del nombre del establecimiento y datos adjuntos al establecimiento
                    establecimiento.Name = "Establecimientos";
                    establecimiento.Columns.Append("Id", ADOX.DataTypeEnum.adInteger);
                    establecimiento.Keys.Append("PrimaryKEy", ADOX.KeyTypeEnum.adKeyPrimary, "Id");
                    establecimiento.Columns["Id"].ParentCatalog = catalogo;
                    establecimiento.Columns["Id"].Properties["AutoIncrement"].Value = true;
                    establecimiento.Columns.Append("Nombre", ADOX.DataTypeEnum.adVarWChar); establecimiento.Columns.Append("Director", ADOX.DataTypeEnum.adVarWChar); establecimiento.Columns.Append("Dirección", ADOX.DataTypeEnum.adVarWChar); establecimiento.Columns.Append("Ciudad", ADOX.DataTypeEnum.adVarWChar); establecimiento.Columns.Append("Telefono", ADOX.DataTypeEnum.adVarWChar);
                    // Pais is created here but is not among the values passed to CrearDB below.
                    establecimiento.Columns.Append("Pais", ADOX.DataTypeEnum.adVarWChar);
                    //Tabla de profesores
                    profesores.Name = "Profesores";
                    profesores.Columns.Append("Id", ADOX.DataTypeEnum.adInteger);
                    profesores.Keys.Append("PrimaryKEy", ADOX.KeyTypeEnum.adKeyPrimary, "Id");
                    profesores.Columns["Id"].ParentCatalog = catalogo;
                    profesores.Columns["Id"].Properties["AutoIncrement"].Value = true;
                    profesores.Columns.Append("Nombre", ADOX.DataTypeEnum.adVarWChar); profesores.Columns.Append("Correo", ADOX.DataTypeEnum.adVarWChar); profesores.Columns.Append("Fono", ADOX.DataTypeEnum.adVarWChar);
                    //Agregamos las tablas que hemos creado a la Base de datos(catálogo)
                    catalogo.Tables.Append(alumnos);
                    // Tables reach the file only when appended to the catalog. Any error while
                    // building a table happens before this point, leaving a file with no tables.
                    catalogo.Tables.Append(cursalumno);
                    catalogo.Tables.Append(cursoprofe);
                    catalogo.Tables.Append(curso);
                    catalogo.Tables.Append(establecimiento);
                    catalogo.Tables.Append(profesores);
                    //Método para guardar la info del establecimiento
                    if (con.CrearDB(txtNombre.Text,txtDireccion.Text,txtDirector.Text,txtCiudad.Text,txtTelefono.Text,fileName))
                    {
                        // If CrearDB returns false, no message is shown and the form stays open,
                        // but the .mdb with its six tables already exists on disk.
                        MessageBox.Show("La base de datos ha sido creada con éxito.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //Asignamos la nueva base de datos a la conexión de la clase Principal
                        principal.ConExterna(fileName);
                        //Cerramos el formulario
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Hand icon with the exception text; the catalog connection is still closed in the
                // finally block.
                MessageBox.Show(ex.Message, "Error al crear la base de datos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Create left this connection open on the new file; it is closed whether or not
                // the school's details were stored, so the file is not left locked.
                if (catalogo != null && catalogo.ActiveConnection is ADODB.Connection conexionCatalogo)
                {
                    conexionCatalogo.Close();
                }
            }
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The fixed minimum and maximum sizes stop the window from being resized,
        /// and each text box routes KeyPress to Tabular.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(crearDB));
            groupBox1 = new GroupBox();
            btnCancelar = new Button();
            btnAceptar = new Button();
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
            guardarArchivo = new SaveFileDialog();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(btnCancelar);
            groupBox1.Controls.Add(btnAceptar);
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
            groupBox1.Location = new Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(411, 270);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            btnCancelar.Location = new Point(208, 222);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(134, 29);
            btnCancelar.TabIndex = 11;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += new EventHandler(btnCancelar_Click);
            btnAceptar.Location = new Point(68, 222);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(134, 29);
            btnAceptar.TabIndex = 10;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = true;
            btnAceptar.Click += new EventHandler(btnAceptar_Click);
            txtTelefono.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtTelefono.Location = new Point(215, 177);
            txtTelefono.Name = "txtTelefono";
            txtTelefono.Size = new Size(180, 26);
            txtTelefono.TabIndex = 9;
            txtTelefono.KeyPress += new KeyPressEventHandler(Tabular);
            label5.AutoSize = true;
            label5.Location = new Point(215, 160);
            label5.Name = "label5";
            label5.Size = new Size(49, 13);
            label5.TabIndex = 8;
            label5.Text = "Teléfono";
            txtCiudad.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCiudad.Location = new Point(22, 177);
            txtCiudad.Name = "txtCiudad";
            txtCiudad.Size = new Size(180, 26);
            txtCiudad.TabIndex = 7;
            txtCiudad.KeyPress += new KeyPressEventHandler(Tabular);
            label4.AutoSize = true;
            label4.Location = new Point(22, 160);
            label4.Name = "label4";
            label4.Size = new Size(40, 13);
            label4.TabIndex = 6;
            label4.Text = "Ciudad";
            txtDireccion.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDireccion.Location = new Point(22, 130);
            txtDireccion.Name = "txtDireccion";
            txtDireccion.Size = new Size(373, 26);
            txtDireccion.TabIndex = 5;
            txtDireccion.KeyPress += new KeyPressEventHandler(Tabular);
            label3.AutoSize = true;
            label3.Location = new Point(22, 113);
            label3.Name = "label3";
            label3.Size = new Size(145, 13);
            label3.TabIndex = 4;
            label3.Text = "Dirección del establecimiento";
            txtDirector.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDirector.Location = new Point(22, 83);
            txtDirector.Name = "txtDirector";
            txtDirector.Size = new Size(373, 26);
            txtDirector.TabIndex = 3;
            txtDirector.KeyPress += new KeyPressEventHandler(Tabular);
            label2.AutoSize = true;
            label2.Location = new Point(22, 66);
            label2.Name = "label2";
            label2.Size = new Size(99, 13);
            label2.TabIndex = 2;
            label2.Text = "Nombre del director";
            txtNombre.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNombre.Location = new Point(22, 36);
            txtNombre.Name = "txtNombre";
            txtNombre.Size = new Size(373, 26);
            txtNombre.TabIndex = 1;
            txtNombre.KeyPress += new KeyPressEventHandler(Tabular);
            label1.AutoSize = true;
            label1.Location = new Point(22, 19);
            label1.Name = "label1";
            label1.Size = new Size(137, 13);
            label1.TabIndex = 0;
            label1.Text = "Nombre del establecimiento";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(435, 294);
            Controls.Add(groupBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(451, 333);
            MinimumSize = new Size(451, 333);
            Name = "crearDB";
            Opacity = 0.99;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Asistente para la creación de bases de datos";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
