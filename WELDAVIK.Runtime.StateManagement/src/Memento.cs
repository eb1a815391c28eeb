using System;
using System.Text;
using System.Reflection;
using WELDAVIK.Runtime.StateManagement.Property;

namespace WELDAVIK.Runtime.StateManagement
{
	/// <summary>
	/// Snapshot of a state change, holding the previous and next states.
	/// </summary>
	[Serializable()]
	public class Memento
	{
        /// <summary>
        /// The previous and next states start as empty Complex instances, so they are never null
        /// after construction unless a caller assigns null.
        /// </summary>
        private Complex m_cpropPrev;
        private Complex m_cpropNext;
        private object m_objTagPrev;
        private object m_objTagNext;

        private DateTime m_dtCreation;

		private string m_sName;
        /// <summary>
        /// A single flag backs both StateIsPrev and StateIsNext, so exactly one of them is true at
        /// any time.
        /// </summary>
        private bool m_bActualStatePrev;
		
        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="Memento"/> class.
        /// </summary>        
        public Memento()
		{
            m_cpropPrev = new Complex();
            m_cpropNext = new Complex();
            
            // Local time is captured once at construction and cannot be changed afterwards.
            m_dtCreation = DateTime.Now;
            // A new memento starts in the next state, meaning its change is applied.
            m_bActualStatePrev = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Memento"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public Memento(string name)
        {
            m_cpropPrev = new Complex();
            m_cpropNext = new Complex();
            
            m_dtCreation = DateTime.Now;

            // The name is what GetMementoCollection lists for undo and redo, so a null name shows
            // up there as a null entry.
            m_sName = name;
            m_bActualStatePrev = false;
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Gets or sets a Complex containing the state of the next memento
        /// </summary>
        /// <value>The Complex containing the state of the next memento.</value>
        public Complex ComplexPropNEXT
        {
            get { return m_cpropNext; }
            set { m_cpropNext = value; }
        }

        /// <summary>
        /// Gets or sets a Complex containing the state of the prev memento
        /// </summary>
        /// <value>The Complex containing the state of the prev memento.</value>
        public Complex ComplexPropPREV
        {
            get { return m_cpropPrev; }
            set { m_cpropPrev = value; }
        }

        /// <summary>
        /// Gets or sets a object that can identify the third component.
        /// </summary>
        /// <value>The object that can identify the third component.</value>
        public object TagPrev
        {
            get { return m_objTagPrev; }
            set
            {
                // A value whose type has a public parameterless method named Clone is stored as
                // that method's result, so later changes to the caller's object do not reach the
                // memento; any other value, and null, is stored as given.
                MethodInfo mi = null;
                if (value != null)
                    mi = value.GetType().GetMethod("Clone");
                // GetMethod throws AmbiguousMatchException when the type has more than one public
                // overload named Clone.
                if (mi != null)
                    m_objTagPrev = mi.Invoke(value, null);
                else
                    m_objTagPrev = value;
            }
        }

        /// <summary>
        /// Gets or sets a object that can identify the third component.
        /// </summary>
        /// <value>The object that can identify the third component.</value>
        public object TagNext
        {
            get { return m_objTagNext; }
            set
            {
                // Same copy rule as TagPrev: a public Clone method is invoked when present,
                // otherwise the reference itself is kept.
                MethodInfo mi = null;
                if (value != null)
                    mi = value.GetType().GetMethod("Clone");
                if (mi != null)
                    m_objTagNext = mi.Invoke(value, null);
                else
                    m_objTagNext = value;
            }
        }

        /// <summary>
        /// Gets the creation.
        /// </summary>
        /// <value>The creation.</value>
        public DateTime Creation
        {
            get { return m_dtCreation; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [state is prev].
        /// </summary>
        /// <value><c>true</c> if [state is prev]; otherwise, <c>false</c>.</value>
        public bool StateIsPrev
        {
            get { return m_bActualStatePrev; }
            set { m_bActualStatePrev = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [state is next].
        /// </summary>
        /// <value><c>true</c> if [state is next]; otherwise, <c>false</c>.</value>
        public bool StateIsNext
        {
            // Setting StateIsNext to false is the same as setting StateIsPrev to true.
            get { return !m_bActualStatePrev; }
            set { m_bActualStatePrev = !value; }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("MEMENTO: ");
            sb.AppendLine(m_sName);
            
            sb.Append(" - PREV - ");
            sb.AppendLine(m_cpropPrev.ToString());
            // A tag is written without a trailing line break, so the NEXT label follows it on the
            // same line.
            if (m_objTagPrev != null)
            {
                sb.AppendLine("TAG:");
                sb.Append(m_objTagPrev.ToString());
            }

            sb.Append(" - NEXT - ");
            sb.AppendLine(m_cpropNext.ToString());
            if (m_objTagNext != null)
            {
                sb.AppendLine("TAG:");
                sb.Append(m_objTagNext.ToString());
            }

            return sb.ToString();
        }
        #endregion
	}
}
