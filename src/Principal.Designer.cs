namespace WinEvaDat
{
    partial class Principal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.navegacion = new System.Windows.Forms.MenuStrip();
            this.menuArchivo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbrir = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNueva = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGuardar = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGuardaAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGuardaEvaDat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.formularioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSalir = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDatos = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEstablecimientos = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProfesores = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCursos = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAyuda = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAcercaDe = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.panelResumen = new System.Windows.Forms.Panel();
            this.lblBarra = new System.Windows.Forms.Label();
            this.imgSalir = new System.Windows.Forms.PictureBox();
            this.lblNombreResumen = new System.Windows.Forms.Label();
            this.imgEstablecimiento = new System.Windows.Forms.PictureBox();
            this.panelSeparador = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelContenedor = new System.Windows.Forms.Panel();
            this.configuraciónRegionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navegacion.SuspendLayout();
            this.panelResumen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSalir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstablecimiento)).BeginInit();
            this.panelSeparador.SuspendLayout();
            this.SuspendLayout();
            // 
            // navegacion
            // 
            this.navegacion.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navegacion.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.navegacion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuArchivo,
            this.menuDatos,
            this.menuAyuda});
            this.navegacion.Location = new System.Drawing.Point(0, 0);
            this.navegacion.Name = "navegacion";
            this.navegacion.Size = new System.Drawing.Size(824, 28);
            this.navegacion.TabIndex = 0;
            this.navegacion.Text = "menuStrip1";
            // 
            // menuArchivo
            // 
            this.menuArchivo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAbrir,
            this.menuNueva,
            this.menuGuardar,
            this.toolStripSeparator1,
            this.formularioToolStripMenuItem,
            this.toolStripSeparator2,
            this.configuraciónRegionalToolStripMenuItem,
            this.menuSalir});
            this.menuArchivo.Name = "menuArchivo";
            this.menuArchivo.Size = new System.Drawing.Size(71, 24);
            this.menuArchivo.Text = "&Archivo";
            // 
            // menuAbrir
            // 
            this.menuAbrir.Name = "menuAbrir";
            this.menuAbrir.Size = new System.Drawing.Size(228, 24);
            this.menuAbrir.Text = "Abrir base de datos";
            this.menuAbrir.Click += new System.EventHandler(this.menuAbrir_Click);
            // 
            // menuNueva
            // 
            this.menuNueva.Name = "menuNueva";
            this.menuNueva.Size = new System.Drawing.Size(228, 24);
            this.menuNueva.Text = "Nueva base de datos";
            this.menuNueva.Click += new System.EventHandler(this.menuNueva_Click);
            // 
            // menuGuardar
            // 
            this.menuGuardar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuGuardaAccess,
            this.MenuGuardaEvaDat});
            this.menuGuardar.Name = "menuGuardar";
            this.menuGuardar.Size = new System.Drawing.Size(228, 24);
            this.menuGuardar.Text = "Guardar base de datos";
            this.menuGuardar.Click += new System.EventHandler(this.menuGuardar_Click);
            // 
            // MenuGuardaAccess
            // 
            this.MenuGuardaAccess.Name = "MenuGuardaAccess";
            this.MenuGuardaAccess.Size = new System.Drawing.Size(255, 24);
            this.MenuGuardaAccess.Text = "Para EvaDat© o EvaGrup©";
            this.MenuGuardaAccess.ToolTipText = "Genera un archivo con todos los datos ingresados para\r\nser utilizado en otro comp" +
    "utador que tenga instalado EvaDat©";
            this.MenuGuardaAccess.Click += new System.EventHandler(this.MenuGuardaAccess_Click);
            // 
            // MenuGuardaEvaDat
            // 
            this.MenuGuardaEvaDat.Name = "MenuGuardaEvaDat";
            this.MenuGuardaEvaDat.Size = new System.Drawing.Size(255, 24);
            this.MenuGuardaEvaDat.Text = "Para EvaDatWeb©";
            this.MenuGuardaEvaDat.ToolTipText = "Genera un archivo que respalda todos los datos ingresados\r\npara que sean utilizad" +
    "os en la versión web de EvaDat©";
            this.MenuGuardaEvaDat.Click += new System.EventHandler(this.MenuGuardaEvaDat_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(225, 6);
            // 
            // formularioToolStripMenuItem
            // 
            this.formularioToolStripMenuItem.Name = "formularioToolStripMenuItem";
            this.formularioToolStripMenuItem.Size = new System.Drawing.Size(228, 24);
            this.formularioToolStripMenuItem.Text = "Formulario";
            this.formularioToolStripMenuItem.Click += new System.EventHandler(this.formularioToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(225, 6);
            // 
            // menuSalir
            // 
            this.menuSalir.Name = "menuSalir";
            this.menuSalir.Size = new System.Drawing.Size(228, 24);
            this.menuSalir.Text = "Salir";
            this.menuSalir.Click += new System.EventHandler(this.menuSalir_Click);
            // 
            // menuDatos
            // 
            this.menuDatos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEstablecimientos,
            this.menuProfesores,
            this.menuCursos});
            this.menuDatos.Name = "menuDatos";
            this.menuDatos.Size = new System.Drawing.Size(60, 24);
            this.menuDatos.Text = "&Datos";
            // 
            // menuEstablecimientos
            // 
            this.menuEstablecimientos.Name = "menuEstablecimientos";
            this.menuEstablecimientos.Size = new System.Drawing.Size(241, 24);
            this.menuEstablecimientos.Text = "Establecimiento";
            this.menuEstablecimientos.Click += new System.EventHandler(this.menuEstablecimientos_Click);
            // 
            // menuProfesores
            // 
            this.menuProfesores.Name = "menuProfesores";
            this.menuProfesores.Size = new System.Drawing.Size(241, 24);
            this.menuProfesores.Text = "Profesores o Encargados";
            this.menuProfesores.Click += new System.EventHandler(this.menuProfesores_Click);
            // 
            // menuCursos
            // 
            this.menuCursos.Name = "menuCursos";
            this.menuCursos.Size = new System.Drawing.Size(241, 24);
            this.menuCursos.Text = "Cursos o Grupos";
            this.menuCursos.Click += new System.EventHandler(this.menuCursos_Click);
            // 
            // menuAyuda
            // 
            this.menuAyuda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAcercaDe,
            this.MenuWeb});
            this.menuAyuda.Name = "menuAyuda";
            this.menuAyuda.Size = new System.Drawing.Size(63, 24);
            this.menuAyuda.Text = "&Ayuda";
            // 
            // MenuAcercaDe
            // 
            this.MenuAcercaDe.Name = "MenuAcercaDe";
            this.MenuAcercaDe.Size = new System.Drawing.Size(144, 24);
            this.MenuAcercaDe.Text = "Acerca de";
            this.MenuAcercaDe.Click += new System.EventHandler(this.MenuAcercaDe_Click);
            // 
            // MenuWeb
            // 
            this.MenuWeb.Name = "MenuWeb";
            this.MenuWeb.Size = new System.Drawing.Size(144, 24);
            this.MenuWeb.Text = "Sitio Web";
            this.MenuWeb.Click += new System.EventHandler(this.MenuWeb_Click);
            // 
            // panelResumen
            // 
            this.panelResumen.Controls.Add(this.lblBarra);
            this.panelResumen.Controls.Add(this.imgSalir);
            this.panelResumen.Controls.Add(this.lblNombreResumen);
            this.panelResumen.Controls.Add(this.imgEstablecimiento);
            this.panelResumen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelResumen.Location = new System.Drawing.Point(0, 363);
            this.panelResumen.Name = "panelResumen";
            this.panelResumen.Size = new System.Drawing.Size(824, 78);
            this.panelResumen.TabIndex = 1;
            // 
            // lblBarra
            // 
            this.lblBarra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBarra.AutoSize = true;
            this.lblBarra.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBarra.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblBarra.Location = new System.Drawing.Point(200, 6);
            this.lblBarra.Name = "lblBarra";
            this.lblBarra.Size = new System.Drawing.Size(59, 25);
            this.lblBarra.TabIndex = 9;
            this.lblBarra.Text = "texto";
            this.lblBarra.Visible = false;
            // 
            // imgSalir
            // 
            this.imgSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgSalir.Image = global::EvaDat.Properties.Resources.apagar;
            this.imgSalir.Location = new System.Drawing.Point(748, 6);
            this.imgSalir.Name = "imgSalir";
            this.imgSalir.Size = new System.Drawing.Size(64, 64);
            this.imgSalir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgSalir.TabIndex = 6;
            this.imgSalir.TabStop = false;
            this.imgSalir.Click += new System.EventHandler(this.imgSalir_Click);
            // 
            // lblNombreResumen
            // 
            this.lblNombreResumen.AutoSize = true;
            this.lblNombreResumen.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreResumen.Location = new System.Drawing.Point(200, 44);
            this.lblNombreResumen.Name = "lblNombreResumen";
            this.lblNombreResumen.Size = new System.Drawing.Size(243, 25);
            this.lblNombreResumen.TabIndex = 4;
            this.lblNombreResumen.Text = "Nombre establecimiento";
            // 
            // imgEstablecimiento
            // 
            this.imgEstablecimiento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgEstablecimiento.Image = global::EvaDat.Properties.Resources.colegio;
            this.imgEstablecimiento.Location = new System.Drawing.Point(12, 6);
            this.imgEstablecimiento.Name = "imgEstablecimiento";
            this.imgEstablecimiento.Size = new System.Drawing.Size(64, 64);
            this.imgEstablecimiento.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgEstablecimiento.TabIndex = 3;
            this.imgEstablecimiento.TabStop = false;
            // 
            // panelSeparador
            // 
            this.panelSeparador.BackColor = System.Drawing.Color.Orchid;
            this.panelSeparador.Controls.Add(this.progressBar1);
            this.panelSeparador.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSeparador.Location = new System.Drawing.Point(0, 353);
            this.panelSeparador.Name = "panelSeparador";
            this.panelSeparador.Size = new System.Drawing.Size(824, 10);
            this.panelSeparador.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(825, 10);
            this.progressBar1.TabIndex = 8;
            // 
            // panelContenedor
            // 
            this.panelContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenedor.Location = new System.Drawing.Point(0, 28);
            this.panelContenedor.Name = "panelContenedor";
            this.panelContenedor.Size = new System.Drawing.Size(824, 325);
            this.panelContenedor.TabIndex = 3;
            // 
            // configuraciónRegionalToolStripMenuItem
            // 
            this.configuraciónRegionalToolStripMenuItem.Name = "configuraciónRegionalToolStripMenuItem";
            this.configuraciónRegionalToolStripMenuItem.Size = new System.Drawing.Size(228, 24);
            this.configuraciónRegionalToolStripMenuItem.Text = "&Configurar País";
            this.configuraciónRegionalToolStripMenuItem.Click += new System.EventHandler(this.configuraciónRegionalToolStripMenuItem_Click);
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(824, 441);
            this.Controls.Add(this.panelContenedor);
            this.Controls.Add(this.panelSeparador);
            this.Controls.Add(this.panelResumen);
            this.Controls.Add(this.navegacion);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.navegacion;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(840, 480);
            this.MinimumSize = new System.Drawing.Size(840, 480);
            this.Name = "Principal";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EvaDat";
            this.Load += new System.EventHandler(this.Principal_Load);
            this.navegacion.ResumeLayout(false);
            this.navegacion.PerformLayout();
            this.panelResumen.ResumeLayout(false);
            this.panelResumen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSalir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstablecimiento)).EndInit();
            this.panelSeparador.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip navegacion;
        private System.Windows.Forms.ToolStripMenuItem menuArchivo;
        private System.Windows.Forms.ToolStripMenuItem menuAbrir;
        private System.Windows.Forms.ToolStripMenuItem menuGuardar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuSalir;
        private System.Windows.Forms.ToolStripMenuItem menuDatos;
        private System.Windows.Forms.ToolStripMenuItem menuEstablecimientos;
        private System.Windows.Forms.ToolStripMenuItem menuProfesores;
        private System.Windows.Forms.ToolStripMenuItem menuCursos;
        private System.Windows.Forms.ToolStripMenuItem menuAyuda;
        private System.Windows.Forms.ToolStripMenuItem MenuAcercaDe;
        private System.Windows.Forms.Panel panelResumen;
        private System.Windows.Forms.Panel panelSeparador;
        private System.Windows.Forms.PictureBox imgEstablecimiento;
        private System.Windows.Forms.Label lblNombreResumen;
        private System.Windows.Forms.ToolStripMenuItem menuNueva;
        private System.Windows.Forms.Panel panelContenedor;
        private System.Windows.Forms.PictureBox imgSalir;
        private System.Windows.Forms.ToolStripMenuItem MenuWeb;
        private System.Windows.Forms.ToolStripMenuItem MenuGuardaAccess;
        private System.Windows.Forms.ToolStripMenuItem MenuGuardaEvaDat;
        private System.Windows.Forms.Label lblBarra;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem formularioToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem configuraciónRegionalToolStripMenuItem;
    }
}
