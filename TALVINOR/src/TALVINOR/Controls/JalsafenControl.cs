using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObdeRix;

namespace TALVINOR.Controls
{
    /// <summary>
    /// Panel base de edición de un elemento del proyecto. El DisplayManager lo crea con
    /// Activator.CreateInstance, le pasa el elemento con InitializeData y escucha sus peticiones
    /// de recálculo y de guardado de estado (para el deshacer).
    /// </summary>
    public class JalsafenControl : UCNavigationPanel, Iicafircontrol
    {
        #region Eventos

        /// <summary>
        /// Petición de recálculo. Quien la atiende indica en RecalcExecuted si el cálculo se ha
        /// completado.
        /// </summary>
        public class RecalcEventArgs : EventArgs
        {
            private bool m_bRecalcExecuted = false;

            public bool RecalcExecuted
            {
                get { return m_bRecalcExecuted; }
                set { m_bRecalcExecuted = value; }
            }
        }

        /// <summary>
        /// Petición de guardar un estado, con la descripción de la operación que lo produce.
        /// </summary>
        public class SaveStateEventArgs : EventArgs
        {
            private string m_sOperation;

            public SaveStateEventArgs(string operation)
            {
                m_sOperation = operation;
            }

            public string Operation
            {
                get { return m_sOperation; }
            }
        }

        public delegate void DoRecalcDelegate(object sender, RecalcEventArgs e);
        public delegate void SaveStateDelegate(object sender, SaveStateEventArgs e);

        public event DoRecalcDelegate OnAskForRecalc;
        public event SaveStateDelegate OnAskForSaveState;

        #endregion

        #region Atributos

        //Elemento del proyecto que muestra el panel
        private ProjectElementBase m_elementRef;
        //Imágenes de cabecera para el elemento válido y el que tiene errores
        private Image m_imageOK;
        private Image m_imageError;
        //Icono de estado en la cabecera
        private PictureBox pboxState;

        #endregion

        #region Constructores

        public JalsafenControl()
        {
            this.pboxState = new PictureBox();
            this.pboxState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pboxState.BackColor = Color.Transparent;
            this.pboxState.Location = new Point(this.grTitle.Right - 23, this.grTitle.Top);
            this.pboxState.Name = "pboxState";
            this.pboxState.Size = new Size(23, 23);
            this.pboxState.SizeMode = PictureBoxSizeMode.Zoom;
            this.pboxState.TabStop = false;
            this.Controls.Add(this.pboxState);
            this.pboxState.BringToFront();
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Imagen de cabecera cuando el elemento es válido
        /// </summary>
        [Category("Appearance")]
        public Image ImageOK
        {
            get { return m_imageOK; }
            set { m_imageOK = value; }
        }

        /// <summary>
        /// Imagen de cabecera cuando el elemento tiene errores
        /// </summary>
        [Category("Appearance")]
        public Image ImageError
        {
            get { return m_imageError; }
            set { m_imageError = value; }
        }

        /// <summary>
        /// Título que el panel pone en su cabecera al mostrar los datos
        /// </summary>
        public virtual string CustomTitle
        {
            get { return this.Title; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Asocia el elemento al panel y muestra sus datos
        /// </summary>
        public virtual void InitializeData(ProjectElementBase icafirelement)
        {
            m_elementRef = icafirelement;
            UpdateInterfaceFields();
            UpdateStateImage();
        }

        /// <summary>
        /// Pasa los datos del elemento a los controles
        /// </summary>
        public virtual void UpdateInterfaceFields()
        {
        }

        /// <summary>
        /// Pasa los datos de los controles al elemento
        /// </summary>
        public virtual void UpdateElement()
        {
        }

        /// <summary>
        /// Actualiza el panel después de recalcular el proyecto
        /// </summary>
        public virtual void AfterRecalc()
        {
            UpdateStateImage();
        }

        /// <summary>
        /// Actualiza el panel tras un cambio de opciones de la aplicación
        /// </summary>
        internal virtual void UpdateInterface()
        {
        }

        /// <summary>
        /// Pide el recálculo del proyecto
        /// </summary>
        /// <returns>true si el cálculo se ha realizado</returns>
        protected bool DoRecalc()
        {
            RecalcEventArgs args = new RecalcEventArgs();
            if (OnAskForRecalc != null)
                OnAskForRecalc(this, args);
            return args.RecalcExecuted;
        }

        /// <summary>
        /// Pide que se guarde el estado actual (para el deshacer)
        /// </summary>
        protected void DoSaveState(string operation)
        {
            if (OnAskForSaveState != null)
                OnAskForSaveState(this, new SaveStateEventArgs(operation));
        }

        /// <summary>
        /// Muestra en la cabecera la imagen de válido o de error según el elemento
        /// </summary>
        private void UpdateStateImage()
        {
            if (m_elementRef == null)
                pboxState.Image = null;
            else
                pboxState.Image = m_elementRef.IsValid ? m_imageOK : m_imageError;
        }

        #endregion
    }
}
