// Stand-in for the node collections of the Telerik tree (RadTreeView.Nodes, RadTreeNode.Nodes):
// they hand out RadTreeNode, so a node taken from a tree has the Telerik members (Font, Selected).
// The tree takes part in the designer's BeginInit and EndInit and takes a transparent background.
// Over WinForms' TreeNodeCollection, with the members the DTM's files use.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadTreeNodeCollection
    {
        private readonly TreeNodeCollection nodes;

        internal RadTreeNodeCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count { get { return nodes.Count; } }

        public RadTreeNode this[int index] { get { return (RadTreeNode)nodes[index]; } }

        public void Add(RadTreeNode node)
        {
            nodes.Add(node);
        }

        /// <summary>Adds a new node with the given text.</summary>
        public RadTreeNode Add(string text)
        {
            RadTreeNode node = new RadTreeNode(text);
            nodes.Add(node);
            return node;
        }
    }

    public partial class RadTreeView : ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>A transparent colour (which WinForms' tree refuses) leaves the tree's own background.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value.A == 255)
                    base.BackColor = value;
            }
        }

        public new RadTreeNodeCollection Nodes { get { return new RadTreeNodeCollection(base.Nodes); } }
    }

    public partial class RadTreeNode
    {
        public new RadTreeNodeCollection Nodes { get { return new RadTreeNodeCollection(base.Nodes); } }

        /// <summary>Whether the node is its tree's selected node; setting it selects the node.</summary>
        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set
            {
                if (TreeView != null && value)
                    TreeView.SelectedNode = this;
                else if (Selected)
                    TreeView.SelectedNode = null;
            }
        }
    }
}
