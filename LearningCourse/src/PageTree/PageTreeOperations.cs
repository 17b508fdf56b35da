/*
 * Walks a page tree depth first, parent before children, to load, save or delete the HTML file of
 * every node whose Tag is a Page; nodes with other tags are only descended through.
 */
using System;
using DevComponents.AdvTree;

namespace PageTree
{
    using jalteNo.AuthoringTool.DataLayer.Pages;
    using Common.MessageManager;
    using System.IO;

    internal static class PageTreeOperations
    {
        public static void LoadHtmlContent(Node node)
        {
            if (node.Tag is Page)
            {
                Page page = node.Tag as Page;
                page.FileContent = ReadFileContent(page.HtmlFilePath);
            }
            foreach (Node child in node.Nodes)
            {
                LoadHtmlContent(child);
            }
        }

        private static string ReadFileContent(string path)
        {
            // A missing file yields null rather than an exception, so the page's FileContent
            // becomes null.
            if (File.Exists(path))
            {
                using (StreamReader reader = File.OpenText(path))
                {
                    return reader.ReadToEnd();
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
                Page page = node.Tag as Page;
                // An exception from Save is not caught and ends the whole walk.
                page.Save();
            }
            foreach (Node child in node.Nodes)
            {
                SaveAllPages(child);
            }
        }

        public static void DeleteAllPages(Node node)
        {
            if (node.Tag is Page)
            {
                Page page = node.Tag as Page;
                try
                {
                    // The content is read into the page before its file is deleted, and a failure
                    // is reported through MsgManager while the walk goes on to the children.
                    page.FileContent = ReadFileContent(page.HtmlFilePath);
                    page.DeleteFile();
                }
                catch (Exception exception)
                {
                    MsgManager.Instance.Error(exception.Message, exception.ToString());
                }
            }
            foreach (Node child in node.Nodes)
            {
                DeleteAllPages(child);
            }
        }
    }
}
