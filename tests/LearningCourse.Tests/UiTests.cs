using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataLayer;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Forms;
using LearningCourse.BaseControls;
using LearningCourse.Controls;
using Pintexx.Components.Desktop.pinEdit;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>The page editor, the media dialog, the matching editor, HTML text boxes and the focus lookup.</summary>
    public class UiTests
    {
        /// <summary>An edit in the page's editor is written to the page's HTML file when the editor reports it.</summary>
        [Fact]
        public void PageContentEditReachesThePageFile()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                Page page = ShowNewPage(form);
                pinEditWinFormControl editor = Editor(form);
                editor.Text = "<p>edited</p>";
                Raise(editor, "Status", "changed");
                Assert.Equal("<p>edited</p>", File.ReadAllText(page.HtmlFilePath));
                Assert.True(TestCourse.Field<Command>(form, "cmdSave").Enabled);
            }
        }

        /// <summary>After Save, showing pages and their editor again leaves Save off; an edit turns it on.</summary>
        [Fact]
        public void ShowingPagesLeavesSaveOffAndAnEditTurnsItOn()
        {
            using (MainForm form = TestCourse.Show(TestCourse.Open(TestCourse.Create())))
            {
                ShowNewPage(form);
                ShowNewPage(form);
                Command save = TestCourse.Field<Command>(form, "cmdSave");
                TestCourse.Call(form, "cmdSave_Executed", null, EventArgs.Empty);
                Assert.False(save.Enabled);
                foreach (int i in new[] { 1, 0 })
                {
                    TestCourse.Field<AdvTree>(form, "tvCourse").SelectedNode = TestCourse.Field<Node>(form, "nodeCourse").Nodes[i];
                    TestCourse.Field<DevComponents.DotNetBar.TabControl>(form, "tbcContainer").SelectedTab = TestCourse.Field<TabItem>(form, "tbiQuiz");
                    Application.DoEvents();
                    Raise(Editor(form), "Status", "setFocus");
                }
                Assert.False(save.Enabled);
                Editor(form).Text = "<p>edited</p>";
                Raise(Editor(form), "Status", "changed");
                Assert.True(save.Enabled);
            }
        }

        /// <summary>The editor's Image button lists the media folder's images; Insert puts the chosen one in the page.</summary>
        [Fact]
        public void InsertMediaListsTheFolderFilesOfThatKindAndInsertsOne()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                ShowNewPage(form);
                Directory.CreateDirectory(Globals.MediaFolderPath);
                using (Bitmap image = new Bitmap(30, 20))
                    image.Save(Path.Combine(Globals.MediaFolderPath, "a.png"), ImageFormat.Png);
                File.WriteAllText(Path.Combine(Globals.MediaFolderPath, "b.mp3"), "");
                pinEditWinFormControl editor = Editor(form);
                editor.Text = string.Empty;
                string[] listed = null;
                OnDialog<FrmInsertMedia>(dialog =>
                {
                    listed = Get<AdvTree>(dialog, "tvFiles").Nodes.Cast<Node>().Select(n => n.Text).ToArray();
                    Get<ButtonX>(dialog, "btnInsert").PerformClick();
                }, () => Raise(editor, "CustomButtonClick", "Image"));
                Assert.Equal(new[] { "a.png" }, listed);
                Assert.Equal("<img src=\"Dateien/a.png\" width=\"30\" height=\"20\" />", Get<UsrCtrlPageContent>(form, "usrCtrlHtmlEdit").HtmlText);
            }
        }

        /// <summary>Showing a question leaves its lists as they are; the matching editor stores its rows into both
        /// lists, evening out lists of different lengths; a pair deleted with the Delete key is gone, and switching
        /// to another question and back keeps both.</summary>
        [Fact]
        public void MatchingEditorKeepsBothListsTheSameLength()
        {
            Question question = new Question();
            question.ChoicesA.Add(new Choice { Value = "a1" });
            question.ChoicesA.Add(new Choice { Value = "a2" });
            question.ChoicesB.Add(new Choice { Value = "b1" });
            Question other = new Question();
            other.ChoicesA.Add(new Choice { Value = "x" });
            other.ChoicesB.Add(new Choice { Value = "y" });
            using (Form host = new Form())
            {
                UsrCtrlQuestionMatching editor = new UsrCtrlQuestionMatching { Visible = false };
                host.Controls.Add(editor);
                host.Show();
                editor.Question = question;
                editor.Visible = true;
                Application.DoEvents();
                Assert.Equal(new[] { "a1", "a2" }, question.ChoicesA.Select(c => c.Value));
                Assert.Equal(new[] { "b1" }, question.ChoicesB.Select(c => c.Value));
                DataGridView grid = Get<DataGridView>(editor, "dataGridViewPairs");
                grid[1, 1].Value = "b2";
                grid.Rows.Add("a3", null);
                Assert.Equal(new[] { "a1", "a2", "a3" }, question.ChoicesA.Select(c => c.Value));
                Assert.Equal(new[] { "b1", "b2", null }, question.ChoicesB.Select(c => c.Value));

                grid.Rows[0].Selected = true;
                typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                grid.CurrentCell = grid[0, grid.NewRowIndex];
                editor.Question = other;
                editor.Question = question;
                Assert.Equal(new[] { "a2", "a3" }, question.ChoicesA.Select(c => c.Value));
                Assert.Equal(new[] { "x", "y" }, new[] { other.ChoicesA.Single().Value, other.ChoicesB.Single().Value });
                Assert.Equal("a2", grid[0, 0].Value);
            }
        }

        /// <summary>An HTML text box edits its text in the HTML dialog (OK keeps it), and its context menu cuts and pastes.</summary>
        [Fact]
        public void HtmlTextBoxEditsInTheDialogAndCutsAndPastes()
        {
            using (Form host = new Form())
            {
                CustomTextBox box = new CustomTextBox { IsHtmlTextBox = true, Text = "<b>old</b>" };
                host.Controls.Add(box);
                host.Show();
                string shown = null;
                OnDialog<FrmHtmlEditor>(dialog =>
                {
                    shown = dialog.HtmlText;
                    dialog.HtmlText = "<i>new</i>";
                    Get<ButtonX>(dialog, "btnOK").PerformClick();
                }, () => typeof(DevComponents.DotNetBar.Controls.TextBoxX).GetMethod("OnButtonCustomClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty }));
                Assert.Equal("<b>old</b>", shown);
                Assert.Equal("<i>new</i>", box.Text);

                box.SelectAll();
                box.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal("", box.Text);
                box.ContextMenu.MenuItems[2].PerformClick();
                Assert.Equal("<i>new</i>", box.Text);
            }
        }

        /// <summary>Cut and Paste act on the focused control, found in the focused form through nested containers.</summary>
        [Fact]
        public void ClipboardCommandsActOnTheFocusedTextBox()
        {
            using (MainForm form = new MainForm())
            using (Form host = new Form())
            {
                TextBox box = new TextBox { Text = "words" };
                UserControl inner = new UserControl();
                inner.Controls.Add(box);
                host.Controls.Add(inner);
                host.Show();
                box.Focus();
                Application.DoEvents();
                box.SelectAll();
                TestCourse.Call(form, "cmdCut_Page_Executed", null, EventArgs.Empty);
                Assert.Equal("", box.Text);
                TestCourse.Call(form, "cmdPastePage_Executed", null, EventArgs.Empty);
                Assert.Equal("words", box.Text);
            }
        }

        /// <summary>Adds a page, selects it and opens its content tab as the author does; returns the page. The
        /// window is not shown (showing it opens the licence dialog).</summary>
        private static Page ShowNewPage(MainForm form)
        {
            TestCourse.Call(form, "cmdNewPage_Executed", null, EventArgs.Empty);
            AdvTree tree = TestCourse.Field<AdvTree>(form, "tvCourse");
            tree.SelectedNode = TestCourse.Field<Node>(form, "nodeCourse").Nodes[0];
            TestCourse.Field<DevComponents.DotNetBar.TabControl>(form, "tbcContainer").SelectedTab = TestCourse.Field<TabItem>(form, "tbiQuiz");
            Application.DoEvents();
            return (Page)tree.SelectedNode.Tag;
        }

        private static pinEditWinFormControl Editor(MainForm form)
        {
            return Get<UsrCtrlPageContent>(form, "usrCtrlHtmlEdit").htmlEditor;
        }

        /// <summary>Raises an event of the editor stand-in as the editor does.</summary>
        private static void Raise(pinEditWinFormControl editor, string name, string argument)
        {
            ((Delegate)typeof(pinEditWinFormControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor)).DynamicInvoke(editor, argument);
        }

        /// <summary>Runs the action, which shows a modal dialog of type T, and acts on that dialog once it is open.</summary>
        private static void OnDialog<T>(Action<T> act, Action show) where T : Form
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    act(dialog);
                };
                timer.Start();
                show();
            }
        }

        private static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }
    }
}
