/*
 * Extends TreeView with a selection of many nodes, kept in SelectedNodes and highlighted by back
 * color, with copy-only dragging to another tree. In MyComputer mode it also shows local folders
 * and files, loaded on demand. Each folder node holds its full path, ending in a separator, in
 * ToolTipText, plus a blank placeholder child so it shows an expand glyph; expanding or clicking
 * the folder replaces the placeholder with the real listing. Clicks and drags go through
 * ToggleNode, which keeps list membership and highlight in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WinControlsLib
{
    /// <summary>
    /// TreeView that selects several nodes (Ctrl+click), drags them to another tree,
    /// and, as MyComputer, shows the local folders and files.
    /// </summary>
    public class TreeViewMSL : TreeView
    {
        public enum TreeViewTypeEnum { Host, MyComputer }

        private TreeViewTypeEnum treeViewType = TreeViewTypeEnum.Host;

        public List<TreeNode> SelectedNodes { get; set; }

        public string DefaultDir { get; set; }

        public TreeViewTypeEnum TreeViewType
        {
            get
            {
                return treeViewType;
            }
            set
            {
                treeViewType = value;
                // Setting MyComputer reloads the roots at once, so DefaultDir must be set before
                // it; switching to Host leaves the nodes as they are.
                if (treeViewType == TreeViewTypeEnum.MyComputer)
                {
                    loadRoots();
                }
            }
        }

        public static bool Contains(TreeNodeCollection nodes, TreeNode node)
        {
            // Matches by Text only, so a different node with the same label counts as contained.
            return nodes.Cast<TreeNode>().Any(o => o.Text == node.Text);
        }

        public void ToggleNode(TreeNode node, bool bSelect)
        {
            // SelectedNodes starts null and is created on first use.
            if (SelectedNodes == null) { SelectedNodes = new List<TreeNode>(); }

            if (bSelect)
            {
                if (!SelectedNodes.Contains(node)) { SelectedNodes.Add(node); }
                node.BackColor = SystemColors.Highlight;
            }
            else
            {
                SelectedNodes.Remove(node);
                node.BackColor = Color.Empty;
            }

            if (node.TreeView != null) { node.TreeView.Invalidate(); }
        }

        private void clearSelection()
        {
            if (SelectedNodes == null) { return; }
            // Loops over a copy because ToggleNode removes from SelectedNodes, and changing the
            // list while iterating it throws InvalidOperationException.
            foreach (TreeNode node in SelectedNodes.ToList())
            {
                ToggleNode(node, false);
            }
        }

        #region - My Computer -

        private void loadRoots()
        {
            BeginUpdate();
            Nodes.Clear();
            // With no DefaultDir every logical drive becomes a root; otherwise only DefaultDir
            // does, and /home/u gets a separator appended so isLocalFolder accepts it.
            string[] arrRoots = string.IsNullOrEmpty(DefaultDir) ? Environment.GetLogicalDrives() : new string[] { DefaultDir };
            foreach (string sRoot in arrRoots)
            {
                string sPath = sRoot.EndsWith(Path.DirectorySeparatorChar.ToString()) ? sRoot : sRoot + Path.DirectorySeparatorChar;
                TreeNode node = new TreeNode(sPath, 3, 3);
                node.ToolTipText = sPath;
                node.Nodes.Add(string.Empty);
                Nodes.Add(node);
            }
            EndUpdate();
            // Expanding raises OnBeforeExpand, which loads the first root's listing.
            if (Nodes.Count > 0) { Nodes[0].Expand(); }
        }

        private bool isLocalFolder(TreeNode node)
        {
            // Folders are told from files by the trailing separator in ToolTipText, and nodes with
            // a Tag are left out.
            return treeViewType == TreeViewTypeEnum.MyComputer && node.Tag == null
                && node.ToolTipText.EndsWith(Path.DirectorySeparatorChar.ToString());
        }

        private void loadFolder(TreeNode parentNode)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(parentNode.ToolTipText);
                // Both listings are read before BeginUpdate and before the children are cleared,
                // so an unreadable folder throws here and keeps its old children, the placeholder
                // included.
                DirectoryInfo[] arrDirs = dir.GetDirectories().OrderBy(o => o.Name).ToArray();
                FileInfo[] arrFiles = dir.GetFiles().OrderBy(o => o.Name).ToArray();

                BeginUpdate();
                parentNode.Nodes.Clear();
                // Folders come first, then files, each sorted by name.
                foreach (DirectoryInfo subDir in arrDirs)
                {
                    TreeNode node = new TreeNode(subDir.Name, 1, 1);
                    node.ToolTipText = subDir.FullName + Path.DirectorySeparatorChar;
                    node.Nodes.Add(string.Empty);
                    parentNode.Nodes.Add(node);
                }
                foreach (FileInfo file in arrFiles)
                {
                    TreeNode node = new TreeNode(file.Name, 0, 0);
                    node.ToolTipText = file.FullName;
                    parentNode.Nodes.Add(node);
                }
                EndUpdate();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            // Runs on every expand, so the folder is read again each time.
            if (isLocalFolder(e.Node)) { loadFolder(e.Node); }
            base.OnBeforeExpand(e);
        }

        #endregion

        #region - Selection and drag and drop -

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Ctrl+click flips this node's state and keeps the rest of the selection.
                    ToggleNode(e.Node, SelectedNodes == null || !SelectedNodes.Contains(e.Node));
                }
                else
                {
                    clearSelection();
                    ToggleNode(e.Node, true);
                    // A plain click on a collapsed folder loads its children without expanding it.
                    if (isLocalFolder(e.Node) && !e.Node.IsExpanded) { loadFolder(e.Node); }
                }
            }
            base.OnNodeMouseClick(e);
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Item;
            // Dragging an unselected node replaces the selection with it, while dragging a
            // selected node keeps the whole selection; the data object carries only the dragged
            // node.
            if (SelectedNodes == null || !SelectedNodes.Contains(node))
            {
                clearSelection();
                ToggleNode(node, true);
            }
            base.OnItemDrag(e);
            DoDragDrop(node, DragDropEffects.Copy);
        }

        private void setDropEffect(DragEventArgs e)
        {
            TreeNode node = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            // Accepts only a TreeNode from another tree, so a drop on the source tree shows no
            // effect.
            e.Effect = (node != null && node.TreeView != this) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            setDropEffect(e);
            base.OnDragEnter(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            setDropEffect(e);
            base.OnDragOver(e);
        }

        #endregion
    }
}
