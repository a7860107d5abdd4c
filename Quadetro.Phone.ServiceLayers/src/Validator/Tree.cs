namespace Quadetro.Phone.ServiceLayers.Validator
{
    /// <summary>
    /// Formula expression tree: the root holds an operator or an operand; an operator's operand
    /// trees are added right first, then left.
    /// </summary>
    public class Tree
    {
        public Tree(object value)
        {
            Root = new TreeNode { Value = value };
        }

        public TreeNode Root { get; }

        public void AddtoTree(object value)
        {
            if (Root.RightNode == null)
            {
                Root.RightNode = new TreeNode { Value = value };
            }
            else
            {
                Root.LeftNode = new TreeNode { Value = value };
            }
        }

        public string RootValueString()
        {
            return Root.Value?.ToString();
        }

        public override string ToString()
        {
            return RootValueString();
        }
    }
}
