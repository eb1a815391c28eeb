/*
 * Keeps an ordered collection of picture items with change tracking: removing or clearing usually
 * flags an item Deleted and leaves it in the raw list, and AcceptChanges later purges flagged
 * items and resets the rest to Normal. Because flagged items stay, positions exist in two spaces,
 * raw slots and visible indices that skip Deleted items; two private translators convert between
 * them, and each positional method takes an ignoreDeleted flag whose shorter overload uses visible
 * indices. Before-operation events let handlers cancel an add, insert or delete, and
 * after-operation events report the result.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace WELDAVIK.Windows.Lib.PictureList
{
    public class PictureListEventArgs
    {
        PictureItem m_piItem;
        int m_iIndex;
        bool m_bCancel;

        public PictureListEventArgs()
        {

        }

        public PictureItem Item
        {
            get
            {
                return m_piItem;
            }
            set
            {
                m_piItem = value;
            }
        }

        public int Index
        {
            get
            {
                return m_iIndex;
            }
            set
            {
                m_iIndex = value;
            }
        }

        public bool Cancel
        {
            get
            {
                return m_bCancel;
            }
            set
            {
                m_bCancel = value;
            }
        }
    }

    /// <summary>
    /// Position holds whatever index the caller computed: a visible index when deleted items are
    /// skipped, otherwise the raw slot, or -1 when the item was not located.
    /// </summary>
    public class PictureItemDeletedEventArgs
    {
        int m_iPosition;
        PictureItem m_piItem;

        public PictureItemDeletedEventArgs(PictureItem item, int position)
        {
            m_piItem = item;
            m_iPosition = position;
        }

        public int Position
        {
            get
            {
                return m_iPosition;
            }
            set
            {
                m_iPosition = value;
            }
        }

        public PictureItem Item
        {
            get
            {
                return m_piItem;
            }
            set
            {
                m_piItem = value;
            }
        }


    }

    /// <summary>
    /// Passed to the before-operation events; the list reads Cancel after the handlers return and
    /// abandons the operation if it is true.
    /// </summary>
    public class PictureItemListEventArgs
    {
        bool m_bCancel;
        PictureItem m_item;


        public PictureItemListEventArgs(PictureItem item)
        {
            m_item = item;
        }

        public bool Cancel
        {
            get
            {
                return m_bCancel;
            }
            set
            {
                m_bCancel = value;
            }
        }

        public PictureItem Item
        {
            get
            {
                return m_item;
            }
            set
            {
                m_item = value;
            }
        }
    }

    public class PictureItemList : IEnumerable
    {
        /// <summary>
        /// Raw storage in list order, including items still flagged Deleted; every index
        /// translation walks this list.
        /// </summary>
        List<PictureItem> m_lsPictureItem;

        public delegate void PictureItemBeforeOpDelegate(object sender, PictureItemListEventArgs args);
        /// <summary>
        /// After-operation handlers receive the item itself rather than an event-args object.
        /// </summary>
        public delegate void PictureItemAfterOpDelegate(object sender, PictureItem args);
        public delegate void PictureItemDeletedDelegate(object sender, PictureItemDeletedEventArgs args);
        public delegate void PictureItemChangeIndexDelegate(object sender, PictureItemListSetChildIndexEventArgs args);

        public event PictureItemBeforeOpDelegate AddItem;
        public event PictureItemBeforeOpDelegate DeleteItem;
        public event PictureItemBeforeOpDelegate InsertItem;
        public event PictureItemAfterOpDelegate ItemAdded;
        public event PictureItemDeletedDelegate ItemDeleted;
        public event PictureItemAfterOpDelegate ItemChanged;
        public event PictureItemAfterOpDelegate ItemInserted;
        public event PictureItemChangeIndexDelegate ChildIndexChanged;
        public event EventHandler ChangesAccepted; //event

        public PictureItemList()
        {
            m_lsPictureItem = new List<PictureItem>();
        }


        /// <summary>
        /// Deleted items are physically removed and each remaining item returns to Normal, then
        /// ChangesAccepted is raised.
        /// </summary>
        public void AcceptChanges()
        {
            // Walks backwards so RemoveAt never shifts a slot that is still to be visited.
            for (int i = this.m_lsPictureItem.Count - 1; i >= 0; i--)
            {
                PictureItem pi = this.m_lsPictureItem[i];

                if (pi.Status == PictureItemStatus.Deleted)
                {
                    this.m_lsPictureItem.RemoveAt(i);

                }
                else
                {
                    pi.Status = PictureItemStatus.Normal;

                }
            }

            if (ChangesAccepted != null)
            {
                ChangesAccepted(this, new EventArgs());
            }
        }

        /// <summary>
        /// No duplicate check is made, and the item's status is overwritten with Added whatever
        /// state it had before.
        /// </summary>
        public void Add(PictureItem item)
        {

            // The args object is built only when a handler is attached; a cancelled add leaves
            // both the list and the item's status untouched.
            if (AddItem != null)
            {
                PictureItemListEventArgs args = new PictureItemListEventArgs(item);
                AddItem(this, args);

                if (args.Cancel)
                {
                    return;
                }

            }

            this.m_lsPictureItem.Add(item);

            item.Status = PictureItemStatus.Added;


            if (ItemAdded != null)
            {
                ItemAdded(this, item);
            }

        }

        /// <summary>
        /// Flags each non-deleted item Deleted instead of removing it, Added items included, so
        /// they stay until AcceptChanges. Each item can be vetoed through DeleteItem; a vetoed item
        /// keeps its status and the loop moves on.
        /// </summary>
        public void Clear(bool bIgnoreDeleted)
        {
            for (int i = this.m_lsPictureItem.Count - 1; i >= 0; i--)
            {
                PictureItem pi = this.m_lsPictureItem[i];

                if (pi.Status != PictureItemStatus.Deleted)
                {
                    // The visible position must be read before the item is flagged; the backwards
                    // walk keeps it valid because only later slots have been flagged so far. For
                    // raw [A, B(Deleted), C], C is at visible 1 when reached.
                    int iVisiblePosition = IndexToIgnoreDeleted(i);

                    if (DeleteItem != null)
                    {
                        PictureItemListEventArgs args = new PictureItemListEventArgs(pi);
                        DeleteItem(this, args);

                        if (args.Cancel)
                        {
                            continue;
                        }
                    }

                    pi.Status = PictureItemStatus.Deleted;

                    if (ItemDeleted != null)
                    {
                        if (bIgnoreDeleted)
                        {
                            ItemDeleted(this, new PictureItemDeletedEventArgs(pi, iVisiblePosition));
                        }
                        else
                        {
                            ItemDeleted(this, new PictureItemDeletedEventArgs(pi, i));
                        }

                    }
                }
            }
        }

        public void Clear()
        {
            this.Clear(true);
        }

        public bool Contains(PictureItem value)
        {
            return this.m_lsPictureItem.Contains(value);
        }

        public int Count
        {
            get
            {
                return this.m_lsPictureItem.Count;
            }
        }

        /// <summary>
        /// Raw index that counts Deleted items; IndexOfIgnoreDeleted gives the visible position.
        /// </summary>
        public int IndexOf(PictureItem value)
        {
            return this.m_lsPictureItem.IndexOf(value);
        }

        /// <summary>
        /// Counts visible items before the child. For raw [A, B(Deleted), C], C gives 1; an item
        /// not in the list gives -1, and a Deleted child throws before any search.
        /// </summary>
        public int IndexOfIgnoreDeleted(PictureItem child)
        {
            if (child.Status == PictureItemStatus.Deleted)
            {
                throw new Exception("El elemento está marcado como Deleted");
            }
            int j = 0;

            for (int i = 0; i < this.m_lsPictureItem.Count; i++)
            {
                if (this.m_lsPictureItem[i] == child)
                {
                    return j;
                }

                if (m_lsPictureItem[i].Status != PictureItemStatus.Deleted)
                {
                    j++;
                }
            }

            return -1;
        }

        public PictureItem[] SelectedItems()
        {

            List<PictureItem> selected = new List<PictureItem>();
            foreach (PictureItem item in this.m_lsPictureItem)
            {
                if (item.Selected && item.Status != PictureItemStatus.Deleted)
                {
                    selected.Add(item);
                }
            }

            return selected.ToArray();
        }

        /// <summary>
        /// Inserts at a visible index (ignoreDeleted true) or at a raw slot, then marks Normal
        /// items from the new slot onward as Changed because their positions shifted; Added and
        /// Deleted states are left as they are.
        /// </summary>
        public void Insert(int index, PictureItem item, bool ignoreDeleted)
        {
            int iRawIndex;

            if (ignoreDeleted)
            {
                // The index names an existing visible item, or one past the last visible item,
                // which appends at the end of the list.
                iRawIndex = this.IndexFromIgnoreDeleted(index);
                // For raw [A, B(Deleted), C] the last visible index is 1, so index 2 becomes raw 3
                // and appends, while index 1 maps to raw 2 and lands before C. On an empty list
                // the check gives -1 + 1 = 0. Any other unmatched index stays -1, and List.Insert
                // throws after InsertItem handlers have run.
                if (iRawIndex == -1 && index == this.IndexToIgnoreDeleted(this.m_lsPictureItem.Count - 1) + 1)
                {
                    iRawIndex = this.m_lsPictureItem.Count;
                }
            }
            else
            {
                iRawIndex = index;
            }

            if (InsertItem != null)
            {
                PictureItemListEventArgs args = new PictureItemListEventArgs(item);
                InsertItem(this, args);

                if (args.Cancel)
                {
                    return;
                }
            }

            this.m_lsPictureItem.Insert(iRawIndex, item);

            // The loop starts at the new item itself, so an item inserted while Normal is recorded
            // as Changed rather than Added.
            for (int i = iRawIndex; i < this.m_lsPictureItem.Count; i++)
            {
                if (this.m_lsPictureItem[i].Status == PictureItemStatus.Normal)
                {
                    this.m_lsPictureItem[i].Status = PictureItemStatus.Changed;
                }
            }

            if (ItemInserted != null)
            {
                ItemInserted(this, item);
            }

        }
        public void Insert(int index, PictureItem item)
        {
            this.Insert(index, item, true);
        }
        public void Remove(PictureItem item, bool ignoreDeleted)
        {
            int iPosition;
            if (ignoreDeleted)
            {
                // The position is taken before any change, so it describes where the item was
                // prior to removal.
                iPosition = this.IndexToIgnoreDeleted(this.m_lsPictureItem.IndexOf(item));
            }
            else
            {
                iPosition = this.m_lsPictureItem.IndexOf(item);
            }

            if (DeleteItem != null)
            {
                PictureItemListEventArgs args = new PictureItemListEventArgs(item);
                DeleteItem(this, args);

                if (args.Cancel)
                {
                    return;
                }
            }

            // An item still in the Added state is dropped from the raw list outright; any other
            // item is only flagged Deleted and stays until AcceptChanges.
            if (item.Status == PictureItemStatus.Added)
            {
                this.m_lsPictureItem.Remove(item);
            }
            else
            {
                item.Status = PictureItemStatus.Deleted;
            }

            if (ItemDeleted != null)
            {
                ItemDeleted(this, new PictureItemDeletedEventArgs(item, iPosition));
            }

        }

        public void Remove(PictureItem item)
        {
            this.Remove(item, true);
        }
        /// <summary>
        /// Raises no DeleteItem event, cannot be cancelled and removes the item physically whatever
        /// its status. The event reports index as passed in, in whichever space was chosen. A
        /// visible index with no match yields -1, and the list indexer then throws.
        /// </summary>
        public void RemoveAt(int index, bool ignoreDeleted)
        {
            int iRawIndex;

            if (ignoreDeleted)
            {
                iRawIndex = this.IndexFromIgnoreDeleted(index);
            }
            else
            {
                iRawIndex = index;
            }

            PictureItem pi = this.m_lsPictureItem[iRawIndex];

            this.m_lsPictureItem.RemoveAt(iRawIndex);


            if (ItemDeleted != null)
            {
                ItemDeleted(this, new PictureItemDeletedEventArgs(pi, index));
            }

        }

        public void RemoveAt(int index)
        {
            this.RemoveAt(index, true);
        }
        /// <summary>
        /// Indexes raw slots, so the getter can return Deleted items. The setter replaces the slot
        /// without raising ItemDeleted for the old item and marks the new item Changed only if it
        /// is Normal.
        /// </summary>
        public PictureItem this[int index]
        {
            get
            {
                return m_lsPictureItem[index];
            }
            set
            {
                this.m_lsPictureItem[index] = value;
                if (value.Status == PictureItemStatus.Normal)
                {
                    value.Status = PictureItemStatus.Changed;
                }

                if (this.ItemChanged != null)
                {
                    ItemChanged(this, value);
                }

            }
        }

        /// <summary>
        /// Moves the child by removing it and reinserting it at the target raw slot, marks Normal
        /// items in the affected range as Changed, and reports the old and new positions in the
        /// chosen index space.
        /// </summary>
        public void SetChildIndex(PictureItem child, int newIndex, bool ignoreDeleted)
        {
            int iOldIndex;
            int i = this.m_lsPictureItem.IndexOf(child);
            int iComparationMax;
            int iComparationMin;

            if (ignoreDeleted)
            {
                // When deleted items are skipped, newIndex maps to the raw slot of the visible
                // item now there. For raw [A, B(Deleted), C, D], moving D to visible 1 targets raw
                // 2 and gives [A, B, D, C]; the event reports old 2, new 1.
                iComparationMax = this.IndexFromIgnoreDeleted(newIndex);
                iOldIndex = this.IndexToIgnoreDeleted(i);
            }
            else
            {
                iComparationMax = newIndex;
                iOldIndex = i;
            }


            // Tested after the translation, which accepts -1 and returns -1.
            if (i == -1)
            {
                throw new Exception("El elemento no pertenece a la colección");
            }

            // A move onto the same raw slot changes nothing and raises no event.
            if (i == iComparationMax)
            {
                return;
            }
            // Removing first shifts later items down one, so inserting at the target slot leaves
            // the child exactly there whether it moves forward or back.
            this.m_lsPictureItem.RemoveAt(i);
            this.m_lsPictureItem.Insert(iComparationMax, child);

            iComparationMin = Math.Min(i, iComparationMax);
            iComparationMax = Math.Max(i, iComparationMax);

            // Every item between the old and new raw slots has moved, inclusive of both ends. For
            // a move from 1 to 3, slots 1, 2 and 3 are checked.
            for (int j = iComparationMin; j <= iComparationMax; j++)
            {
                if (this.m_lsPictureItem[j].Status == PictureItemStatus.Normal)
                {
                    this.m_lsPictureItem[j].Status = PictureItemStatus.Changed;
                }
            }

            if (ChildIndexChanged != null)
            {
                ChildIndexChanged(this, new PictureItemListSetChildIndexEventArgs(child, iOldIndex, newIndex));
            }


        }
        public void SetChildIndex(PictureItem child, int newIndex)
        {
            this.SetChildIndex(child, newIndex, true);
        }

        /// <summary>
        /// Maps a visible index to a raw slot; j is the visible index of the latest non-deleted
        /// item seen. For raw [A, B(Deleted), C], index 1 is reached at C and returns 2. An index
        /// past the last visible item returns -1.
        /// </summary>
        private int IndexFromIgnoreDeleted(int index)
        {
            int j = -1;

            for (int i = 0; i < this.m_lsPictureItem.Count; i++)
            {
                if (m_lsPictureItem[i].Status != PictureItemStatus.Deleted)
                {
                    j++;
                }

                if (j == index)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Maps a raw slot to a visible index: the number of non-deleted items up to and including
        /// that slot, minus one. For raw [A, B(Deleted), C], slot 2 gives 1 and the deleted slot 1
        /// gives 0, the visible item before it. Slots outside the list, -1 included, return -1.
        /// </summary>
        private int IndexToIgnoreDeleted(int index)
        {
            int i = 0;
            int j = -1;

            for (i = 0; i < this.m_lsPictureItem.Count; i++)
            {
                if (this.m_lsPictureItem[i].Status != PictureItemStatus.Deleted)
                {
                    j++;
                }

                if (i == index)
                {
                    return j;
                }
            }

            return -1;
        }

        #region IEnumerable Members

        /// <summary>
        /// Enumerates the raw list, Deleted items included; changing the list during a foreach
        /// makes the List enumerator throw.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this.m_lsPictureItem.GetEnumerator();
        }
        #endregion


    }

    /// <summary>
    /// SetChildIndex fills this with OldPosition converted from the raw slot and NewPosition passed
    /// through unchanged, both in the index space the caller chose.
    /// </summary>
    public class PictureItemListSetChildIndexEventArgs
    {
        int m_iOldPosition;
        int m_iNewPosition;
        PictureItem m_piItem;

        public PictureItemListSetChildIndexEventArgs(PictureItem item, int oldIndex, int newIndex)
        {
            m_piItem = item;
            m_iOldPosition = oldIndex;
            m_iNewPosition = newIndex;
        }

        public int OldPosition
        {
            get
            {
                return m_iOldPosition;
            }
            set
            {
                m_iOldPosition = value;
            }
        }

        public int NewPosition
        {
            get
            {
                return m_iNewPosition;
            }
            set
            {
                m_iNewPosition = value;
            }
        }

        public PictureItem Item
        {
            get
            {
                return m_piItem;
            }
            set
            {
                m_piItem = value;
            }
        }
    }
}
