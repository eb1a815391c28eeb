using System;

using System.Collections.Generic;
using System.Windows.Forms;
using ObdeRix.Base;
using ObdeRix;

namespace TALVINOR.Controls {
    /// <summary>
    ///  This class implements a tree viewer in place of the project browser, oriented
    ///  to showing all the indicated data  and enabling selection of any element.
    /// </summary>
    public partial class UCDocumentTree : UCNavigationPanel {

        public UCDocumentTree(DisplayManager displaymanager) {
            InitializeComponent();
            InitializeNodeStructures();
            // The menu starts empty. UpdateToolBar re-adds only the items allowed for the selected
            // node, and the item fields keep them alive between rebuilds.
            this.contextMenuTree.Items.Clear();
            if (!DesignMode) {
                m_displaymanager = displaymanager;
            }
        }


        public TreeView TreeViewObject {
            get { return treeData; }
        }

        /// <summary>
        /// This property creates a copy of the model section node when used to add a new
        /// section element to a substretch.
        /// </summary>
        public JalsafenTreeNode SectionNodeModel {
            get {
                var section = (JalsafenTreeNode)m_treeNodeDefaultBase.Clone();
                section.Text = Properties.Resources.NodeTitle_Section;
                // These are the substretch section icons: 8 when valid, 15 when invalid. Each get
                // returns a fresh clone.
                section.InvalidImageIndex = 15;
                section.ValidImageIndex = 8;
                section.SetValid(true);
                return section;
            }
        }

        /// <summary>
        /// This constructor leaves the display manager null, so the methods that use it cannot run
        /// on such an instance.
        /// </summary>
        public UCDocumentTree() {
            InitializeComponent();
            InitializeNodeStructures();
            this.contextMenuTree.Items.Clear();
        }

		/// <summary>
		/// Reloads the project based on the DisplayManager project
		/// </summary>
        public void ReloadProject() {

            // With no project the title is emptied and UpdateTree leaves the tree empty.
            if (m_displaymanager.GetCurrentProject() == null) {
                Title = "";
            } else {
                Title = m_displaymanager.GetCurrentProject().ProjectName;
            }
            UpdateTree();
        }


        /// <summary>
        /// This method reset the tree state to the last one indicated and reloads all the project
        /// indications, preserving selected node.
        /// </summary>
        public void ReloadIcons() {
            
            // With a project loaded, this assumes UpdateTree has already added the root node at
            // Nodes[0].
            if (m_displaymanager.GetCurrentProject() == null) return;
            Title = m_displaymanager.GetCurrentProject().ProjectName;
            // This may nest inside a caller's BeginUpdate. Redraw resumes only at the outermost
            // EndUpdate.
            treeData.BeginUpdate();
            var jalsafenRoot = treeData.Nodes[0] as JalsafenTreeNode;
            if (jalsafenRoot != null) jalsafenRoot.RecurseUpdate(); 
            treeData.EndUpdate();

        }

        #region Procesamiento del árbol

        private TreeNode NodeFromElement( ProjectElementBase element, TreeNode model,  
                                          int imageValid, int imageInvalid) {
            var node = (JalsafenTreeNode)model.Clone();
            node.ProjectElement = element;
            node.Text = element.Name;
            node.Name = element.Name;
            return node;
        }

        /// <summary>
        /// This rebuilds the whole tree from clones of the template nodes and drops the previous
        /// nodes and selection.
        /// </summary>
        private void UpdateTree() {

            treeData.BeginUpdate();
            treeData.Nodes.Clear();
            
            
            if (m_displaymanager.GetCurrentProject() != null) {
                
                var project = (JalsafenTreeNode)m_treeNodeProjectBase.Clone();
                project.ProjectElement = m_displaymanager.GetCurrentProject();
                treeData.Nodes.Add(project);
                                

                for (int num = 0; num < m_displaymanager.GetCurrentProject().StretchCount; num++) {
                    treeData.Nodes[0].Nodes.Add(CreateStretchTreeNode(m_displaymanager.GetCurrentProject()[num]));
                }
            }

            // Nodes.Clear leaves no selection, so every button is disabled here until
            // RestoreTreeStatus selects a node again. This runs before EndUpdate, so the tree is
            // redrawn once.
            UpdateDisplayState();
            
            treeData.EndUpdate();
        }

        private JalsafenTreeNode CreateStretchTreeNode(Stretch stretch) {
            var node = (JalsafenTreeNode)m_treeNodeStretchBase.Clone();
            node.ProjectElement = stretch;
            ((JalsafenTreeNode)node.Nodes[0]).ProjectElement = stretch.Traffic;
            ((JalsafenTreeNode)node.Nodes[1]).ProjectElement = stretch.Pavement;
            // Traffic and Pavement are bound to Nodes[0] and Nodes[1] before this loop because the
            // inserts below shift the Section node away from index 1.
            for (int i = 0; i < stretch.SubstretchCount; i++) {
                // Substretch nodes go between the template's Traffic child (index 0) and Section
                // child, so Traffic stays first and Section stays last. With two substretches the
                // children are Traffic, Sub0, Sub1, Section.
                node.Nodes.Insert(1 + i, (CreateSubstretchTreeNode(stretch[i])));
            }
            return node;
        }

        private JalsafenTreeNode CreateSubstretchTreeNode(Substretch substretch) {
            var node = (JalsafenTreeNode)m_treeNodeSubstretchBase.Clone();
            node.ProjectElement = substretch;


            if (substretch.Section.Platform != PlatformType.ExistingPavement)
            {
                ((JalsafenTreeNode) node.Nodes[0]).ProjectElement = substretch.Section;
            }
            else{
                // ExistingPavement substretches show no section child, so the section node cloned from the
                // template is removed.
                node.Nodes.Clear();
            }
            return node;
        }

        #endregion

        public void ExpandAll() {
            treeData.ExpandAll();

        }

        /// <summary>
        /// This method enables or disable all the toolbar buttons according with the state
        /// of the project tree and the node it is asked to check. This check is performed when
        /// clicking a new node in the tree. The context menu of the tree is rebuilt with only
        /// the options that are possible in this state of the system.
        /// </summary>
        /// <param name="node">Tree node to propagate visibility</param>
        public void UpdateToolBar(TreeNode node) {

            // Every flag starts false, so any action not confirmed for this node is disabled. The
            // menu is rebuilt from the same checks so the toolbar and menu stay in step.
            bool addChild = false, delete = false, up = false, down = false, duplicate = false;
            this.contextMenuTree.Items.Clear();

            var jalsafenParentElementNode = node as JalsafenTreeNode;
            // Nodes without a project element get every action disabled.
            if (node != null && jalsafenParentElementNode != null && jalsafenParentElementNode.ProjectElement != null) {
                var jalsafenParentElement = jalsafenParentElementNode.ProjectElement;
                //Control the add toolbar state
                if (jalsafenParentElement.CanAdd()) {
                    addChild = true;
                    // The toolbar tooltip and the menu text are set to the same formatted string.
                    tbbAddElement.ToolTipText = toolStripMenuItemAddElement.Text = string.Format(Properties.Resources.sMenuItemAdd, jalsafenParentElement.ChildTypeName);
                    contextMenuTree.Items.Add(toolStripMenuItemAddElement);
                }

                //Control the duplicate, delete, up and down toolbar states

                if (node.Parent != null &&
                    node.Parent as JalsafenTreeNode != null &&
                    ((JalsafenTreeNode)node.Parent).ProjectElement != null) {
                    // Duplicate, delete and move are decided by the parent element, so the root
                    // project node never offers them.
                    var parentElement = ((JalsafenTreeNode)node.Parent).ProjectElement;
                    if(parentElement.CanDuplicateChild(jalsafenParentElement)){
                        duplicate = true;
                        tbbDuplicate.ToolTipText = toolStripMenuItemDuplicate.Text = string.Format(Properties.Resources.sMenuItemDuplicate, jalsafenParentElement.Name);
                        contextMenuTree.Items.Add(toolStripMenuItemDuplicate);
                    }
                    if (parentElement.CanDelete(jalsafenParentElement)) {
                        delete = true;
                        tbbDelete.ToolTipText = toolStripMenuItemDelete.Text = string.Format(Properties.Resources.sMenuItemDelete, jalsafenParentElement.Name);
                        contextMenuTree.Items.Add(toolStripMenuItemDelete);
                    }
                    if (parentElement.CanUpChild(jalsafenParentElement)) {
                        up = true;
                        tbbUp.ToolTipText = toolStripMenuItemUp.Text = string.Format(Properties.Resources.sMenuItemUp, jalsafenParentElement.Name);
                        contextMenuTree.Items.Add(toolStripMenuItemUp);
                    }
                    if (parentElement.CanDownChild(jalsafenParentElement)) {
                        down = true;
                        tbbDown.ToolTipText = toolStripMenuItemDown.Text = string.Format(Properties.Resources.sMenuItemDown, jalsafenParentElement.Name);
                        contextMenuTree.Items.Add(toolStripMenuItemDown);
                    }
                }
            }
            tbbAddElement.Enabled = addChild;
            tbbDelete.Enabled = delete;
            tbbUp.Enabled = up;
            tbbDown.Enabled = down;
            tbbDuplicate.Enabled = duplicate;
        }


        /// <summary>
        /// This method updates the tree status as indicated in the current DisplayState,
        /// assuring that the tree node selected maintain the right DisplayState.
        /// If no DisplayState is available then no element is loaded in the display.
        /// </summary>
        public void UpdateDisplayState() {

            //Asegura que se lanza siempre una propagación por el árbol, aunque sea la
            //raiz no tenga seleccion
            UpdateToolBar(treeData.SelectedNode);

            //Load last Display State or load no element if none exists.
            if (m_displaymanager.DisplayState != null) {
                m_displaymanager.DisplayState.RestoreTreeStatus(treeData);
            }
            else {
                // With no saved state, the display shows no element.
                m_displaymanager.LoadJalsafenControl(null, false);
            }
        }

        public void OnAddElement(ObdeRix.ProjectElementBase parent, ObdeRix.ProjectElementBase element) {

            treeData.BeginUpdate();
            var project = treeData.Nodes[0] as JalsafenTreeNode;
            // The parent element must already be in the tree and a root node must exist, because
            // the result is used without a null check.
            var node = project.RecurseFind(parent);

            JalsafenTreeNode newNode=null;

            // A new stretch goes last under the project. Other element types add nothing.
            if (element is Stretch) {
                newNode = CreateStretchTreeNode(element as Stretch);
                if (newNode != null) node.Nodes.Add(newNode);
            }

            if (element is Substretch) {
                newNode = CreateSubstretchTreeNode(element as Substretch);
                // Inserting at Count - 1 keeps the stretch's Section node last, matching
                // CreateStretchTreeNode. For Traffic, Sub0, Section the new node goes in at 2,
                // giving Traffic, Sub0, Sub1, Section. This assumes the parent node is a stretch
                // node.
                if (newNode != null) node.Nodes.Insert(node.Nodes.Count - 1, newNode);
            }
            treeData.EndUpdate();
        }

        public void OnRemoveElement(ObdeRix.ProjectElementBase element) {

            treeData.BeginUpdate();
            var project = treeData.Nodes[0] as JalsafenTreeNode;
            var node = project.RecurseFind(element);
            if (node != null) {
                var parent = node.Parent as JalsafenTreeNode;
                parent.Nodes.Remove(node);
                // This refreshes the icons of the whole tree from the root after the removal.
                ReloadIcons();
            }
            treeData.EndUpdate();
        }

        /// <summary>
        /// This method moves up a child in the tree one element, only affecting the node referring
        /// the child, keeping references to the collection and disp
        /// </summary>
        /// <param name="child"></param>
        internal void OnUpElement(ProjectElementBase child) {

            treeData.BeginUpdate();
            var project = treeData.Nodes[0] as JalsafenTreeNode;
            var node = project.RecurseFind(child);
            if (node != null) {
                var parent = node.Parent as JalsafenTreeNode;
                int i = parent.Nodes.IndexOf(node);
                parent.Nodes.Remove(node);
                // For A, B, C, moving C (i = 2) removes it to give A, B, then inserting at 1 gives
                // A, C, B.
                parent.Nodes.Insert(i - 1, node);
                ReloadIcons();
            }
            treeData.EndUpdate();
        }

        /// <summary>
        /// This method moves Down a child in the tree one element, only affecting the node referring
        /// the child, keeping references to the collection and disp
        /// </summary>
        /// <param name="child"></param>
        internal void OnDownChild(ProjectElementBase child) {

            treeData.BeginUpdate();
            var project = treeData.Nodes[0] as JalsafenTreeNode;
            var node = project.RecurseFind(child);
            if (node != null) {
                var parent = node.Parent as JalsafenTreeNode;
                int i = parent.Nodes.IndexOf(node);
                parent.Nodes.Remove(node);
                // After Remove, the later siblings shift down one slot, so i + 1 lands after the
                // former next sibling. For A, B, C, moving A (i = 0) gives B, A, C.
                parent.Nodes.Insert(i + 1, node);
                ReloadIcons();
            }
            treeData.EndUpdate();
        }


        internal JalsafenTreeNode GetNodeElement(ObdeRix.ProjectElementBase elementbase) {
            var project = treeData.Nodes[0] as JalsafenTreeNode;
            return project.RecurseFind(elementbase);
        }

        internal void SelectElement(ObdeRix.ProjectElementBase peChild) {
            
            // A null element leaves the current selection unchanged.
            if (peChild == null) return;
            var project = treeData.Nodes[0] as JalsafenTreeNode;
            var iNode = project.RecurseFind(peChild);
            // Changing SelectedNode raises BeforeSelect and AfterSelect, which update the toolbar
            // and load the display.
            treeData.SelectedNode = iNode;
        }

        #region Event treatment methods

        private void treeData_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            // The toolbar and menu are updated for the incoming node before AfterSelect loads its
            // display.
            UpdateToolBar(e.Node);
        }

        private void treeData_AfterSelect(object sender, TreeViewEventArgs e) {
            var element = e.Node as JalsafenTreeNode;
            if (element == null) {
                // Nodes that are not JalsafenTreeNode load an empty display.
                m_displaymanager.LoadJalsafenControl(null, true);
                return;
            }

            if (element.ProjectElement != null) {
                m_displaymanager.LoadJalsafenControl(element.ProjectElement, true);
            }
            else {
                // A node without a project element reports an error and then loads an empty
                // display.
                MessageBox.Show(Properties.Resources.ErrorMsgNodeTagEmpty);
                m_displaymanager.LoadJalsafenControl(null, true);
            }

        }

        /// <summary>
        /// This method adds an element to the project Tree. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbbAddElement_Click(object sender, EventArgs e) {
            var selectedNode = treeData.SelectedNode as JalsafenTreeNode;
            if (selectedNode != null && selectedNode.ProjectElement != null) {
                // CanAdd is checked again at click time rather than relying on the button state
                // computed at selection.
                if (selectedNode.ProjectElement.CanAdd()) {
                    m_displaymanager.AddChild(selectedNode.ProjectElement);
                }
            }
        }

        /// <summary>
        /// This method erases an element from the project tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbbDelete_Click(object sender, EventArgs e) {
            ProjectElementBase element, parent;

            if (GetElementAndParent(out element, out parent)) {
                m_displaymanager.DeleteChild(element, parent);
            }



        }

        /// <summary>
        /// This method moves the selected element one position up among its siblings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbbUp_Click(object sender, EventArgs e) {
            ProjectElementBase selectedPE, parent;

            if (GetElementAndParent(out selectedPE, out parent)) {
                m_displaymanager.UpChild(selectedPE, parent);
            }
        }

        /// <summary>
        /// This method moves the selected element one position down among its siblings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbbDown_Click(object sender, EventArgs e) {
            ProjectElementBase selectedPE, parent;

            if (GetElementAndParent(out selectedPE, out parent)) {
                m_displaymanager.DownChild(selectedPE, parent);
            }
        }

        /// <summary>
        /// This method make a copy of an child PE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbbDuplicate_Click(object sender, EventArgs e) {
            ProjectElementBase selectedPE, parent;
            if (GetElementAndParent(out selectedPE, out parent)) {
                m_displaymanager.DuplicateChild(selectedPE, parent);
            }
        }

        /// <summary>
        /// This methods returns an element and its parent when both are available for edition.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private bool GetElementAndParent(out ProjectElementBase element, out ProjectElementBase parent) {

            var selectedNode = treeData.SelectedNode as JalsafenTreeNode;
            // The root node has no parent, so it yields false.
            if (selectedNode.Parent != null) {
                var parentNode = selectedNode.Parent as JalsafenTreeNode;
                if (selectedNode.ProjectElement != null && parentNode.ProjectElement != null) {
                    element = selectedNode.ProjectElement;
                    parent = parentNode.ProjectElement;
                    return true;
                }
            }
            // Both out values are null whenever this returns false.
            element = null;
            parent = null;
            return false;
        }

        /// <summary>
        /// This method changes the SelectedNode property whenever a node is clicked
        /// </summary>
        private void treeData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            // Right-clicking does not select a node on its own in a TreeView. Selecting here
            // raises BeforeSelect, which rebuilds the context menu for the clicked node.
            treeData.SelectedNode = e.Node;
        }


        #endregion
    }
}
