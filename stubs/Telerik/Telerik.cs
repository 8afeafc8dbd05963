// Stand-in for the tree control of the Telerik WinForms suite (RadTreeView, RadTreeNode), over
// WinForms' TreeView and TreeNode, with the members the DTM's files use.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadTreeView : TreeView
    {
        public bool AllowDefaultContextMenu { get; set; }
        public bool EnableKeyMap { get; set; }
        public string ThemeName { get; set; }
    }

    public partial class RadTreeNode : TreeNode
    {
        private bool visible = true;

        public RadTreeNode()
        {
        }

        public RadTreeNode(string text) : base(text)
        {
        }

        /// <summary>The ancestor at the given depth (0 for a root node), or null.</summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            TreeNode node = Parent;
            while (node != null && node.Level > depth)
                node = node.Parent;
            return node != null && node.Level == depth ? node as RadTreeNode : null;
        }

        public Font Font
        {
            get { return NodeFont; }
            set { NodeFont = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool ShowCheckBox { get; set; }
    }
}
