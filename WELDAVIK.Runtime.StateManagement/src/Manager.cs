using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using WELDAVIK.Runtime.StateManagement.Property;
namespace WELDAVIK.Runtime.StateManagement
{
    /// <summary>
    /// Manager for element states
    /// </summary>
    /// <remarks>
    /// This class is used to deal with states of an IManageState element. It uses a Memento Collection to store the 
    /// elements.
    /// 
    /// The propose is to store the changes of an object, without store the complete object.
    /// </remarks>
    [Serializable]
    public class Manager
    {
        #region Event declaration
        /// <summary>
        /// Event arguments class for the events activated from mementos operations
        /// </summary>
        /// <remarks>This class is used to send to the subscribed methods an information associated to the memento</remarks>
        public class ObjectEventArgs : EventArgs
        {
            /// <summary>
            /// Object associated to the memento
            /// </summary>
            private object m_object;

            /// <summary>
            /// Constructor method for class ObjectEventArgs
            /// </summary>
            /// <param name="objectData">Data object that will be sent with the event</param>
            public ObjectEventArgs(object objectData)
            {
                m_object = objectData;
            }

            /// <summary>
            /// Get the data object
            /// </summary>
            public object Tag
            {
                get { return m_object; }
            }
        }

        /// <summary>
        /// Event used when mementos are going to be deleted
        /// </summary>
        public event MementoCollection.DeleteMementosDelegate DeletingMementos;

        /// <summary>
        /// Delegate for a ObjectEventArgs event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">ObjectEventArgs that contains the event data</param>
        public delegate void ObjectDelegate(object sender, ObjectEventArgs e);

        /// <summary>
        /// Event when a memento is added
        /// </summary>
        public event ObjectDelegate OnMementoAdded;

        /// <summary>
        /// Delegate for a EmptyEventArgs event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">EventArgs that contains the event data</param>
        public delegate void EmptyDelegate(object sender, EventArgs e);

        /// <summary>
        /// Event for refreshing the mementos list
        /// </summary>
        public event EmptyDelegate RefreshMementoLists;

        /// <summary>
        /// Event when a Redo memento operation has been done
        /// </summary>
        public event ObjectDelegate OnRedo;

        /// <summary>
        /// Event when an Undo memento operation has been done
        /// </summary>
        public event ObjectDelegate OnUndo;

        #endregion "Event declaration"

        #region Data
        /// <summary>
        /// Original element that is being managed
        /// </summary>
        private IManageStates m_objOriginal;

        /// <summary>
        /// Clone of the original 
        /// </summary>
        private IManageStates m_objClon;

        /// <summary>
        /// Flag for used when an element is actually less updated than stored in mementos
        /// </summary>
        private bool m_bElementChanged;

        /// <summary>
        /// Collection of Mementos
        /// </summary>
        /// <remarks>This collection is what store the states</remarks>
        private MementoCollection m_Mementos;
        #endregion

        #region Public methods
        /// <summary>
        /// Flag that indicates if the element has been changed by the manager
        /// </summary>
        public bool ElementChangedFlag
        {
            get { return m_bElementChanged; }
            set { m_bElementChanged = value; }
        }

        /// <summary>
        /// Clone a instance of Manager
        /// </summary>
        /// <returns>A instance of Manager with the same data</returns>
        public Manager CloneData()
        {
            return new Manager(this);
        }

        /// <summary>
        /// Constructor method for Manager class
        /// </summary>
        /// <param name="newElement">Element that is going to be managed</param>
        /// <param name="maxElements">Maximum elements on the Memento Collection</param>
        public Manager(IManageStates newElement, int maxElements)
        {
            // initializes the things
            if (newElement == null)
            {
                throw new StateException("El objeto base no puede ser nulo.");
            }

            if (newElement == null)
            {
                throw new StateException("El objeto base no tiene implementada la interfaz IManageStates.");
            }

            m_objOriginal = newElement;
            // The stored clone is the baseline every SetState compares against; it must be taken
            // here so the first recorded change has an "old" state to diff with.
            m_objClon = m_objOriginal.Clone();

            m_bElementChanged = false;
            m_Mementos = new MementoCollection(maxElements);
            // The collection raises the deletion event itself; this handler re-raises it with the
            // manager as sender so listeners only subscribe to the manager.
            m_Mementos.DeletingMementos += new MementoCollection.DeleteMementosDelegate(m_Mementos_DeletingMementos);
        }

        /// <summary>
        /// Constructor method for Manager class
        /// </summary>
        /// <param name="source">Source datas from another Manager instance</param>
        public Manager(Manager source)
        {
            // The managed element and the clone are shared by reference with the source manager,
            // while the memento collection is built anew from the source's collection.
            this.m_objOriginal = source.m_objOriginal;
            this.m_objClon = source.m_objClon;
            this.m_bElementChanged = source.m_bElementChanged;
            this.m_Mementos = new MementoCollection(source.m_Mementos);
            // The new collection needs its own subscription, because the handler on the source
            // collection forwards to the source manager, not to this one.
            this.m_Mementos.DeletingMementos += new MementoCollection.DeleteMementosDelegate(m_Mementos_DeletingMementos);
        }

        /// <summary>
        /// Store an state diference in a new memento on Mementos Collection
        /// </summary>
        /// <param name="newElement">New element that has been updated and that is going to be stored</param>
        /// <param name="name">Name of the memento</param>
        /// <param name="tag">Tag used to asociate an custom data object to a memento</param>
        public void SetState(
                             object newElement, 
                             string name, 
                             object tag)
        {
            // Check the validation of the parameters
            if (newElement == null)
            {
                throw new StateException("El nuevo objeto no puede ser nulo.");
            }

            if (m_objClon == null)
            {
                throw new StateException("El clon almacenado no puede ser nulo.");
            }

            // Diffing walks the properties of the clone's type and reads them from the new
            // element, so both must be the exact same runtime type; a derived type is rejected
            // too.
            if (!newElement.GetType().Equals(m_objClon.GetType()))
            {
                throw new StateException("No coinciden los tipos del nuevo objeto y del clon almacenado.");
            }

            // The memento is added before its content is known; CheckNewMemento decides afterwards
            // whether it is kept, so the name and flags are set only on that path.
            if (m_Mementos.AddMemento(new Memento(name), tag))
            {
                m_Mementos.ActualMemento.ComplexPropPREV = new Complex();
                m_Mementos.ActualMemento.ComplexPropNEXT = new Complex();
                m_Mementos.ActualMemento.TagNext = tag;

                // The top-level call passes addChild false, so differences are written straight
                // into the memento's two root Complex objects instead of into a nested child.
                CheckComplexProperty(
                    m_Mementos.ActualMemento.ComplexPropPREV,
                    m_Mementos.ActualMemento.ComplexPropNEXT,
                    newElement.GetType().Name,
                    m_objClon,
                    newElement,
                    false);
                // When CheckNewMemento returns false no clone is refreshed and OnMementoAdded is
                // not raised, but RefreshMementoLists below still fires because AddMemento
                // succeeded.
                if (m_Mementos.CheckNewMemento())
                {
                    m_Mementos.ActualMemento.StateIsNext = true;
                    m_Mementos.ActualMemento.Name = name;
                    // The clone is taken from the managed element, not from newElement, so the
                    // next SetState diffs against the element's current state.
                    m_objClon = m_objOriginal.Clone();
                    m_bElementChanged = true;
                    if (OnMementoAdded != null)
                    {
                        OnMementoAdded(this, new ObjectEventArgs(m_Mementos.ActualTag));
                    }
                }
                // Event for refresh the mementos list
                if (RefreshMementoLists != null)
                {
                    // Raised whenever AddMemento succeeded, even when the memento turned out to
                    // hold no change.
                    RefreshMementoLists(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Go back some named states
        /// </summary>
        /// <param name="numStates">Number of named states to go back</param>
        /// <remarks>
        /// The jump will ignore all the intermediate states. Only the first and the last states are named ones. 
        /// If the state we go back to does not exist (mementos have been deleted) f.e, it wont have effect.
        /// </remarks>
        public void Undo(int numStates)
        {
            // Set only when at least one memento was applied; the clone refresh and OnUndo depend
            // on it.
            bool replace = false;

            // With no active memento nothing is applied, BeginUpdate is not called and no event is
            // raised.
            if (!m_Mementos.NoMementoActive)
            {
                // Block the notifications of the element and actualize it after the update completion
                m_objOriginal.BeginUpdate();

                // Now some complex stuff...
                while (numStates > 0)
                {
                    // Stays true when the current memento has not yet had its previous state
                    // applied, so the first step undoes the current memento without moving.
                    bool isMoved = true;
                    // The current memento is only left when its previous state has already been applied
                    if (m_Mementos.ActualMemento.StateIsPrev)
                    {
                        // Moving happens only after the previous state of the current memento is
                        // already applied; for example, with StateIsPrev false and numStates 2,
                        // the first pass restores the current memento and the second pass moves
                        // back one and restores that one.
                        isMoved = m_Mementos.MovePrevMemento();
                    }
                    if (!m_Mementos.NoMementoActive && isMoved)
                    {
                        // Applies the stored old values onto the managed element itself, not onto
                        // the clone.
                        UpdateComplexProperty(m_Mementos.ActualMemento.ComplexPropPREV, m_objOriginal);
                        // Update the states flags
                        m_Mementos.ActualMemento.StateIsPrev = true;
                        replace = true;
                        // Each applied memento counts as one state; a failed move ends the loop
                        // early, so asking for more states than exist stops at the oldest one.
                        --numStates;
                    }
                    else
                    {
                        // if there is not more mementos to go back, we force the bucle to end
                        numStates = 0;
                    }
                }

                // Paired with the BeginUpdate above; it is reached whether or not any memento was
                // applied.
                m_objOriginal.EndUpdate();
                
                // Restore the original element, only when a modification has been done
                if (replace)
                {
                    // After the element changed, the clone is rebuilt so the next SetState diffs
                    // against the restored state rather than the state before the undo.
                    m_objClon = m_objOriginal.Clone();
                    m_bElementChanged = true;
                    if (OnUndo != null)
                    {
                        this.OnUndo(this, new ObjectEventArgs(m_Mementos.ActualTag));
                    }
                }
            }
        }

        /// <summary>
        /// Go forward to a previous undo state
        /// </summary>
        /// <param name="numStates"></param>
        public void Redo(int numStates)
        {
            // If there is no differences we ignore this memento
            bool replace = false;
            if (!m_Mementos.NoMementoActive)
            {
                // Actualize the original element from the mementos actualized
                // Detach all the events for a while
                m_objOriginal.BeginUpdate();

                // Now some complex stuff...
                while (numStates > 0)
                {
                    // Stays true when the current memento has not yet had its next state applied,
                    // so the first step reapplies it without moving.
                    bool isMoved = true;

                    // The current memento is only left when its next state has already been applied
                    if (m_Mementos.ActualMemento.StateIsNext)
                    {
                        // Mirror of Undo: the collection moves forward only after the current
                        // memento's next state is already on the element.
                        isMoved = m_Mementos.MoveNextMemento();
                        
                    }

                    if (!m_Mementos.NoMementoActive && isMoved)
                    {
                        // Applies the stored new values onto the managed element.
                        UpdateComplexProperty(m_Mementos.ActualMemento.ComplexPropNEXT, m_objOriginal);
                        // Update the states flags
                        m_Mementos.ActualMemento.StateIsNext = true;
                        replace = true;
                        --numStates;
                    }
                    else
                    {
                        // if there is not more mementos to go forward, we force the bucle to end
                        numStates = 0;
                    }

                }

                // Restart the notifications of the element 
                m_objOriginal.EndUpdate();

                // Restore the clon
                if (replace)
                {
                    // The baseline clone must follow the redone element, or the next SetState
                    // would record the redo itself as a change.
                    m_objClon = m_objOriginal.Clone();
                    m_bElementChanged = true;
                    if (OnRedo != null)
                    {
                        this.OnRedo(this, new ObjectEventArgs(m_Mementos.ActualTag));
                    }
                }
            }
        }

        /// <summary>
        /// Get the collection of mementos
        /// </summary>
        /// <param name="action">Filter for the Memento Collection</param>
        /// <returns></returns>
        public List<string> GetMementoCollection(Action action)
        {
            return m_Mementos.GetMementoCollection(action);
        }

        /// <summary>
        /// Get the info about the collection of mementos
        /// </summary>
        /// <returns>A string with the info</returns>
        public string GetInfoCollectionState()
        {
            return m_Mementos.GetCollectionState();
        }

        /// <summary>
        /// Get the info about the actual memento
        /// </summary>
        /// <returns>A string with some data about the actual Memento</returns>
        public string GetInfoActualMemento()
        {
            // Returns an empty string when no memento is active, so the caller never sees null.
            return m_Mementos.NoMementoActive ?
                (new string(string.Empty.ToCharArray())) :
                m_Mementos.ActualMemento.ToString();
        }

        /// <summary>
        /// Delete all the mementos of the collection
        /// </summary>
        public void DeleteMementosList()
        {
            m_Mementos.DeleteAll();
        }
        #endregion "Public methods"

        #region Private methods
        /// <summary>
        /// Check if there is any difference between two simple properties
        /// </summary>
        /// <param name="elementA">First element to check (it is supposed to be the OLD one)</param>
        /// <param name="elementB">Second element to check (it is supposed to be the NEW one)</param>
        /// <returns>True if there is any difference between element. False if they are equals</returns>
        /// <remarks>
        /// The two elements are supposed to be from the same type.
        /// </remarks>
        private bool HasChangesSimpleProperty(object elementA, object elementB)
        {
            // If both are null or are equals, return false
            if (elementA == null && elementB == null ||
                elementA != null && elementA.Equals(elementB))
            {
                return false;                
            }

            // Else, there is a difference
            return true;
        }

        /// <summary>
        /// Check if there is any difference between two Complex properties
        /// </summary>
        /// <param name="elementA">First element to check (it is supposed to be the OLD one)</param>
        /// <param name="elementB">Second element to check (it is supposed to be the NEW one)</param>
        /// <returns>True if there is any difference between element. False if they are equals</returns>
        /// <remarks>
        /// The two elements are supposed to be from the same type.
        /// </remarks>
        private bool HasChangesComplexProperty(object elementA, object elementB)
        {
            // Both null, no differences
            if (elementA == null && elementB == null)
            {
                return false;
            }

            // One is null, but the other not, or they are different types
            if (elementA == null && elementB != null ||
                elementA != null && elementB == null ||
                elementA.GetType() != elementB.GetType())
            {
                return true;
            }

            // All the properties of this element will be analized
            Type typeOfProperty = elementA.GetType();
            PropertyInfo propertyToTest;

            // Flags for end the foreach sentence ASAP... 
            bool differeneFound = false;
            // Properties are walked from last to first; the loop stops at the first difference
            // found, so the result says only whether anything differs.
            int i = (typeOfProperty.GetProperties().Length - 1);

            // Optimized... hopefully... 
            for (; i >= 0 && !differeneFound; --i)
            {
                // Get the actual statemanage property to test
                propertyToTest = (PropertyInfo)typeOfProperty.GetProperties().GetValue(i);

                // Check that this property has state flag, if not, continue with the next one
                if (propertyToTest.GetCustomAttributes(typeof(PropertyStateAttribute), false).Length == 0)
                {
                    continue;
                }

                object propForOriginal = GetPropertyMember(elementA, propertyToTest);
                object propForActual = GetPropertyMember(elementB, propertyToTest);

                // Check the type of the property
                switch (GetPropertyType(propertyToTest))
                {
                    case PropertyType.Simple:
                        differeneFound = HasChangesSimpleProperty(propForOriginal, propForActual);
                        break;
                    case PropertyType.Complex:
                        differeneFound = HasChangesComplexProperty(propForOriginal, propForActual);
                        break;
                    case PropertyType.List:
                        differeneFound = HasChangesListProperty(propForOriginal, propForActual);
                        break;
                }
            }

            return differeneFound;
        }

        /// <summary>
        /// Check if there is any difference between two List properties
        /// </summary>
        /// <param name="elementA">First element to check (it is supposed to be the OLD one)</param>
        /// <param name="elementB">Second element to check (it is supposed to be the NEW one)</param>
        /// <returns>True if there is any difference between element. False if they are equals</returns>
        /// <remarks>
        /// The two elements are supposed to be from the same type.
        /// </remarks>
        private bool HasChangesListProperty(object elementA, object elementB)
        {
            // Both null, no differences
            if (elementA == null && elementB == null)
            {
                return false;
            }

            // One is null but the other not, or they are different types
            if (elementA == null && elementB != null ||
                elementA != null && elementB == null ||
                elementA.GetType() != elementB.GetType())
            {
                return true;
            }

            // More explicty
            IList oldList = elementA as IList;
            IList newList = elementB as IList;

            // If they arent same size, there is differences
            if (oldList.Count != newList.Count)
            {
                // A different count is always a change, so item comparison below can assume both
                // lists are the same length.
                return true;
            }

            // If the size is 0, there is no differences
            if (oldList.Count == 0)
            {
                return false;
            }

            // Get the list's element type
            Type listElementType = oldList[0].GetType();

            // Init the element and property type
            bool differeneFound = false;
            PropertyType elementType = GetPropertyType(listElementType);

            // Some controls... 
            int j = 0;
            object oldItem = null;
            object newItem = null;
            for (; !differeneFound && j < oldList.Count; ++j)
            {
                oldItem = oldList[j];
                newItem = newList[j];

                switch (elementType)
                {
                    case PropertyType.Simple:
                        differeneFound = HasChangesSimpleProperty(oldItem, newItem);
                        break;
                    case PropertyType.Complex:
                        differeneFound = HasChangesComplexProperty(oldItem, newItem);
                        break;
                    case PropertyType.List:
                        differeneFound = HasChangesListProperty(oldItem, newItem);
                        break;
                }
            }

            return differeneFound;
        }


        /// <summary>
        /// Check for differences on simple properties and store them on the Complex mementos
        /// </summary>
        /// <param name="cpropPrev">This complex property stores the differences and it will be added to the memento (for undo's)</param>
        /// <param name="cpropNext">This complex property stores the differences and it will be added to the memento (for redo's)</param>
        /// <param name="name">Name of the property (name of the class that is going to be checked)</param>
        /// <param name="elementOld">Element OLD (is the one that contains the changes)</param>
        /// <param name="elementNew">Element ACTUAL</param>
        private void CheckSimpleProperty(Complex cpropPrev, Complex cpropNext, string name, object elementOld, object elementNew)
        {
            // If the values of both elements are equals, nothing needed
            if ((elementOld == null && elementNew == null) ||
                (elementOld != null && elementOld.Equals(elementNew)))
            {
                return;
            }

            // The same property is added to both trees: the old value to the undo tree and the new
            // value to the redo tree, with the same name in both.
            cpropPrev.Properties.Add(new Simple(name, Operation.Modify, elementOld));
            cpropNext.Properties.Add(new Simple(name, Operation.Modify, elementNew));
        }

        /// <summary>
        /// Check for deeper differences on the private properties and store them in a memento
        /// </summary>
        /// <param name="cpropPrev">This complex property stores the differences and it will be added to the memento (for undo's)</param>
        /// <param name="cpropNext">This complex property stores the differences and it will be added to the memento (for redo's)</param>
        /// <param name="name">Name of the property (name of the class that is going to be checked)</param>
        /// <param name="elementOld">Element OLD (is the one that contains the changes)</param>
        /// <param name="elementNew">Element ACTUAL</param>
        /// <param name="addChild">
        /// If this element has been modified, it will be added to the complex property but it wont if it has been 
        /// created or deleted
        /// </param>
        private void CheckComplexProperty(Complex cpropPrev, Complex cpropNext, string name, object elementOld, object elementNew, bool addChild)
        {
            // Get the operations for each element
            Operation elementOrigin = Operation.Modify;
            Operation elementDestiny = Operation.Modify;

            Type typeOld = null;
            Type typeNew = null;

            // The two operations are mirrored: a property created going forward is deleted going
            // back, and the reverse.
            if (elementOld == null)
            {
                // Old is null, new is not
                if (elementNew == null)
                {
                    // Dont modifies anything, no differences between null elements
                    return;
                }

                // When only the new value exists its type is used for both, so the type check
                // below does not throw for a creation.
                typeOld = typeNew = elementNew.GetType();

                // The property has been created
                elementOrigin = Operation.Delete;
                elementDestiny = Operation.Create;
            }
            else
            {
                // When only the old value exists, typeNew stays equal to typeOld, so a deletion
                // also passes the type check below.
                typeOld = typeNew = elementOld.GetType();

                if (elementNew == null)
                {
                    // The property has been deleted
                    elementDestiny = Operation.Delete;
                    elementOrigin = Operation.Create;
                }
                else
                {
                    typeNew = elementNew.GetType();

                    // A changed runtime type gives Create on both sides so UpdateComplexProperty
                    // rebuilds the object instead of patching it.
                    if (typeOld == typeNew)
                    {
                        // The property has been modified, property type is the same
                        elementOrigin = Operation.Modify;
                        elementDestiny = Operation.Modify;
                    }
                    else
                    {
                        // the property has been modified, property type changed
                        elementOrigin = Operation.Create;
                        elementDestiny = Operation.Create;
                    }
                }
            }

            // Deep clone of all the properties
            Complex subMementoPrev;
            Complex subMementoNext;
            // Nested properties get their own named child nodes; at the root the differences go
            // directly into the memento's Complex objects.
            if (addChild)
            {
                // cloning all from the original mementos
                subMementoPrev = new Complex(name, elementOrigin, typeOld);
                subMementoNext = new Complex(name, elementDestiny, typeNew);
            }
            else
            {
                // no need for deep clonning
                subMementoPrev = cpropPrev;
                subMementoNext = cpropNext;
            }

            // Obtain all the properties of the elements to compare
            if (typeOld != typeNew)
            {
                // Reached when the runtime type changed, because typeNew then differs from
                // typeOld.
                throw new Exception("ERROR: El caso 'cambio de tipo' debería haber sido tratado antes de llegar a este punto");
            }

            Type typeOfProperty = typeOld;

            // Extract the attributes for each property
            for (int i = typeOfProperty.GetProperties().Length - 1; i >= 0; i--)
            {
                // Get the actual statemanage property to test
                PropertyInfo propertyToTest = (PropertyInfo)typeOfProperty.GetProperties().GetValue(i);

                // Check that this property has state flag, if not, continue with the next one
                if (propertyToTest.GetCustomAttributes(typeof(PropertyStateAttribute), false).Length == 0)
                {
                    continue;
                }

                object propForOriginal = GetPropertyMember(elementOld, propertyToTest);
                object propForActual = GetPropertyMember(elementNew, propertyToTest);

                #region Instances of same type
                // Check first for instances that are different types, in this case create a full structure
                if (propForOriginal != null && propForActual != null && propForOriginal.GetType() != propForActual.GetType())
                {
                    // If the instances store different types, create a complete estructure to store it
                    switch (GetPropertyType(propForOriginal.GetType()))
                    {
                        case PropertyType.Simple:
                            subMementoPrev.Properties.Add(BuildFullSimplePropertyTree(propertyToTest.Name, propForOriginal));
                            break;
                        case PropertyType.Complex:
                            subMementoPrev.Properties.Add(BuildFullComplexPropertyTree(propertyToTest.Name, propForOriginal));
                            break;
                        case PropertyType.List:
                            subMementoPrev.Properties.Add(BuildFullListPropertyTree(propertyToTest.Name, propForOriginal));
                            break;
                    }

                    switch (GetPropertyType(propForActual.GetType()))
                    {
                        case PropertyType.Simple:
                            subMementoNext.Properties.Add(BuildFullSimplePropertyTree(propertyToTest.Name, propForActual));
                            break;
                        case PropertyType.Complex:
                            subMementoNext.Properties.Add(BuildFullComplexPropertyTree(propertyToTest.Name, propForActual));
                            break;
                        case PropertyType.List:
                            subMementoNext.Properties.Add(BuildFullListPropertyTree(propertyToTest.Name, propForActual));
                            break;
                    }

                    // Both full trees have been stored, so the normal comparison for this property
                    // is skipped.
                    continue;
                }
                #endregion

                // Check the type of the property
                switch (GetPropertyType(propertyToTest))
                {
                    case PropertyType.Simple:
                        CheckSimpleProperty(
                                subMementoPrev,
                                subMementoNext,
                                propertyToTest.Name,
                                propForOriginal,
                                propForActual);
                        break;
                    case PropertyType.Complex:
                        CheckComplexProperty(
                                subMementoPrev,
                                subMementoNext,
                                propertyToTest.Name,
                                propForOriginal,
                                propForActual,
                                true);
                        break;
                    case PropertyType.List:
                        CheckListProperty(
                                subMementoPrev,
                                subMementoNext,
                                propertyToTest.Name,
                                propForOriginal,
                                propForActual);
                        break;
                }
            }

            // A child node is kept only if something under it changed, so unchanged branches leave
            // no trace in the memento.
            if (addChild)
            {
                // if there is at least one property that changed, add it to the mementos
                if (!subMementoPrev.IsEmpty || !subMementoNext.IsEmpty)
                {
                    cpropPrev.Properties.Add(subMementoPrev);
                    cpropNext.Properties.Add(subMementoNext);
                }
            }
        }

        /// <summary>
        /// Check for deeper differences on the lists properties and store them in a memento
        /// </summary>
        /// <param name="cpropPrev">This complex property stores the differences and it will be added to the memento (for undo's)</param>
        /// <param name="cpropNext">This complex property stores the differences and it will be added to the memento (for redo's)</param>
        /// <param name="name">Name of the property (name of the class that is going to be checked)</param>
        /// <param name="elementOld">Element OLD (is the one that contains the changes)</param>
        /// <param name="elementNew">Element ACTUAL</param>
        private void CheckListProperty(Complex cpropPrev, Complex cpropNext, string name, object elementOld, object elementNew)
        {
            // If the element's property is null
            // both are null, no difference found
            IList original = null;
            IList actual = null;
            Operation elementOrigin, elementDestiny;
            int maxCount = 0;
            Type typeOfElements = null;

            if (elementOld == null)
            {
                // not created, so we have to propagate it
                if (elementNew == null)
                {
                    // Both lists are null, return
                    return;
                }
                
                actual = elementNew as IList;
                elementOrigin = Operation.Delete;
                elementDestiny = Operation.Create;
                // maxCount ends as the longer list's length so every index present on either side
                // is visited; missing items read as null.
                maxCount = actual.Count;
                if (actual.Count > 0)
                {
                    typeOfElements = actual[0].GetType();
                }

            }
            else
            {
                original = elementOld as IList;
                maxCount = original.Count;
                if (original.Count > 0)
                {
                    // The item kind is taken from the first item of the old list, or of the new
                    // list if the old one is empty.
                    typeOfElements = original[0].GetType();
                }

                if (elementNew == null)
                {
                    // deleted, so we have to store it
                    elementDestiny = Operation.Delete;
                    elementOrigin = Operation.Create;
                }
                else
                {
                    // both have been created, search for differences
                    actual = elementNew as IList;
                    elementDestiny = Operation.Modify;
                    elementOrigin = Operation.Modify;

                    // Get the maxCount value
                    if (maxCount < actual.Count)
                    {
                        maxCount = actual.Count;
                        if (typeOfElements == null && actual.Count > 0)
                        {
                            typeOfElements = actual[0].GetType();
                        }
                    }
                }
            }

            // When both lists are empty, or the only present list is empty, nothing is recorded,
            // even if one side was null.
            if (typeOfElements == null)
            {
                // No type of element found, there is nothing inside the list...
                return;
            }

            // Get the type of the property
            PropertyType typeOfList = GetPropertyType(typeOfElements);

            // start a deep clone of the mementos
            // Init the lists
            WELDAVIK.Runtime.StateManagement.Property.List subMementoPrev = new WELDAVIK.Runtime.StateManagement.Property.List(name, elementOrigin, (elementOld ?? elementNew).GetType());
            WELDAVIK.Runtime.StateManagement.Property.List subMementoNext = new WELDAVIK.Runtime.StateManagement.Property.List(name, elementDestiny, (elementOld ?? elementNew).GetType());

            // Create a new complex class that wont be added to the tree but will be used to concentrate the deeper diferences
            Complex itemDiffPrev = new Complex("", Operation.Modify, typeOfElements);
            Complex itemDiffNext = new Complex("", Operation.Modify, typeOfElements);

            // List iteration
            object oldItem;
            object newItem;
            for (int i = 0; i < maxCount; ++i)
            {
                // Obtain the old member
                if (original != null && i < original.Count)
                {
                    oldItem = original[i];
                }
                else
                {
                    oldItem = null;
                }

                // Obtain the actual member
                if (actual != null && i < actual.Count)
                {
                    newItem = actual[i];
                }
                else
                {
                    newItem = null;
                }

                // Get the list member's type
                switch (typeOfList)
                {
                    case PropertyType.Simple:
                        CheckSimpleProperty(itemDiffPrev, itemDiffNext, "",
                                oldItem,
                                newItem);
                        break;
                    case PropertyType.Complex:
                        if (oldItem != null && newItem != null && oldItem.GetType() != newItem.GetType())
                        {
                            itemDiffPrev.Properties.Add(BuildFullComplexPropertyTree("", oldItem));
                            itemDiffNext.Properties.Add(BuildFullComplexPropertyTree("", newItem));
                            break;
                        }
                        CheckComplexProperty(itemDiffPrev, itemDiffNext, "",
                                oldItem,
                                newItem,
                                true);
                        break;
                    case PropertyType.List:
                        CheckListProperty(itemDiffPrev, itemDiffNext, "",
                                oldItem,
                                newItem);
                        break;
                }

                Operation operationPrev = Operation.Modify;
                Operation operationNext = Operation.Modify;
                // If the element has been modified
                if (!itemDiffPrev.IsEmpty)
                {
                    // An item present only on the old side must be recreated on undo and removed
                    // on redo; one present only on the new side is the reverse.
                    if (oldItem != null && newItem == null)
                    {
                        operationPrev = Operation.Create;
                        operationNext = Operation.Delete;
                    }
                    if (oldItem == null && newItem != null)
                    {
                        operationPrev = Operation.Delete;
                        operationNext = Operation.Create;
                    }
                    // Entries are keyed by list index so UpdateListProperty can write back to the
                    // same position.
                    subMementoPrev.Properties.Add(i, new WELDAVIK.Runtime.StateManagement.Property.ListItem(itemDiffPrev.Properties[0], operationPrev));
                    subMementoNext.Properties.Add(i, new WELDAVIK.Runtime.StateManagement.Property.ListItem(itemDiffNext.Properties[0], operationNext));
                    // Cleared here, so each index starts with empty scratch nodes and entry 0
                    // always belongs to the current index.
                    itemDiffPrev.Properties.Clear();
                    itemDiffNext.Properties.Clear();
                }
            }

            // if there is at least one property that changed, add it to the mementos
            if (!subMementoPrev.IsEmpty)
            {
                cpropPrev.Properties.Add(subMementoPrev);
                cpropNext.Properties.Add(subMementoNext);
            }
        }

        /// <summary>
        /// Update the properties of an element (Undo and Redo methods)
        /// </summary>
        /// <param name="cprop">The complex property that contains the changes</param>
        /// <param name="newElement">The element to be changed</param>
        private void UpdateComplexProperty(Complex cprop, object newElement)
        {
            // Update state on current element for each property
            for (int i = 0; i < cprop.Properties.Count; i++)
            {
                Base memento = cprop.Properties[i];

                // Get the property in the destiny object with the same name of the property in memento object
                PropertyInfo property = newElement.GetType().GetProperty(memento.Name);

                if (property != null)
                {
                    // Create a property type and them obtain it
                    PropertyType typeOfProperty;
                    // The kind of change is taken from the memento node's class, not from the
                    // target property's type.
                    if (memento is Simple)
                    {
                        typeOfProperty = PropertyType.Simple;
                    }
                    else
                    if (memento is WELDAVIK.Runtime.StateManagement.Property.List)
                    {
                        typeOfProperty = PropertyType.List;
                    }
                    else
                    {
                        typeOfProperty = PropertyType.Complex;
                    }

                    // Get the destiny object that belongs to the property
                    object destinyObject = GetPropertyMember(newElement, property);

                    // For Create the target object is made first and then filled below by the same
                    // switch used for Modify.
                    if (memento.Operation == Operation.Create)
                    {
                        // Reset, only if is null or different type
                        if (destinyObject == null || (!(memento is WELDAVIK.Runtime.StateManagement.Property.List) && destinyObject.GetType() != memento.Type))
                        {
                            PropertyStateAttribute attribute = null;
                            if (property != null)
                            {
                                // GetValue(0) assumes the property carries PropertyStateAttribute;
                                // properties found through the change tree always came from
                                // attributed properties.
                                attribute = (PropertyStateAttribute)(property.GetCustomAttributes(typeof(PropertyStateAttribute), false).GetValue(0));
                            }

                            // If the constructor method has been defined in the state attribute
                            if (attribute != null && attribute.HasParentConstructor)
                            {
                                // First search for a constructor with argument, second for a constructor without
                                if (attribute.HasTypeInConstructor)
                                {
                                    // The parent's factory method is called with the recorded type
                                    // so it can build the exact subtype that was stored.
                                    destinyObject = newElement.GetType().GetMethod(attribute.ParentMethodName_Constructor, new Type[] { typeof(Type) }).Invoke(newElement, new object[] { memento.Type });
                                }
                                else
                                {
                                    destinyObject = newElement.GetType().GetMethod(attribute.ParentMethodName_Constructor, new Type []{ }).Invoke(newElement, null);
                                }
                            }
                            else
                            {
                                // Without a factory method, the recorded type must have a public
                                // parameterless constructor.
                                destinyObject = Activator.CreateInstance(memento.Type);
                            }

                            if (destinyObject == null)
                            {
                                throw new StateException("No se instanciado correctamente la propiedad: " + memento.Name);
                            }
                        }
 
                    }
                    else
                    if (memento.Operation == Operation.Delete)
                    {
                        // Delete sets the property to null and skips the update below, so nothing
                        // nested under a deleted node is applied.
                        property.SetValue(newElement, null, null);
                        continue;
                    }

                    // Before updating, pause the element (it it is a IManageState)
                    if (newElement is IManageStates)
                    {
                        ((IManageStates)newElement).BeginUpdate();
                    }

                    // Evaluate the different types of properties
                    switch (typeOfProperty)
                    {
                        case PropertyType.Simple:
                            // Get the memento's value
                            destinyObject = (memento as Simple).Value;
                            // Set the element's value
                            property.SetValue(newElement, destinyObject, null);
                            break;
                        case PropertyType.Complex:
                            // The nested object is updated in place and then assigned back, so the
                            // setter runs even for reference types; value types need that write.
                            UpdateComplexProperty(memento as Complex, destinyObject);
                            // Store the value obtained again in the real element
                            property.SetValue(newElement, destinyObject, null);
                            break;
                        case PropertyType.List:
                            // Get usefull information about the instantiation of the list
                            PropertyStateAttribute attribute = null;
                            if (property != null)
                            {
                                attribute = (PropertyStateAttribute)(property.GetCustomAttributes(typeof(PropertyStateAttribute), false).GetValue(0));
                            }
                            if (memento.Operation == Operation.Create && GetPropertyMember(newElement, property) == null)
                            {
                                property.SetValue(newElement, destinyObject, null);
                            }
                            UpdateListProperty(memento as WELDAVIK.Runtime.StateManagement.Property.List, attribute, destinyObject, newElement);
                            break;

                    }

                    // The element is refresh and notifies the method EndUpdate
                    if (newElement is IManageStates)
                    {
                        ((IManageStates)newElement).EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Update the items of a list properties (Wrapper method for the Update method)
        /// </summary>
        /// <param name="memento">The memento object (complex property) that contains the changes in the list</param>
        /// <param name="propAttribute">The attribute wrapper of the list</param>
        /// <param name="originalList">The list that is being changed</param>
        /// <param name="listParent">The parent of the list that is being changed</param>
        /// <remarks> 
        /// The propAttribute is used to know if the list has a method that adds or remove new items from the list, 
        /// instead of using this methods, the list itself is updated.
        /// </remarks>
        private void UpdateListProperty(WELDAVIK.Runtime.StateManagement.Property.List memento, PropertyStateAttribute propAttribute, object originalList, object listParent)
        {
            int key;
            Base basePropertyElement;
            Operation operation;
            PropertyInfo propertyInfoInnerElement;
            Type typeOfItem;

            // Cast the List to a less restrictive IList type
            IList iListOriginal = originalList as IList;

            // Check for each element of the array if it has to be updated//created//removed and update it
            for (int i = 0; i < memento.Properties.Count; i++)
            {
                // Entries are read in key order, so updates, creations and deletions run from the
                // lowest index up.
                key = memento.Properties.Keys[i];
                basePropertyElement = memento.Properties.Values[i].Property;
                operation = memento.Properties.Values[i].Operation;

                // Check that the variable has not been null
                if (basePropertyElement == null)
                {
                    continue;
                }

                // A plain value stored as null (a deleted item of a list of simple values) has no type
                typeOfItem = basePropertyElement.Type;

                // Get the property (this is usted for get the attribute and create the new types if needed
                propertyInfoInnerElement = typeOfItem != null ? typeOfItem.GetProperty(basePropertyElement.Name) : null;

                // Check the operations
                if (operation == Operation.Delete)
                {
                    // A Delete entry counts itself and every entry after it as removals from the
                    // list's end; for example, 5 entries with the first Delete at position 3
                    // remove 2 items.
                    int numberOfDeletions = (memento.Properties.Count - i);

                    MethodInfo removeMethod;
                    if (propAttribute != null && propAttribute.HasParentRemoveMethod)
                    {
                        removeMethod = listParent.GetType().GetMethod(propAttribute.ParentMethodName_RemoveLastItem);
                        // Single deletes at once
                        for (int j = 0; j < numberOfDeletions; ++j)
                        {
                            if (propAttribute.HasParentRemoveMethod)
                            {
                                // The remove method is called with no arguments, so it must remove
                                // the last item.
                                removeMethod.Invoke(listParent, null);
                            }
                        }
                    }
                    else 
                    {
                        // Single deletes at once
                        for (int j = 0; j < numberOfDeletions; ++j)
                        {
                            iListOriginal.RemoveAt(iListOriginal.Count - 1);
                        }

                    }

                    // I should finish with all this
                    i = memento.Properties.Count;
                    continue;
                }
                else if (operation == Operation.Create)
                {
                    // Create a new element
                    object newInstance = null;
                    if (propAttribute != null && propAttribute.HasParentConstructor)
                    {
                        newInstance = listParent.GetType().GetMethod(propAttribute.ParentMethodName_Constructor, new Type[]{}).Invoke(listParent, null);
                    }
                    else
                    {
                        // A new item is built from the recorded item type, or taken from the
                        // recorded value for simple items, and appended; the assignment below
                        // then fills the item at the entry's key.
                        newInstance = (basePropertyElement is Simple) ? (basePropertyElement as Simple).Value : Activator.CreateInstance(typeOfItem);
                    }

                    if (newInstance == null)
                    {
                        throw new StateException("No se instanciado correctamente el nuevo elemento de " + originalList.GetType().Name);
                    }

                    // Check if the list has a "Add" method
                    if (propAttribute != null && propAttribute.HasParentAddMethod)
                    {
                        try
                        {
                            // GetMethod by name alone throws AmbiguousMatchException when the add
                            // method is overloaded; the retry below picks the overload taking the
                            // item type.
                            listParent.GetType().GetMethod(propAttribute.ParentMethodName_AddItem).Invoke(listParent, new object [] { newInstance });
                        }
                        catch (AmbiguousMatchException ambiguousException)
                        {
                            if (typeOfItem != null)
                            {
                                listParent.GetType().GetMethod(propAttribute.ParentMethodName_AddItem, new Type [] { typeOfItem }).Invoke(listParent, new object [] { newInstance });
                            }
                            else
                            {
                                throw new StateException("Hay varias métodos con el nombre " + propAttribute.ParentMethodName_AddItem + ". No se ha podido añadir el elemento.", ambiguousException);
                            }
                        }
                        catch (Exception exc)
                        {
                            throw new StateException("Ha habido un error con el método " + propAttribute.ParentMethodName_AddItem + ". No se ha podido añadir el elemento.", exc);
                        }
                    }
                    else
                    {
                        // Add a new element 
                        try
                        {
                            iListOriginal.Add(newInstance);
                        }
                        catch
                        {
                            // IList.Add throws for fixed-size lists such as arrays; it is reported
                            // as a missing add method on the parent.
                            throw new StateException("No se ha definido un método para añadir elementos a " + originalList.GetType().Name + " desde " + listParent.GetType().Name);
                        }
                    }
                }

                // Create a property type and them obtain it
                PropertyType typeOfProperty = PropertyType.Complex;
                if (basePropertyElement is Simple)
                {
                    typeOfProperty = PropertyType.Simple;
                }
                if (basePropertyElement is WELDAVIK.Runtime.StateManagement.Property.List)
                {
                    typeOfProperty = PropertyType.List;
                }

                switch (typeOfProperty)
                {
                    case PropertyType.Simple:
                        // Writes by key, so a created item must already sit at that index after
                        // being appended.
                        iListOriginal[key] = (basePropertyElement as Simple).Value;
                        break;
                    case PropertyType.Complex:
                        object destinyObject = iListOriginal[key];
                        // An item recorded as another class is replaced by a new instance of that class.
                        if (basePropertyElement.Operation == Operation.Create && destinyObject.GetType() != basePropertyElement.Type)
                        {
                            destinyObject = Activator.CreateInstance(basePropertyElement.Type);
                        }
                        UpdateComplexProperty(basePropertyElement as Complex, destinyObject);
                        // Assigned back so value-type items receive their updated copy.
                        iListOriginal[key] = destinyObject;
                        break;
                    case PropertyType.List:
                        PropertyStateAttribute attribute = null;
                        if (propertyInfoInnerElement != null)
                        {
                            attribute = (PropertyStateAttribute)(propertyInfoInnerElement.GetCustomAttributes(typeof(PropertyStateAttribute), false).GetValue(0));
                        }
                        // Nested lists use their own attribute when it can be found; the outer
                        // list is passed as the parent for factory and add methods.
                        UpdateListProperty(basePropertyElement as WELDAVIK.Runtime.StateManagement.Property.List, attribute, iListOriginal[key], originalList);
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a tree of all the information about a simple element
        /// </summary>
        /// <param name="name">Name of the property</param>
        /// <param name="element">The element that is going to be created</param>
        /// <remarks>It is used when a new element class will be added. To store the information about the class's properties it is created</remarks>
        private Simple BuildFullSimplePropertyTree(string name, object element)
        {
            // A simple value is stored as Modify, so applying it just sets the value.
            return new Simple(name, Operation.Modify, element);
        }

        /// <summary>
        /// Creates a tree of all the information about a complex element
        /// </summary>
        /// <param name="name">Name of the property</param>
        /// <param name="element">The element that is going to be created</param>
        /// <remarks>It is used when a new element class will be added. To store the information about the class's properties it is created</remarks>
        private Complex BuildFullComplexPropertyTree(string name, object element)
        {
            Type type = element.GetType();
            // Marked Create so applying this tree builds a new instance before filling it.
            Complex result = new Complex(name, Operation.Create, type);

            for (int i = (type.GetProperties().Length - 1); i >= 0; i--)
            {
                PropertyInfo propertyInfo = (PropertyInfo)type.GetProperties().GetValue(i);

                // Check that this property has state flag, if not, continue with the next one
                if (propertyInfo.GetCustomAttributes(typeof(PropertyStateAttribute), false).Length <= 0)
                {
                    continue;
                }

                switch (GetPropertyType(propertyInfo))
                {
                    case PropertyType.Simple:
                        result.Properties.Add(BuildFullSimplePropertyTree(propertyInfo.Name, GetPropertyMember(element, propertyInfo)));
                        break;
                    case PropertyType.Complex:
                        result.Properties.Add(BuildFullComplexPropertyTree(propertyInfo.Name, GetPropertyMember(element, propertyInfo)));
                        break;
                    case PropertyType.List:
                        result.Properties.Add(BuildFullListPropertyTree(propertyInfo.Name, GetPropertyMember(element, propertyInfo)));
                        break;
                }
            }
            
            return result;
        }

        /// <summary>
        /// Creates a tree of all the information about a List element
        /// </summary>
        /// <param name="name">Name of the property</param>
        /// <param name="element">The element that is going to be created</param>
        /// <remarks>It is used when a new element class will be added. To store the information about the class's properties it is created</remarks>
        private WELDAVIK.Runtime.StateManagement.Property.List BuildFullListPropertyTree(string name, object element)
        {
            WELDAVIK.Runtime.StateManagement.Property.List result = null;
            // The type of the list elements
            Type typeOfListElement = null;
            // The List node records the list's own type, while the item kind below comes from the
            // first item.
            Type typeOfList = element.GetType();

            IList fullList = element as IList;
            if (fullList.Count > 0)
            {
                typeOfListElement = fullList[0].GetType();
            }
            else
            {
                // empty list, return null
                return result;
            }

            result = new WELDAVIK.Runtime.StateManagement.Property.List(name, Operation.Create, typeOfList);

            // Obtain the property's type
            PropertyType typeOfProperty = GetPropertyType(typeOfListElement);
            for (int i = 0; i < fullList.Count; ++i)
            {
                switch (typeOfProperty)
                {
                    case PropertyType.Simple:
                        result.Properties.Add(i, new WELDAVIK.Runtime.StateManagement.Property.ListItem(BuildFullSimplePropertyTree("", fullList[i]), Operation.Create));
                        break;
                    case PropertyType.Complex:
                        result.Properties.Add(i, new WELDAVIK.Runtime.StateManagement.Property.ListItem(BuildFullComplexPropertyTree("", fullList[i]), Operation.Create));
                        break;
                    case PropertyType.List:
                        result.Properties.Add(i, new WELDAVIK.Runtime.StateManagement.Property.ListItem(BuildFullListPropertyTree("", fullList[i]), Operation.Create));
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Get the the memeber of a property of a class as an object instance
        /// </summary>
        /// <param name="main">The element which the property belongs to</param>
        /// <param name="propInfo">The property to find</param>
        /// <returns>An object with the data of the property</returns>
        private object GetPropertyMember(object main, PropertyInfo propInfo)
        {
            // Check the validation of the parameters
            if (main == null || propInfo == null)
            {
                // A null owner yields null for every property, which lets diffing treat a missing
                // object as all-null values.
                return null;
            }

            return propInfo.GetValue(main, null);
        }

        /// <summary>
        /// Get the type of the property
        /// </summary>
        /// <param name="propInfo">Property to check</param>
        /// <returns>
        /// PropertyType.Complex if the property type has the ClassComplex attribute
        /// PropertyType.List if the property type implements IList
        /// PropertyType.Simple in other case
        /// </returns>
        private PropertyType GetPropertyType(PropertyInfo propInfo)
        {
            return GetPropertyType(propInfo.PropertyType);
        }

        /// <summary>
        /// Get the PropertyType associated with a type
        /// </summary>
        /// <param name="type">Type to check for the PropertyType</param>
        /// <returns>PropertyType associated</returns>
        private PropertyType GetPropertyType(Type type)
        {
            // The attribute is looked up on the type itself only, with inherit false, so a
            // subclass of a marked class is not Complex unless it is marked too.
            if (type.GetCustomAttributes(typeof(ClassComplexAttribute), false).Length > 0)
            {
                return PropertyType.Complex;
            }
            else if (type.GetInterface("IList") != null)
            {
                return PropertyType.List;
            }
            else
            {
                return PropertyType.Simple;    
            }
        }


        /// <summary>
        /// Callback for the DeletingMementos event of the MementosCollection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Mementos_DeletingMementos(object sender, MementoCollection.DeleteMementosEventArgs e)
        {
            // Forwards with the manager as sender and the collection's event data unchanged.
            if (DeletingMementos != null)
            {
                DeletingMementos(this, e);
            }
        }
        
        #endregion
    }
}
