/*
 * Tests TreeViewMSL in two ways. First, setting DefaultDir and then TreeViewType to MyComputer
 * must at once yield one root node for that directory, with folders sorted before files and
 * full-path tooltips. Second, ToggleNode must keep SelectedNodes and back colors in step, and the
 * static Contains must find nodes by matching text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinControlsLib;
using Xunit;

namespace FtpFriend.Tests
{
    public class WinControlsLibTests
    {
        [Fact]
        public void MyComputerTree_OnDefaultDir_ListsFoldersWithSeparatorBeforeFiles()
        {
            string sDir = Helpers.NewTempDir();
            File.WriteAllText(Path.Combine(sDir, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(sDir, "zdir"));
            Directory.CreateDirectory(Path.Combine(sDir, "cdir"));
            string sep = Path.DirectorySeparatorChar.ToString();

            TreeViewMSL tree = new TreeViewMSL();
            tree.DefaultDir = sDir;
            tree.TreeViewType = TreeViewMSL.TreeViewTypeEnum.MyComputer;

            TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
            Assert.Equal(sDir + sep, root.ToolTipText);
            // zdir was created before cdir, so this order shows folders sorted by name and listed
            // ahead of files.
            Assert.Equal(new[] { "cdir", "zdir", "a.txt" }, root.Nodes.Cast<TreeNode>().Select(o => o.Text));
            // Folder tooltips end with a separator and file tooltips do not.
            Assert.Equal(new[] { sDir + sep + "cdir" + sep, sDir + sep + "zdir" + sep, sDir + sep + "a.txt" },
                root.Nodes.Cast<TreeNode>().Select(o => o.ToolTipText));
            Assert.All(root.Nodes.Cast<TreeNode>(), o => Assert.Null(o.Tag));
        }

        [Fact]
        public void ToggleNode_SelectsAndUnselects()
        {
            TreeViewMSL tree = new TreeViewMSL();
            TreeNode first = tree.Nodes.Add("first");
            TreeNode second = tree.Nodes.Add("second");

            tree.ToggleNode(first, true);
            tree.ToggleNode(second, true);
            tree.ToggleNode(first, false);

            // After first on, second on and first off, only second stays selected.
            Assert.Equal(new List<TreeNode> { second }, tree.SelectedNodes);
            Assert.Equal(SystemColors.Highlight, second.BackColor);
            Assert.Equal(Color.Empty, first.BackColor);
            // A new node that is not in the tree still matches, so Contains does not compare by
            // reference.
            Assert.True(TreeViewMSL.Contains(tree.Nodes, new TreeNode("second")));
            Assert.False(TreeViewMSL.Contains(tree.Nodes, new TreeNode("third")));
        }
    }
}
