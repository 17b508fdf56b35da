namespace NodeClipboard {
using DevComponents.AdvTree;
    static class ClipboardNodes
    {
        static Node _sourceNode;
        static Node _targetNode;

        public static Node GetSourceNode()
        {
            return _sourceNode;
        }

        public static void SetSourceNode(Node node)
        {
            _sourceNode = node;
        }

        public static Node GetTargetNode()
        {
            return _targetNode;
        }

        public static void SetTargetNode(Node node)
        {
            _targetNode = node;
        }

        static ClipboardNodes()
        {
            _sourceNode = new Node();
            _targetNode = new Node();
        }

    }
}
