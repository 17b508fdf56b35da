/*
 * Converts between the XML page list and the AdvTree node tree: LoadPageNodes builds one node per
 * Page element and recurses into nested Pages/Page elements, SavePageNodes writes the same nesting
 * back, and CreatePageNode is the shared way a Page becomes a node. Paths are made relative to
 * Globals.ContentFolderPath, and whole course folders can be copied.
 */
namespace Utilities
{
    using jalteNo.AuthoringTool.DataLayer;
    using jalteNo.AuthoringTool.DataLayer.Pages;
    using DevComponents.AdvTree;
    using System;
    using System.Collections;
    using System.IO;
    using System.Xml;

    internal class PageTreeHelper
    {
        internal static string MakeRelativePath(string path)
        {
            path = path.Replace(Globals.ContentFolderPath + Path.DirectorySeparatorChar, string.Empty);
            Uri escapedFolderUri = new Uri(Globals.ContentFolderPath, false);
            path = path.Replace(escapedFolderUri.AbsoluteUri + Path.AltDirectorySeparatorChar, string.Empty);
            Uri unescapedFolderUri = new Uri(Globals.ContentFolderPath, true);
            path = path.Replace(unescapedFolderUri.AbsoluteUri + Path.AltDirectorySeparatorChar, string.Empty);
            return path;
        }

        internal static Node CreatePageNode(Page page)
        {
            // The node cannot be edited in place; its image comes from ContributeImage, while its
            // single cell shows the title with NavigationImage.
            Node node = new Node();
            node.Editable = false;
            node.Tag = page;
            node.Image = page.ContributeImage;
            Cell cell = new Cell();
            cell.Images.Image = page.NavigationImage;
            cell.Text = page.Title;
            node.Cells.Add(cell);
            return node;
        }

        internal static void LoadPageNodes(XmlNodeList xmlNodes, Node parent)
        {
            // A null list adds nothing, which also ends the recursion at pages without children.
            if (xmlNodes != null)
            {
                IEnumerator enumerator = xmlNodes.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        XmlNode pageXml = (XmlNode) enumerator.Current;
                        Page page = new Page();
                        // A missing attribute becomes an empty string, or 0 for the two numeric
                        // ones; a score or percent that is present but not numeric makes
                        // Convert.ToInt32 throw.
                        page.Title = (pageXml.Attributes["title"] != null) ? pageXml.Attributes["title"].InnerText : string.Empty;
                        page.HtmlFileName = (pageXml.Attributes["htmlfile"] != null) ? pageXml.Attributes["htmlfile"].InnerText : string.Empty;
                        page.Type = (pageXml.Attributes["type"] != null) ? pageXml.Attributes["type"].InnerText : string.Empty;
                        page.Id = (pageXml.Attributes["id"] != null) ? pageXml.Attributes["id"].InnerText : string.Empty;
                        page.ContributeText = (pageXml.Attributes["contributetext"] != null) ? pageXml.Attributes["contributetext"].InnerText : string.Empty;
                        page.ContributeScore = (pageXml.Attributes["contributescore"] != null) ? Convert.ToInt32(pageXml.Attributes["contributescore"].InnerText) : 0;
                        page.ContributePercent = (pageXml.Attributes["contributepercent"] != null) ? Convert.ToInt32(pageXml.Attributes["contributepercent"].InnerText) : 0;
                        page.NavigationText = (pageXml.Attributes["navigationtext"] != null) ? pageXml.Attributes["navigationtext"].InnerText : string.Empty;
                        page.Template = (pageXml.Attributes["template"] != null) ? pageXml.Attributes["template"].InnerText : string.Empty;
                        Node pageNode = CreatePageNode(page);
                        parent.Nodes.Add(pageNode);
                        // Children are read from the Pages/Page path under this element and
                        // attached to the new node, so the XML nesting becomes the tree nesting.
                        LoadPageNodes(pageXml.SelectNodes("Pages/Page"), pageNode);
                    }
                }
                finally
                {
                    // Mirrors foreach: the enumerator is disposed if it supports IDisposable, even
                    // when a page fails to load.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the tree over the pages file with a utf-8 declaration and an xml root, the same
        /// layout LoadPageNodes reads back as nested Page and Pages elements.
        /// </summary>
        internal static void SavePageTree(Node root)
        {
            XmlDocument document = new XmlDocument();
            XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "utf-8", null);
            document.AppendChild(declaration);
            XmlElement rootElement = document.CreateElement("xml");
            document.AppendChild(rootElement);
            // The root node itself gets no element; only its descendants are written under the xml
            // root.
            SavePageNodes(root, rootElement, document);
            document.Save(Globals.PagesXmlPath);
        }

        private static void SavePageNodes(Node parent, XmlElement parentElement, XmlDocument document)
        {
            IEnumerator enumerator = parent.Nodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Node node = (Node) enumerator.Current;
                    XmlElement pageElement = null;
                    if (node.Tag is Page)
                    {
                        Page page = node.Tag as Page;
                        pageElement = document.CreateElement("Page");
                        pageElement.SetAttribute("title", page.Title);
                        pageElement.SetAttribute("htmlfile", page.HtmlFileName);
                        pageElement.SetAttribute("type", page.Type);
                        pageElement.SetAttribute("id", page.Id);
                        pageElement.SetAttribute("contributetext", page.ContributeText);
                        pageElement.SetAttribute("contributescore", page.ContributeScore.ToString());
                        pageElement.SetAttribute("contributepercent", page.ContributePercent.ToString());
                        pageElement.SetAttribute("navigationtext", page.NavigationText);
                        pageElement.SetAttribute("template", page.Template);
                        parentElement.AppendChild(pageElement);
                        // A Pages container is added only for pages with children, and pageElement
                        // then points at it so the children nest inside; leaf pages get no empty
                        // Pages element.
                        if (node.Nodes.Count > 0)
                            pageElement = (XmlElement) pageElement.AppendChild(document.CreateElement("Pages"));
                    }
                    // A node whose Tag is not a Page writes no element, and its children go into
                    // the current parent element, so such nodes are flattened away in the file.
                    SavePageNodes(node, pageElement ?? parentElement, document);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        internal static void CopyCourseDirectory(string sourcePath, string targetPath)
        {
            CourseUtil.CopyDirectory(new DirectoryInfo(sourcePath), new DirectoryInfo(targetPath));
        }
    }
}
