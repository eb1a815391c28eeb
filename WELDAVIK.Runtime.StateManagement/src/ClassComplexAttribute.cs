using System;

namespace WELDAVIK.Runtime.StateManagement
{
    /// <summary>
    /// Atributo de los elementos de administración de estados
    /// </summary>
    /// <remarks>
    /// Al añadirse un atributo de administración de estados, este será capaz de administrarse 
    /// y de almacenarse entre otras cosas
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClassComplexAttribute : Attribute
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ClassComplexAttribute()
        {
        }
        #endregion
    }
}
