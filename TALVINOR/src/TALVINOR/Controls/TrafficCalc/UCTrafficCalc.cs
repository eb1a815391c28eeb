using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ObdeRix;
using ObdeRix.Base;


namespace TALVINOR.Controls.TrafficCalc
{
    /// <summary>
    /// Control base para los controles de información de cálculo de tráfico
    /// (en el cálculo de categorías de tráfico)
    /// </summary>
    public class UCTrafficCalc : UserControl, Iicafircontrol
    {
        #region Eventos

        /// <summary>
        /// Evento que indica que ha cambiado un dato, provoca recibificación de datos en el interfaz de tráfico
        /// </summary>
        public event EventHandler DataChanged;

        #endregion

        #region Constructores

        /// <summary>
        /// Inicia un nuevo objeto de UCTrafficCalc
        /// </summary>
        public UCTrafficCalc()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Lanza un evento DataChanged que llegará a la interfaz de tráfico
        /// </summary>
        protected void OnDataChanged()
        {
            // With no subscribers nothing is raised.
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }

        #region Iicafircontrol Members


        /// <summary>
        /// Subclasses must override InitializeData, UpdateElement and UpdateInterfaceFields,
        /// because the base versions throw. AfterRecalc may be left as is, since it does nothing.
        /// </summary>
        public virtual void InitializeData(ProjectElementBase icafirelement)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void UpdateElement()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void UpdateInterfaceFields()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void AfterRecalc()
        {
        }
        
        #endregion

        #endregion

        #region Componentes generados por VS.NET

        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

    }
}
