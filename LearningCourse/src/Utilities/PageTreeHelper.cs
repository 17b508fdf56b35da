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
            // Three passes strip the content folder prefix in each form it may take: a plain file
            // path with the platform separator, then the folder as a file URI built with escaping
            // and without it, each followed by a forward slash. A path outside the folder comes
            // back unchanged.
            path = path.Replace(Globals.ContentFolderPath + Path.DirectorySeparatorChar, string.Empty);
            Uri uri2 = new Uri(Globals.ContentFolderPath, false);
            path = path.Replace(uri2.AbsoluteUri + Path.AltDirectorySeparatorChar, string.Empty);
            Uri uri1 = new Uri(Globals.ContentFolderPath, true);
            path = path.Replace(uri1.AbsoluteUri + Path.AltDirectorySeparatorChar, string.Empty);
            return path;
        }

        /// <summary>
        /// The page object rides in the node Tag; the save and load helpers rely on the Tag being a
        /// Page to tell page nodes from other nodes.
        /// </summary>
        internal static Node CreatePageNode(Page page)
        {
            Node node1 = new Node();
            node1.Editable = false;
            node1.Tag = page;
            node1.Image = page.ContributeImage;
            Cell cell1 = new Cell();
            cell1.Images.Image = page.NavigationImage;
            cell1.Text = page.Title;
            node1.Cells.Add(cell1);
            return node1;
        }

        /// <summary>
        /// Builds the tree depth first from Page elements, recursing into each element's
        /// "Pages/Page" children. A missing attribute becomes an empty string or zero, so partial
        /// XML still loads.
        /// </summary>
        internal static void LoadPageNodes(XmlNodeList xmlNodes, Node parent)
        {
            if (xmlNodes != null)
            {
                IEnumerator enumerator1 = xmlNodes.GetEnumerator();
                try
                {
                    while (enumerator1.MoveNext())
                    {
                        XmlNode node2 = (XmlNode) enumerator1.Current;
                        Page page1 = new Page();
                        page1.Title = (node2.Attributes["title"] != null) ? node2.Attributes["title"].InnerText : string.Empty;
                        page1.HtmlFileName = (node2.Attributes["htmlfile"] != null) ? node2.Attributes["htmlfile"].InnerText : string.Empty;
                        page1.Type = (node2.Attributes["type"] != null) ? node2.Attributes["type"].InnerText : string.Empty;
                        page1.Id = (node2.Attributes["id"] != null) ? node2.Attributes["id"].InnerText : string.Empty;
                        page1.ContributeText = (node2.Attributes["contributetext"] != null) ? node2.Attributes["contributetext"].InnerText : string.Empty;
                        // Convert.ToInt32 throws on non-numeric text, which aborts the whole load
                        // for a malformed score or percent.
                        page1.ContributeScore = (node2.Attributes["contributescore"] != null) ? Convert.ToInt32(node2.Attributes["contributescore"].InnerText) : 0;
                        page1.ContributePercent = (node2.Attributes["contributepercent"] != null) ? Convert.ToInt32(node2.Attributes["contributepercent"].InnerText) : 0;
                        page1.NavigationText = (node2.Attributes["navigationtext"] != null) ? node2.Attributes["navigationtext"].InnerText : string.Empty;
                        page1.Template = (node2.Attributes["template"] != null) ? node2.Attributes["template"].InnerText : string.Empty;
                        Node node1 = CreatePageNode(page1);
                        parent.Nodes.Add(node1);
                        // A null list from SelectNodes is tolerated by the null check at the top
                        // of this method.
                        LoadPageNodes(node2.SelectNodes("Pages/Page"), node1);
                    }
                }
                finally
                {
                    IDisposable disposable1 = enumerator1 as IDisposable;
                    if (disposable1 != null)
                    {
                        disposable1.Dispose();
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
            XmlDocument document1 = new XmlDocument();
            XmlDeclaration declaration1 = document1.CreateXmlDeclaration("1.0", "utf-8", null);
            document1.AppendChild(declaration1);
            XmlElement element1 = document1.CreateElement("xml");
            document1.AppendChild(element1);
            SavePageNodes(root, element1, document1);
            document1.Save(Globals.PagesXmlPath);
        }

        /// <summary>
        /// Nodes whose Tag is not a Page produce no element, and their children are attached to the
        /// nearest page ancestor's element instead, which flattens that level on save.
        /// </summary>
        private static void SavePageNodes(Node parent, XmlElement parentElement, XmlDocument document)
        {
            IEnumerator enumerator1 = parent.Nodes.GetEnumerator();
            try
            {
                while (enumerator1.MoveNext())
                {
                    Node node1 = (Node) enumerator1.Current;
                    XmlElement element2 = null;
                    if (node1.Tag is Page)
                    {
                        Page page1 = node1.Tag as Page;
                        element2 = document.CreateElement("Page");
                        element2.SetAttribute("title", page1.Title);
                        element2.SetAttribute("htmlfile", page1.HtmlFileName);
                        element2.SetAttribute("type", page1.Type);
                        element2.SetAttribute("id", page1.Id);
                        element2.SetAttribute("contributetext", page1.ContributeText);
                        element2.SetAttribute("contributescore", page1.ContributeScore.ToString());
                        element2.SetAttribute("contributepercent", page1.ContributePercent.ToString());
                        element2.SetAttribute("navigationtext", page1.NavigationText);
                        element2.SetAttribute("template", page1.Template);
                        parentElement.AppendChild(element2);
                        if (node1.Nodes.Count > 0)
                            element2 = (XmlElement) element2.AppendChild(document.CreateElement("Pages"));
                    }
                    SavePageNodes(node1, element2 ?? parentElement, document);
                }
            }
            finally
            {
                IDisposable disposable1 = enumerator1 as IDisposable;
                if (disposable1 != null)
                {
                    disposable1.Dispose();
                }
            }
        }

        internal static void CopyCourseDirectory(string sourcePath, string targetPath)
        {
            CourseUtil.CopyDirectory(new DirectoryInfo(sourcePath), new DirectoryInfo(targetPath));
        }
    }
}
