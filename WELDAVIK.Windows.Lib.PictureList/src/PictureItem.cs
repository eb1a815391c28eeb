/*
 * Defines a picture entry holding a file path, free-text notes, an opaque identifier, a selection
 * flag and an edit status, plus the small enums and event-argument type used alongside it. Nothing
 * here changes the edit status on its own; PictureItemList sets it to Added, Changed or Deleted as
 * items are added, moved, replaced or removed, and resets it when changes are accepted.
 */
using System.Drawing;
using System.IO;

namespace WELDAVIK.Windows.Lib.PictureList
{
    /// <summary>
    /// Normal is the first member, so a newly constructed item reports Normal until a list assigns
    /// another state.
    /// </summary>
    public enum PictureItemStatus
    {
        Normal, Added, Deleted, Changed
    }

    public class PictureItem
    {
        string m_sPicturePath;
        PictureItemStatus m_status;
        bool m_bSelected;
        string m_sNotes;
        object m_oID;

        public PictureItem()
        {

        }
        public PictureItem(Image pictureImage)
        {

        }
        public PictureItem(Image pictureImage, string notes)
        {
            this.m_sNotes = notes;
        }
        public PictureItem(Image pictureImage, object id)
        {
            m_oID = id;
        }
        public PictureItem(Image pictureImage, object id, string notes)
        {
            this.m_oID = id;
            this.m_sNotes = notes;
        }
        public PictureItem(string picturePath)
        {
            this.m_sPicturePath = picturePath;
        }
        public PictureItem(string picturePath, string notes)
        {
            this.m_sPicturePath = picturePath;
            this.m_sNotes = notes;
        }
        public PictureItem(string picturePath, object id)
        {
            this.m_sPicturePath = picturePath;
            this.m_oID = id;
        }
        public PictureItem(string picturePath, object id, string notes)
        {
            this.m_sPicturePath = picturePath;
            this.m_sNotes = notes;
            this.m_oID = id;
        }

        /// <summary>
        /// Copies only the path, notes and ID; the copy starts in the default Normal status and
        /// unselected, whatever the source's status and selection were.
        /// </summary>
        public PictureItem(PictureItem pi)
        {
            m_sPicturePath = pi.m_sPicturePath;
            m_sNotes = pi.m_sNotes;
            m_oID = pi.m_oID;
        }

        public object ID
        {
            get
            {
                return m_oID;
            }
            set
            {
                m_oID = value;
            }
        }

        public string Notes
        {
            get
            {
                return m_sNotes;
            }
            set
            {
                m_sNotes = value;
            }
        }
        public PictureItemStatus Status
        {
            get
            {
                return m_status;
            }
            set
            {
                m_status = value;
            }
        }

        /// <summary>
        /// Both this and PictureImage are virtual; the base type reports File, returns no image and
        /// discards any image assigned to it.
        /// </summary>
        public virtual PictureItemType StoreType //virtual
        {
            get
            {
                return PictureItemType.File;
            }
        }

        public string PicturePath
        {
            get
            {
                return m_sPicturePath;
            }
            set
            {
                m_sPicturePath = value;
            }
        }

        public virtual Image PictureImage //virtual
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// PictureItemList.SelectedItems returns items with this flag set, leaving out those marked
        /// Deleted.
        /// </summary>
        public bool Selected
        {
            get
            {
                return m_bSelected;
            }
            set
            {
                m_bSelected = value;
            }
        }

    }

    public class PictureListAddEventArgs
    {
        #region Fields

        private bool m_bHandled;

        #endregion


        #region Properties

        public bool Handled
        {
            get
            {
                return m_bHandled;
            }
            set
            {
                m_bHandled = value;

            }
        }


        #endregion


    }

    /// <summary>
    /// Value reported by StoreType; the base PictureItem reports File.
    /// </summary>
    public enum PictureItemType
    {
        File, Image
    }


}
