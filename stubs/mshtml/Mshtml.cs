// Stand-in for the mshtml interop types the editor hands out: an inserted image, the document and its active element.
namespace mshtml
{
    using System;

    public interface IHTMLElement
    {
        string tagName { get; }
    }

    public interface DispHTMLDocument
    {
        IHTMLElement activeElement { get; }
    }

    /// <summary>An inserted image; width and height are passed to the owner, which writes them on the tag.</summary>
    public class HTMLImgClass
    {
        private readonly Action<string, int> setAttribute;

        public HTMLImgClass(Action<string, int> setAttribute)
        {
            this.setAttribute = setAttribute;
        }

        public int width { set { setAttribute("width", value); } }

        public int height { set { setAttribute("height", value); } }
    }
}
