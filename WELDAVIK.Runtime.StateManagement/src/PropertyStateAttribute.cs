using System;
using System.Collections.Generic;

namespace WELDAVIK.Runtime.StateManagement
{
    /// <summary>
    /// Atributo de los elementos de administración de estados
    /// </summary>
    /// <remarks>
    /// Al añadirse un atributo de administración de estados, este será capaz de administrarse 
    /// y de almacenarse entre otras cosas
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyStateAttribute : Attribute
    {
        #region Constructors
        /// <summary>
        /// Constructor para el atributo de administracion de estados
        /// </summary>
        /// <param name="parentConstructorMethod">Metodo del elemento padre que instancia el atributo con el estado administrado</param>
        /// <param name="constructorHasType">
        /// Indica si el método se le puede pasar como argumento el tipo de la propiedad para instanciarla correctamente
        /// </param>
        /// <param name="parentAddMethod">Método que se usará para añadir nuevos elementos a la lista</param>
        /// <param name="parentRemoveMethod">Método que se usará para eliminar elementos de la lista</param>
        public PropertyStateAttribute(
            string parentConstructorMethod, 
            Boolean constructorHasType, 
            string parentAddMethod, 
            string parentRemoveMethod)
        {
            // The constructor, add and remove names are looked up by reflection on the owning
            // object when undo or redo builds or resizes the property's value.
            m_sParentAddMethod = parentAddMethod;
            m_sParentRemoveMethod = parentRemoveMethod;
            m_sParentConstructorMethod = parentConstructorMethod;
            // When true, the constructor method must take one Type argument and receives the
            // stored runtime type of the value.
            m_bTypeInConstructor = constructorHasType;
        }

        /// <summary>
        /// Constructor para el atributo de administracion de estados
        /// </summary>
        /// <param name="parentConstructorMethod">Metodo del elemento padre que instancia el atributo con el estado administrado</param>
        /// <param name="parentAddMethod">Método que se usará para añadir nuevos elementos a la lista</param>
        /// <param name="parentRemoveMethod">Método que se usará para eliminar elementos de la lista</param>
        public PropertyStateAttribute(
            string parentConstructorMethod, 
            string parentAddMethod, 
            string parentRemoveMethod)
        {
            m_sParentAddMethod = parentAddMethod;
            m_sParentRemoveMethod = parentRemoveMethod;
            m_sParentConstructorMethod = parentConstructorMethod;
            m_bTypeInConstructor = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyStateAttribute()
        {
            // Empty strings mean no parent method, so creation falls back to Activator and list
            // edits go through IList directly.
            m_sParentAddMethod = string.Empty;
            m_sParentRemoveMethod = string.Empty;
            m_sParentConstructorMethod = string.Empty;
            m_bTypeInConstructor = false;
        }
        #endregion

        #region Data
        /// <summary>
        /// String for the name of the Method for adding list elements
        /// </summary>
        private string m_sParentAddMethod;

        /// <summary>
        /// String for the name of the Method for remove list elements
        /// </summary>
        /// <remarks>It should be a method for deleting the last element of the list, as Stack class for example</remarks>
        private string m_sParentRemoveMethod;

        /// <summary>
        /// String for the name of the Method for the constructor of element type
        /// </summary>
        private string m_sParentConstructorMethod;

        /// <summary>
        /// Indicates if the constructor method needs a argument for the type
        /// </summary>
        private bool m_bTypeInConstructor;
        #endregion

        #region Public access methods
        /// <summary>
        /// The name of the method associated to adding new elements to the list
        /// </summary>
        public string ParentMethodName_AddItem
        {
            get { return m_sParentAddMethod; }
        }

        /// <summary>
        /// The name of the method associated to removing an element of the list
        /// </summary>
        public string ParentMethodName_RemoveLastItem
        {
            get { return m_sParentRemoveMethod; }
        }

        /// <summary>
        /// The name of the constructor method associated to instancing elements 
        /// </summary>
        public string ParentMethodName_Constructor
        {
            get { return m_sParentConstructorMethod; }
        }

        /// <summary>
        /// Indicates if it has asociated a method for the constructor of the type
        /// </summary>
        public bool HasParentConstructor
        {
            // Only an empty string means "not set"; a null name passed to a constructor makes this
            // true.
            get { return m_sParentConstructorMethod != string.Empty; }
        }

        /// <summary>
        /// Indica si es obligatorio añadir elementos con el método de la clase contenedora
        /// </summary>
        public bool HasParentAddMethod
        {
            // When true, new list items are added through this parent method instead of IList.Add.
            get { return m_sParentAddMethod != string.Empty; }
        }

        /// <summary>
        /// Indica si tiene un método para eliminar elementos de la lista
        /// </summary>
        public bool HasParentRemoveMethod
        {
            // When true, removals call this method once per item with no arguments, so it must
            // remove the last item.
            get { return m_sParentRemoveMethod != string.Empty; }
        }

        /// <summary>
        ///  Indicates if it has asociated a method for the constructor of the type which can be invoked 
        ///  with a paremeter of Type type.
        /// </summary>
        public bool HasTypeInConstructor
        {
            // Selects between the factory overload taking a Type and the one taking no arguments.
            get { return m_bTypeInConstructor; }
        }
        #endregion
    }
}
