using System;
using WELDAVIK.Runtime.StateManagement;

namespace ObdeRix
{
    /// <summary>
    /// Base de todos los elementos del proyecto (proyecto, tramo, subtramo, tráfico, firme y
    /// sección). Lleva la marca de "sucio" que dispara el recálculo, los métodos de edición del
    /// árbol (con respuestas por defecto para los elementos sin hijos) y la interfaz que usa el
    /// manejador de estados para deshacer/rehacer.
    /// </summary>
    [Serializable]
    public abstract class ProjectElementBase : IManageStates
    {
        /// <summary>
        /// Verdadero entre BeginUpdate y EndUpdate: los set omiten sus efectos laterales.
        /// </summary>
        protected bool m_bBulkUpdate;

        /// <summary>
        /// El elemento necesita recalcularse. Un elemento nuevo empieza sucio.
        /// </summary>
        private bool m_bSoiled = true;

        #region Propiedades

        public abstract string Name { get; }

        public abstract string Path { get; }

        public virtual string Description
        {
            get { return Name; }
        }

        public virtual string ChildTypeName
        {
            get { return string.Empty; }
        }

        public virtual bool IsValid
        {
            get { return IsElementValid() && IsChildValid(); }
        }

        public virtual bool HasCalcData
        {
            get { return false; }
        }

        public virtual DSCalcModel CalcData
        {
            get { return null; }
        }

        #endregion

        #region Validez

        protected virtual bool IsElementValid()
        {
            return true;
        }

        protected virtual bool IsChildValid()
        {
            return true;
        }

        #endregion

        #region Edición de hijos

        public virtual bool CanAdd()
        {
            return false;
        }

        public virtual ProjectElementBase AddChild()
        {
            return null;
        }

        public virtual bool CanDelete(ProjectElementBase item)
        {
            return false;
        }

        public virtual void DeleteChild(ProjectElementBase item)
        {
        }

        public virtual bool CanUpChild(ProjectElementBase item)
        {
            return false;
        }

        public virtual void UpChild(ProjectElementBase item)
        {
        }

        public virtual bool CanDownChild(ProjectElementBase item)
        {
            return false;
        }

        public virtual void DownChild(ProjectElementBase item)
        {
        }

        public virtual bool CanDuplicateChild(ProjectElementBase item)
        {
            return false;
        }

        public virtual ProjectElementBase DuplicateChild(ProjectElementBase item)
        {
            return null;
        }

        public virtual void DeleteErrors()
        {
        }

        #endregion

        #region Actualización

        /// <summary>
        /// Marca el elemento para recalcular. Las clases derivadas lo propagan hacia arriba.
        /// </summary>
        public virtual void Soil()
        {
            m_bSoiled = true;
        }

        /// <summary>
        /// Recalcula el elemento si está marcado. Devuelve true si se ha recalculado.
        /// </summary>
        public bool Update()
        {
            if (!m_bSoiled)
                return false;
            DoUpdate();
            // Cleared after the calculation, so what the calculation itself marks (a material
            // replaced, the design layers rebuilt) does not leave the element dirty again.
            m_bSoiled = false;
            return true;
        }

        protected virtual void DoUpdate()
        {
        }

        #endregion

        #region IManageStates

        public virtual void BeginUpdate()
        {
            m_bBulkUpdate = true;
        }

        /// <summary>
        /// Termina la serie de cambios; lo cambiado (por ejemplo al deshacer) se recalcula.
        /// </summary>
        public virtual void EndUpdate()
        {
            m_bBulkUpdate = false;
            Soil();
        }

        public IManageStates Clone()
        {
            return Cloneme();
        }

        protected abstract ProjectElementBase Cloneme();

        #endregion
    }
}
