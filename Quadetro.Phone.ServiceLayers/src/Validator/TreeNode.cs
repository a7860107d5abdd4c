/*
 * Binary tree node holding an untyped value and left and right children.
 */
namespace Quadetro.Phone.ServiceLayers.Validator
{
    public class TreeNode
    {
        public object Value;
        public TreeNode LeftNode;
        public TreeNode RightNode;
    }
}
