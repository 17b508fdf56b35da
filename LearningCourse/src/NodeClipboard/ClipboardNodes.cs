/*
 * Holds one page node and one test node in shared static slots for copy and paste. Both start as
 * empty Node instances, so the getters return a node, not null, until a caller sets null.
 */
namespace NodeClipboard {
using DevComponents.AdvTree;
    static class ClipboardNodes
    {
        static Node _pageNode;
        static Node _testNode;

        public static Node GetPageNode()
        {
            return _pageNode;
        }

        public static void SetPageNode(Node node)
        {
            _pageNode = node;
        }

        public static Node GetTestNode()
        {
            return _testNode;
        }

        public static void SetTestNode(Node node)
        {
            _testNode = node;
        }

        static ClipboardNodes()
        {
            _pageNode = new Node();
            _testNode = new Node();
        }

    }
}
