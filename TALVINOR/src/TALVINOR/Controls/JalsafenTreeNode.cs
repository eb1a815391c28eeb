/*
 * Tree node that mirrors a project element. Assigning ProjectElement refreshes the node's name,
 * text, tooltip and valid or invalid image from that element. RecurseUpdate refreshes a whole
 * subtree, and RecurseFind walks it to find the node holding a given element.
 */
using System.Windows.Forms;
using System.Drawing;

using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls
{
	public class JalsafenTreeNode : TreeNode
	{
		public JalsafenTreeNode()
		{
		}

		private int m_iValidImageIndex;
		public int ValidImageIndex
		{
			get { return m_iValidImageIndex; }
			set { m_iValidImageIndex = value; }
		}

		private int m_iInvalidImageIndex;
		public int InvalidImageIndex
		{
			get { return m_iInvalidImageIndex; }
			set { m_iInvalidImageIndex = value; }
		}

		private ObdeRix.ProjectElementBase m_projectElement;
		public ObdeRix.ProjectElementBase ProjectElement
		{
			get { return m_projectElement; }
			set
			{
				m_projectElement = value;

				// The display is synced as soon as the element is set, so a null element shows the
				// invalid image.
				Update();
			}
		}

		#region override members
		public override object Clone()
		{
			// The element reference is not copied, so the clone starts with ProjectElement null.
			JalsafenTreeNode clone = new JalsafenTreeNode();

			clone.BackColor = BackColor;
			clone.Checked = Checked;
			clone.ContextMenu = ContextMenu;
			clone.ContextMenuStrip = ContextMenuStrip;
			clone.ForeColor = ForeColor;
			clone.ImageIndex = ImageIndex;
			clone.ImageKey = ImageKey;
			clone.InvalidImageIndex = m_iInvalidImageIndex;
			clone.Name = Name;
			// The font is cloned so the copy does not share the disposable Font instance.
			clone.NodeFont = NodeFont != null ? NodeFont.Clone() as Font : null;
			foreach (TreeNode n in Nodes)
			{
				// Each child clones itself, so children keep their own node type and subtrees.
				clone.Nodes.Add(n.Clone() as TreeNode);
			}
			clone.Tag = Tag;
			clone.Text = Text;
			clone.ToolTipText = ToolTipText;
			clone.ValidImageIndex = m_iValidImageIndex;

			return clone;
		}
		#endregion

		#region public members
		public void SetValid(bool valid)
		{
			if (valid)
			{
				// Setting the selected image too keeps the icon the same when the node is
				// selected.
				ImageIndex = SelectedImageIndex = m_iValidImageIndex;
			}
			else
			{
				ImageIndex = SelectedImageIndex = m_iInvalidImageIndex;
			}
		}

		public void Update()
		{
			if (m_projectElement != null)
			{
				SetValid(m_projectElement.IsValid);
				Name = Text = m_projectElement.Name;
				ToolTipText = m_projectElement.Description;
			}
			else
			{			
				// Without an element only the image changes, and the name, text and tooltip keep
				// their earlier values.
				SetValid(false);
			}
		}

		public void RecurseUpdate()
		{
			Update();
			foreach (TreeNode node in Nodes)
			{
				// Plain TreeNode children are skipped along with their whole subtrees.
				if (node is JalsafenTreeNode)
				{
					(node as JalsafenTreeNode).RecurseUpdate();
				}
			}
		}

		public JalsafenTreeNode RecurseFind(ObdeRix.ProjectElementBase element)
		{
			// Casting to object forces a reference comparison, so any overloaded == on the element
			// type is ignored.
			if ((object)m_projectElement == (object)element)
			{
				return this;
			}

			// Depth-first search in child order, so the first match found is returned.
			foreach (TreeNode child in Nodes)
			{
				if (child is JalsafenTreeNode)
				{
					JalsafenTreeNode result = (child as JalsafenTreeNode).RecurseFind(element);
					if (result != null)
					{
						return result;
					}
				}
			}

			return null;
		}
		#endregion
	}
}
