/*
 * Records which nodes of a TreeView are expanded and which one is selected, as plain integers, so
 * the state can be serialized, compared and later reapplied to a tree of the same shape. Each node
 * is identified by its depth-first pre-order position, counting from 0 at the first root node.
 * SaveTreeRecursive and RestoreTreeRecursive number the nodes the same way through a shared
 * counter passed by ref. SaveTreeStatus fills the position list and the selected index.
 * RestoreTreeStatus collapses the tree, expands the recorded positions and reselects the node,
 * while equality, hashing, cloning and text output use only the stored integers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALVINOR
{
    [Serializable]
    public class DisplayStateMemento
    {
        /// <summary>
        /// Pre-order position of the selected node, or -1 when none is selected; no node gets a
        /// negative position, so -1 never matches during restore.
        /// </summary>
        private int m_iSelectedNode;
        private List<int> m_expandedNodes;

        /// <summary>
        /// Set only while RestoreTreeStatus runs and cleared at its end; it points into a live
        /// control, so it is kept out of serialization.
        /// </summary>
        [NonSerialized]
        private TreeNode m_selectedNode;

        public int SelectedNode
        {
            get { return m_iSelectedNode; }
        }

        public List<int> ExpandedNodes
        {
            get { return m_expandedNodes; }
        }

        public DisplayStateMemento()
        {
            m_iSelectedNode = -1;
            m_expandedNodes = new List<int>();
        }

        /// <summary>
        /// The foreach unboxes each ArrayList element to int, so a non-int element throws
        /// InvalidCastException; a null list gives an empty list.
        /// </summary>
        public DisplayStateMemento(int selectednode, ArrayList expandednodes)
        {
            m_iSelectedNode = selectednode;
            if (expandednodes != null)
            {
                m_expandedNodes = new List<int>(expandednodes.Count);
                foreach (int i in expandednodes)
                {
                    m_expandedNodes.Add(i);
                }
            }
            else
                m_expandedNodes = new List<int>();

        }

        private DisplayStateMemento(DisplayStateMemento source)
        {
            m_iSelectedNode = source.m_iSelectedNode;
            m_expandedNodes = new List<int>(source.m_expandedNodes.Count);
            foreach (int i in source.m_expandedNodes)
                m_expandedNodes.Add(i);
        }

        public void SaveTreeStatus(TreeView treeView)
        {
            if (treeView == null)
                return;
            m_iSelectedNode = -1;
            m_expandedNodes.Clear();
            // Example: a root with children A (which holds A1) and B is numbered root 0, A 1, A1
            // 2, B 3, because the counter goes up before each child and the new value comes back
            // out through ref.
            int startPos = 0;
            // Only the first top-level node and its descendants are numbered; later top-level
            // nodes are not visited.
            if (treeView.Nodes.Count > 0)
                SaveTreeRecursive(ref startPos, treeView.Nodes[0]);
        }

        public void RestoreTreeStatus(TreeView treeView)
        {
            if (treeView == null)
                return;
            treeView.BeginUpdate();
            // Collapsing first leaves only the recorded positions expanded; pre-order visits a
            // parent before its children, so each parent is expanded before them.
            treeView.CollapseAll();
            m_selectedNode = null;
            int startPos = 0;
            if (treeView.Nodes.Count > 0)
                RestoreTreeRecursive(ref startPos, treeView.Nodes[0]);

            if (m_selectedNode != null)
            {
                treeView.SelectedNode = m_selectedNode;
            }
            m_selectedNode = null;
            treeView.EndUpdate();
        }

        private void SaveTreeRecursive(ref int nodePos, TreeNode node)
        {
            if (node.IsExpanded)
                m_expandedNodes.Add(nodePos);

            if (node.IsSelected)
                m_iSelectedNode = nodePos;

            foreach (TreeNode childnode in node.Nodes)
            {
                nodePos++;
                SaveTreeRecursive(ref nodePos, childnode);
            }
        }

        private void RestoreTreeRecursive(ref int nodePos, TreeNode node)
        {
            if (nodePos == m_iSelectedNode)
                m_selectedNode = node;

            if (m_expandedNodes.Contains(nodePos))
                node.Expand();

            foreach (TreeNode childnode in node.Nodes)
            {
                nodePos++;
                RestoreTreeRecursive(ref nodePos, childnode);
            }
        }

        public override bool Equals(object obj)
        {
            // The exact type is required, so a derived instance never equals a base one; the
            // expanded positions must also match in the same order.
            if (obj == null || !obj.GetType().Equals(typeof(DisplayStateMemento)))
                return false;
            DisplayStateMemento compareObj = obj as DisplayStateMemento;
            if (this.SelectedNode != compareObj.SelectedNode)
                return false;
            if (this.ExpandedNodes.Count != compareObj.ExpandedNodes.Count)
                return false;
            for (int i = 0; i < compareObj.ExpandedNodes.Count; i++)
            {
                if (compareObj.ExpandedNodes[i] != this.ExpandedNodes[i])
                    return false;
            }
            return true;
        }

        public DisplayStateMemento Clone()
        {
            DisplayStateMemento newClone = new DisplayStateMemento();
            newClone.m_iSelectedNode = this.m_iSelectedNode;
            foreach (int i in m_expandedNodes)
                newClone.m_expandedNodes.Add(i);
            return newClone;
        }

        public override int GetHashCode()
        {
            // XOR ignores order. For example, selected 2 with expanded [0, 1] gives 2^0^1 = 3, and
            // equal mementos always get equal hashes.
            int combinedhash = m_iSelectedNode;
            foreach (int i in m_expandedNodes)
                combinedhash ^= i.GetHashCode();
            return combinedhash;
        }

        public override string ToString()
        {
            string str = m_iSelectedNode.ToString() + " (";
            foreach( int i in m_expandedNodes )
            {
                str += i.ToString() + ", ";
            }
            if (m_expandedNodes.Count > 0)
                str = str.Remove(str.Length - 2);
            str += ")";
            return str;
        }
    }
}
