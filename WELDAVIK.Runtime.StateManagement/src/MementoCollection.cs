using System;
using System.Text;
using System.Collections.Generic;

namespace WELDAVIK.Runtime.StateManagement
{
	/// <summary>
	/// Ordered collection of mementos with an active position.
	/// </summary>
	public class MementoCollection
	{
		/// <summary>
		/// The active index is -1 when the collection is empty, and otherwise it points at the
		/// current memento.
		/// </summary>
		List<Memento> m_listMementos;
        int m_iActiveMementoIndex;
        int m_iMaxElements;

		#region CONSTRUCTORS

		/// <summary>
		/// Initializes a new instance of the <see cref="MementoCollection"/> class.
		/// </summary>
		/// <param name="maxElements">The max elements.</param>
		public MementoCollection(int maxElements)
		{
            m_listMementos = new List<Memento>();
            m_iActiveMementoIndex = -1;
            m_iMaxElements = maxElements;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="MementoCollection"/> class.
		/// </summary>
		/// <param name="source">The source.</param>
		public MementoCollection(MementoCollection source)
		{
			// GetRange gives a new list but the same Memento objects, so changes to a memento's
			// state or tags show up in both collections.
			this.m_listMementos = source.m_listMementos.GetRange(0, source.m_listMementos.Count);
			this.m_iActiveMementoIndex = source.m_iActiveMementoIndex;
			this.m_iMaxElements = source.m_iMaxElements;
		}		
		#endregion
        
        #region PROPERTIES

        /// <summary>
		/// Gets a value indicating whether [last memento active].
		/// </summary>
		/// <value><c>true</c> if last memento active; otherwise, <c>false</c>.</value>
		public bool LastMementoActive
		{
            // This is also true when the collection is empty, because -1 equals Count - 1.
            get { return (m_iActiveMementoIndex == m_listMementos.Count - 1); }
        }

        /// <summary>
        /// Gets a value indicating whether [first memento active].
        /// </summary>
        /// <value><c>true</c> if first memento active; otherwise, <c>false</c>.</value>
        public bool FirstMementoActive
        {
            get { return (m_iActiveMementoIndex == 0); }
        }
        
        /// <summary>
        /// Gets a value indicating whether [no memento active].
        /// </summary>
        /// <value><c>true</c> if no memento active; otherwise, <c>false</c>.</value>
        public bool NoMementoActive
        {
            get { return (m_iActiveMementoIndex < 0 || m_iActiveMementoIndex > m_listMementos.Count - 1); }
        }

		/// <summary>
		/// Gets the actual memento.
		/// </summary>
		/// <value>The actual memento.</value>
		public Memento ActualMemento
		{
			// Throws ArgumentOutOfRangeException when NoMementoActive is true; callers check that
			// first.
			get { return m_listMementos[m_iActiveMementoIndex]; }
		}

		/// <summary>
		/// Gets the actual tag.
		/// </summary>
		/// <value>The actual tag.</value>
		public object ActualTag
		{
			get
			{
				if (this.NoMementoActive)
					return null;
				else
					if (this.ActualMemento.StateIsPrev)
						return this.ActualMemento.TagPrev;
					else
						return this.ActualMemento.TagNext;
			}
		}

		/// <summary>
		/// Gets the prev tag.
		/// </summary>
		/// <value>The prev tag.</value>
		public object PrevTag
		{
			get
			{
				// When the active memento is in its previous state, the tag before it is the next
				// tag of the memento before it.
				if (this.NoMementoActive)
					return null;
				else
					if (this.ActualMemento.StateIsPrev)
					{
						if (this.PrevMemento != null)
							return this.PrevMemento.TagNext;
						else
							return null;
					}
					else
						return this.ActualMemento.TagPrev;
			}
		}

		/// <summary>
		/// Gets the next tag.
		/// </summary>
		/// <value>The next tag.</value>
		public object NextTag
		{
			get
			{
				// When the active memento is in its next state, the tag after it is the previous
				// tag of the following memento.
				if (this.NoMementoActive)
					return null;
				else
					if (this.ActualMemento.StateIsPrev)
						return this.ActualMemento.TagNext;
					else
					{
						if (this.NextMemento != null)
							return this.NextMemento.TagPrev;
						else
							return null;
					}
			}
		}

        /// <summary>
        /// Gets the next memento.
        /// </summary>
        /// <value>The next memento.</value>
		public Memento NextMemento
		{
			get
			{
				if (!(this.LastMementoActive) && (m_iActiveMementoIndex + 1) < m_listMementos.Count)
					return m_listMementos[m_iActiveMementoIndex + 1];
                else
                    return null;
			}
		}

        /// <summary>
        /// Gets the prev memento.
        /// </summary>
        /// <value>The prev memento.</value>
		public Memento PrevMemento
		{
			get
			{
				if (!(this.FirstMementoActive) && (m_iActiveMementoIndex - 1) > -1)
					return m_listMementos[m_iActiveMementoIndex - 1];
				return null;
			}
        }
        #endregion
        
        #region METHODS

        /// <summary>
        /// Deletes all.
        /// </summary>
        public void DeleteAll()
		{
            this.m_listMementos.Clear();
            this.m_iActiveMementoIndex = -1;
		}

        /// <summary>
        /// Moves the next memento.
        /// </summary>
		public bool MoveNextMemento()
		{
			// On an empty collection LastMementoActive is true, so the index never moves past -1.
			if (LastMementoActive)
				return false;

			m_iActiveMementoIndex++;
			return true;
		}

        /// <summary>
        /// Moves the prev memento.
        /// </summary>
		public bool MovePrevMemento()
		{
			if (NoMementoActive || FirstMementoActive)
				return false;

			m_iActiveMementoIndex--;
			return true;
		}

        /// <summary>
        /// Checks the new memento.
        /// </summary>
		public bool CheckNewMemento()
		{
			// Only the last memento is checked. If its next state is filled it stays and true is
			// returned; otherwise it is dropped and the new last memento is marked as applied.
			if (NoMementoActive || !this.LastMementoActive)
				return false;

			if (!this.ActualMemento.ComplexPropNEXT.IsEmpty)
				return true;

			this.m_listMementos.RemoveAt(this.m_iActiveMementoIndex);
			this.m_iActiveMementoIndex--;
			
			if (!this.NoMementoActive)
				this.ActualMemento.StateIsNext = true;

			return false;
		}
	
        /// <summary>
        /// Adds the memento.
        /// </summary>
        /// <param name="newMemento">The new memento.</param>
        /// <param name="newtag">The newtag.</param>
		public bool AddMemento(Memento newMemento, object newtag)
		{
			// Mementos after the active one, or an active one that has been undone, can no longer
			// be redone. Handlers of DeletingMementos may cancel before anything changes.
			if (!LastMementoActive || (m_listMementos.Count > 0 && ActualMemento.StateIsPrev))
			{
				if (this.DeletingMementos != null)
				{
					DeleteMementosEventArgs args = new DeleteMementosEventArgs();
					this.DeletingMementos(this, args);
					if (args.Cancel)
						return false;
				}				

                // Example: with 5 mementos and the active index at 1, the mementos at 2 to 4 are
                // removed.
                if (!LastMementoActive)
					m_listMementos.RemoveRange(m_iActiveMementoIndex + 1, m_listMementos.Count - (m_iActiveMementoIndex + 1));
			}

			// When the active memento is left in its previous state, no memento is added and it is
			// reused.
			if (m_listMementos.Count == 0 || ActualMemento.StateIsNext)
			{
				m_listMementos.Add(newMemento);
				m_iActiveMementoIndex++;
				
				// The previous tag of the new memento is taken from the previous memento's next
				// tag, which copies it again through Clone when that method is available.
				if (m_listMementos.Count != 1)
					this.ActualMemento.TagPrev = this.PrevMemento.TagNext;
			}

			// Only one memento is dropped from the start, so this keeps the size limit only while
			// each add goes over it by at most one.
			if (m_listMementos.Count > m_iMaxElements)
			{
				m_listMementos.RemoveAt(0);
				m_iActiveMementoIndex--;
			}

			return true;
		}
        
		/// <summary>
		/// Gets the memento collection.
		/// </summary>
		/// <param name="action">The action.</param>
		public List<string> GetMementoCollection(Action action)
		{
			List<string> listMementos = new List<string>();
			List<Memento> listToCopy;

			int CollectionCount = GetCollectionCount(action);
			if (CollectionCount != 0)
			{
				if (action == Action.Undo)
				{
					// For undo the names run from the active memento back to the first. Example:
					// active index 2 in the next state gives a count of 3, listing the mementos at
					// 2, 1 and 0.
					listToCopy = m_listMementos.GetRange(0, CollectionCount);
					listToCopy.Reverse();
				}
				else
				{
					// For redo the names run forward, ending with the last memento.
					listToCopy = m_listMementos.GetRange(m_listMementos.Count - CollectionCount, CollectionCount);
				}
				
				foreach (Memento memento in listToCopy)
					listMementos.Add(memento.Name);
			}
			return listMementos;
        }

		/// <summary>
		/// Gets the state of the collection.
		/// </summary>
		public string GetCollectionState()
		{
			StringBuilder sb = new StringBuilder("LISTA DE MEMENTOS:");
			int i = 0;
			foreach (Memento memento in m_listMementos)
			{
				sb.Append("\nMemento " + i.ToString());
				if (i == m_iActiveMementoIndex)
					sb.Append(" <-- ");

				sb.Append("\n\tPrev ");
				if (memento.StateIsPrev)
					sb.Append(" <- ");

				sb.Append("\n\tNext ");
				if (memento.StateIsNext)
					sb.Append(" <- ");

				i++;
			}
			return sb.ToString();
        }

        /// <summary>
        /// Gets the collection count.
        /// </summary>
        /// <param name="action">The action.</param>
		private int GetCollectionCount(Action action)
		{
			int CollectionCount = 0;
			if (m_listMementos.Count != 0)
			{
				if (action == Action.Undo)
				{
					// The active memento counts toward undo only when it is applied; otherwise it
					// counts toward redo.
					if (ActualMemento.StateIsNext)
						CollectionCount = 1;

                    CollectionCount += m_iActiveMementoIndex;
				}
				else
				{
					if (ActualMemento.StateIsPrev)
						CollectionCount = 1;

					CollectionCount += m_listMementos.Count - (m_iActiveMementoIndex + 1);
				}
			}
			return CollectionCount;
		}
        #endregion
        
        #region EVENTS
        
        /// <summary>
		/// Delegate Event for Delete Mementos
		/// </summary>
		public delegate void DeleteMementosDelegate(object sender, DeleteMementosEventArgs e);
		/// <summary>
		/// Event when someone need to delete Mementos from collection
		/// </summary>
		public event DeleteMementosDelegate DeletingMementos;

		/// <summary>
		/// Arguments of the Event
		/// </summary>
		public class DeleteMementosEventArgs:EventArgs
		{
			bool m_bCancel;
			/// <summary>
			/// Creates a DeleteMementosEventArgs
			/// </summary>
			public DeleteMementosEventArgs()
			{
				m_bCancel = false;
			}
			/// <summary>
			/// Gets or sets a value indicating whether [cancel].
			/// </summary>
			/// <value><c>true</c> if [cancel]; otherwise, <c>false</c>.</value>
			public bool Cancel
			{
				get { return m_bCancel;}
				set { m_bCancel = value;}
			}
		}
		#endregion
	}
}
