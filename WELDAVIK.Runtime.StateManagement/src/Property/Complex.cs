using System;
using System.Collections.Generic;
using System.Text;

namespace WELDAVIK.Runtime.StateManagement.Property
{
    [Serializable]
    public class Complex : Base
    {
        #region Member Data

        /// <summary>
        /// Property list of this object.
        /// </summary>
        private List<Base> m_lProperties;

        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Complex"/> class.
        /// </summary>
        public Complex()
        {
            m_lProperties = new List<Base>();
        }

        public Complex(string name, Operation operation, Type type)
            : base(name, operation, type)
        {
            m_lProperties = new List<Base>();
        }

        /// <summary>
        /// Deep copy: each child is cloned, so changes to the copy's children never reach the
        /// source. A child whose Clone returns null is added to the list as null.
        /// </summary>
        public Complex(Complex sourceProp)
        {
            m_sName = sourceProp.Name;
            m_operation = sourceProp.Operation;
            m_type = sourceProp.Type;

            m_lProperties = new List<Base>();
            foreach (Base propSource in sourceProp.Properties)
            {
                m_lProperties.Add(propSource.Clone());
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets whether this object has no properties.
        /// </summary>
        public override bool IsEmpty
        {
            // Only the direct child count matters; a composite holding only empty children is not
            // empty.
            get { return (m_lProperties.Count == 0); }
        }

        /// <summary>
        /// Gets/sets the properties of this object.
        /// </summary>
        public List<Base> Properties
        {
            // The given list is stored as is, not copied, so later changes by the caller show
            // here. A null list makes most members of this class throw.
            set { m_lProperties = value; }
            get { return m_lProperties; }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Gets an existing property of this instance.
        /// </summary>
        /// <param name="name">Name of the property to find</param>
        /// <returns>Returns the property if it exists, null otherwise.</returns>
        public Base GetProperty(string name)
        {

            // Returns the first match by exact, case-sensitive name; later duplicates stay hidden.
            // A child with a null name throws here.
            foreach (Base p in m_lProperties)
            {
                if (p.Name.Equals(name))
                {

                    return p;

                }
            }

            return null;

        }
        #endregion

        #region private methods

        private int IndexOf(string propertyname)
        {
            for (int i = 0; i < m_lProperties.Count; i++)
            {
                if (m_lProperties[i].Name.Equals(propertyname))
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Removes an existing property of this instance.
        /// </summary>
        /// <param name="name">Name of the property to remove</param>
        /// <returns>Returns true if the prop exists and was removed, false otherwise.</returns>
        public bool RemoveProperty(string name)
        {
            // Only the first property with this name is removed; duplicates remain.
            int nIndex = IndexOf(name);
            if (nIndex == -1)
            {
                return false;
            }

            m_lProperties.RemoveAt(nIndex);
            return true;
        }
        #endregion
        #region member methods

        public override string ToString()
        {

            // Example for a modified composite "Pos" with two children: "[C] - Modify. Pos", then
            // a line per child each starting " - ". A multi-line child text is prefixed only on
            // its first line.
            StringBuilder sb = new StringBuilder("[C] - ");
            sb.Append(this.Operation.ToString());
            sb.Append(". ");
            sb.AppendLine(m_sName);

            for (int i = 0; i < m_lProperties.Count; i++)
            {
                sb.Append(" - ");
                sb.AppendLine(m_lProperties[i].ToString());
            }
            return sb.ToString();
        }
        #endregion

        public override Base Clone()
        {
            return new Complex(this);
        }

    }
}
