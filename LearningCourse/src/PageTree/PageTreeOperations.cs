using System;
using DevComponents.AdvTree;

namespace PageTree
{
    using jalteNo.AuthoringTool.DataLayer.Pages;
    using Common.MessageManager;
    using System.IO;

    internal static class PageTreeOperations
    {
        /// <summary>
        /// Recursively fills each page's content from its HTML file; a missing file leaves the
        /// content null.
        /// </summary>
        public static void LoadHtmlContent(Node node)
        {
            if (node.Tag is Page)
            {
                Page page1 = node.Tag as Page;
                page1.FileContent = ReadFileContent(page1.HtmlFilePath);
            }
            foreach (Node node1 in node.Nodes)
            {
                LoadHtmlContent(node1);
            }
        }

        private static string ReadFileContent(string path)
        {
            if (File.Exists(path))
            {
                using (StreamReader reader1 = File.OpenText(path))
                {
                    return reader1.ReadToEnd();
                }
            }
            else
            {
                return null;
            }
        }

        public static void SaveAllPages(Node node)
        {
            if (node.Tag is Page)
            {
                Page page1 = node.Tag as Page;
                page1.Save();
            }
            foreach (Node node1 in node.Nodes)
            {
                SaveAllPages(node1);
            }
        }

        /// <summary>
        /// Each page's content is read before its file is removed, so the text stays in memory. A
        /// failure on one page is reported and the walk continues with the remaining nodes.
        /// </summary>
        public static void DeleteAllPages(Node node)
        {
            if (node.Tag is Page)
            {
                Page page1 = node.Tag as Page;
                try
                {
                    page1.FileContent = ReadFileContent(page1.HtmlFilePath);
                    page1.DeleteFile();
                }
                catch (Exception exception1)
                {
                    MsgManager.Instance.Error(exception1.Message, exception1.ToString());
                }
            }
            foreach (Node node1 in node.Nodes)
            {
                DeleteAllPages(node1);
            }
        }
    }
}
