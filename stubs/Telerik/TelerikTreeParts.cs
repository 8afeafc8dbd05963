// Stand-in members of the Telerik tree's node collections that the diagnosis tree uses: emptying,
// going through the nodes, and a node by its name. Over WinForms' TreeNodeCollection.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        public void Clear()
        {
            nodes.Clear();
        }

        /// <summary>The node of this name; null for none.</summary>
        public RadTreeNode this[string name]
        {
            get { return (RadTreeNode)nodes[name]; }
        }

        public IEnumerator<RadTreeNode> GetEnumerator()
        {
            foreach (TreeNode node in nodes)
                yield return (RadTreeNode)node;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
