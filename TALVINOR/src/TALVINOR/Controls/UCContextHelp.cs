using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELDAVIK.Windows.Forms;

namespace TALVINOR.Controls
{
    /// <summary>
    /// Control para mostrar la ayuda de cada tarea, contexutal, en el panel izquierdo de la interfa)
    /// </summary>
    public class UCContextHelp : UserControl
    {
        #region Atributos

        //Cada tarea tiene su propio condenido de ayuda (página HTML)
        //Este atributo es el Manejador de tareas, para gestionar el acceso a las páginas de ayuda de cde una.
        private TaskManager m_taskManager;
        //Objeto de scripting asociado a la pagina HTML de ayuda que se va a mostrar
        private object m_objectScripting;
        //Nombre de la tarea cuya ayuda se muestra actualmente
        private string m_sTaskID;

        #endregion

        #region Componentes generados por VS.NET

        private System.ComponentModel.IContainer components;
        private WELDAVIK.Windows.Controls.GradientRectangle gradientRectangle1;
        private System.Windows.Forms.WebBrowser webBrowserHelp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gradientRectangle1 = new WELDAVIK.Windows.Controls.GradientRectangle();
            this.webBrowserHelp = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // gradientRectangle1
            // 
            this.gradientRectangle1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gradientRectangle1.EndColor = System.Drawing.Color.SlateGray;
            this.gradientRectangle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.gradientRectangle1.ForeColor = System.Drawing.Color.White;
            this.gradientRectangle1.Location = new System.Drawing.Point(3, 3);
            this.gradientRectangle1.Name = "gradientRectangle1";
            this.gradientRectangle1.Size = new System.Drawing.Size(184, 23);
            this.gradientRectangle1.StartColor = System.Drawing.Color.Black;
            this.gradientRectangle1.TabIndex = 0;
            this.gradientRectangle1.Text = "Tareas";
            // 
            // webBrowserHelp
            // 
            this.webBrowserHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserHelp.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserHelp.Location = new System.Drawing.Point(4, 33);
            this.webBrowserHelp.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserHelp.Name = "webBrowserHelp";
            this.webBrowserHelp.Size = new System.Drawing.Size(183, 373);
            this.webBrowserHelp.TabIndex = 1;
            // 
            // UCContextHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.webBrowserHelp);
            this.Controls.Add(this.gradientRectangle1);
            this.Name = "UCContextHelp";
            this.Size = new System.Drawing.Size(190, 409);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructores

        /// <summary>
        /// Inicializa el control
        /// </summary>
        public UCContextHelp()
        {
            InitializeComponent();
            webBrowserHelp.ScrollBarsEnabled = false;
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Manejador de tareas del que se mostrarán las páginas de ayuda
        /// </summary>
        public TaskManager TaskManager
        {
            set
            {
                m_taskManager = value;
                // Setting null only drops the reference. Each non-null assignment adds one more
                // ShowTask handler.
                if (m_taskManager != null)
                    m_taskManager.ShowTask += new ShowTaskDelegate(m_taskManager_ShowTask);
            }
            get
            {
                return m_taskManager;
            }
        }

        #endregion

        #region Manejadores de eventos

        /// <summary>
        /// Manejador de evento de mostrar tarea en Interfaz
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void m_taskManager_ShowTask(object sender, ShowTasksEventArgs args)
        {
            //Establecer el objeto de scripting asociado y el nombre de la tarea
            m_objectScripting = args.ObjectScripting;
            // UpdateTask uses this as a file name relative to the application folder, after
            // setting the scripting object so the page has it while loading.
            m_sTaskID = args.TaskID;
            //Si el control está visible, mostrar la información de la tarea. En caso contrario, esperar a 
            //que se haga visible.
            if (this.Visible)
                UpdateTask();
        }


        /// <summary>
        /// The base call comes first so VisibleChanged subscribers still run. Each time the control
        /// becomes visible the page loads again, even if the task has not changed. Before any
        /// ShowTask, m_sTaskID is null and the path is only the application folder.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            //Si el control está visible, mostrar la información de la tarea. En caso contrario, esperar a 
            //que se haga visible. Así ahorrar recursos, sólo se pueden acceder al código HTML mientras que
            //se  muestra el control.
            if (this.Visible)
                UpdateTask();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Muestra la página HTML asociada a la tarea y establece el objeto de scripting
        /// </summary>
        private void UpdateTask()
        {
            //Asociar el objeto de scripting
            webBrowserHelp.ObjectForScripting = m_objectScripting;
            //Acceder y mostrar la página HTML asociada a la tarea
            webBrowserHelp.Navigate(System.IO.Path.Combine(Application.StartupPath, m_sTaskID));
        }

        #endregion
    }
}
