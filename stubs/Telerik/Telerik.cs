// Stand-in for the tree control of the Telerik WinForms suite (RadTreeView, RadTreeNode), over
// WinForms' TreeView and TreeNode, with the members the DTM's files use.
using System;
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
        private TreeNode hiddenParent;
        private int hiddenIndex;

        public RadTreeNode()
        {
        }

        public RadTreeNode(string text) : base(text)
        {
        }

        /// <summary>The ancestor at the given depth (0 for a root node), or null.</summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            RadTreeNode node = Parent as RadTreeNode;
            while (node != null && node.Level > depth)
                node = node.Parent as RadTreeNode;
            return node != null && node.Level == depth ? node : null;
        }

        /// <summary>The parent node, also while this node is hidden.</summary>
        public new TreeNode Parent
        {
            get { return hiddenParent ?? base.Parent; }
        }

        /// <summary>The depth in the tree, also while this node is hidden.</summary>
        public new int Level
        {
            get { return hiddenParent is RadTreeNode ? ((RadTreeNode)hiddenParent).Level + 1 : hiddenParent != null ? hiddenParent.Level + 1 : base.Level; }
        }

        public Font Font
        {
            get { return NodeFont; }
            set { NodeFont = value; }
        }

        /// <summary>
        /// A hidden node leaves its parent's nodes but keeps its parent and level; shown again,
        /// it goes back to its index there.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (value == visible)
                    return;
                visible = value;
                if (!value && base.Parent != null)
                {
                    hiddenParent = base.Parent;
                    hiddenIndex = Index;
                    Remove();
                }
                else if (value && hiddenParent != null)
                {
                    TreeNode parent = hiddenParent;
                    hiddenParent = null;
                    parent.Nodes.Insert(Math.Min(hiddenIndex, parent.Nodes.Count), this);
                }
            }
        }

        public bool ShowCheckBox { get; set; }
    }
}
