/*
 * Drives the main window of the course authoring tool through its private handlers and fields,
 * found by reflection, on courses copied from the template into temporary folders. Each test opens
 * a course with TestCourse, calls handlers as the user's clicks would, and checks the window
 * state, the course tree, the files on disk or the saved user settings. Modal dialogs and message
 * boxes opened by a handler are answered from a WinForms timer, which ticks inside their modal
 * loops on the same thread. The data layer's paths in Globals are shared state and follow
 * whichever course was opened last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Forms;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.Common;
using LearningCourse.Controls;
using Utilities;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>The main window's own handlers and commands: files, tree edits, page tab, colours and tooltips.</summary>
    public class MainFormTests
    {
        /// <summary>Save As copies the course to the chosen folder, where it opens; the same folder is refused.</summary>
        [Fact]
        public void SaveAsCopiesTheCourseAndRefusesTheSameFolder()
        {
            // The target folder is only a path for now; the Save As handler creates it.
            string target = TestCourse.Folder();
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                // A new page is added and saved first, so the copy must carry a page HTML file for
                // the check at the end.
                Call(form, "cmdNewPage_Executed");
                Call(form, "cmdSave_Executed");
                // No message box appears; the folder dialog is answered with the target folder.
                Assert.Empty(Answer(() => Call(form, "btnChangeCourseFolder_Click"), Folder(target)));
                Assert.Equal(Path.Combine(target, Const.coursexml), Globals.CourseXmlPath);
                // The target is now the current folder, so choosing it again gives one SameFolder
                // box (OK). The third answer, Cancel, goes to a dialog that is not a message box,
                // because only one text comes back.
                Assert.Equal(new[] { StringResources.SameFolder }, Answer(() => Call(form, "btnChangeCourseFolder_Click"), Folder(target), DialogResult.OK, DialogResult.Cancel));
            }
            // The copy opens from the target folder and has the one saved page, whose HTML file
            // exists there.
            using (MainForm copy = TestCourse.Open(Path.Combine(target, Const.coursexml)))
                Assert.True(File.Exists(((Page)Course(copy).Nodes.Cast<Node>().Single().Tag).HtmlFilePath));
        }

        /// <summary>
        /// Exit with unsaved changes asks; Cancel, or Yes with a save that fails, keeps the window; No closes it
        /// unsaved and saves the user settings.
        /// </summary>
        [Fact]
        public void ExitAsksToSaveAndKeepsTheUserSettings()
        {
            string courseXml = TestCourse.Create();
            // Without a handler Mono turns an exception in a window message into Application.Exit, which also closes.
            List<Exception> errors = new List<Exception>();
            // Errors are collected rather than thrown and are checked as empty once the window has
            // closed.
            System.Threading.ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            // Shown through TestCourse.Show, so the window is visible and Visible can prove it
            // stays open.
            MainForm form = TestCourse.Show(TestCourse.Open(courseXml));
            Call(form, "cmdNewPage_Executed");
            // The unsaved new page makes Exit ask; Cancel keeps the window open.
            Assert.Equal(new[] { StringResources.SaveChanges }, Answer(() => Call(form, "btnExit_Click"), DialogResult.Cancel));
            Assert.True(form.Visible);
            // Moving pages.xml away and putting a directory with its name in its place makes the
            // save fail.
            File.Move(Globals.PagesXmlPath, Globals.PagesXmlPath + ".kept");
            Directory.CreateDirectory(Globals.PagesXmlPath);
            // Yes starts the failing save. The second dialog, the error box, is answered with OK,
            // and the window stays open.
            Assert.Equal(StringResources.SaveChanges, Answer(() => Call(form, "btnExit_Click"), DialogResult.Yes, DialogResult.OK)[0]);
            Assert.True(form.Visible);
            // The original pages.xml goes back so later reads of the course work.
            Directory.Delete(Globals.PagesXmlPath);
            File.Move(Globals.PagesXmlPath + ".kept", Globals.PagesXmlPath);
            // The tree is widened by 17 pixels, and the new width is kept to compare with the
            // SplitterLocation setting that Exit saves.
            int width = Get<AdvTree>(form, "tvCourse").Width += 17;
            // No closes the window without saving the new page.
            Assert.Equal(new[] { StringResources.SaveChanges }, Answer(() => Call(form, "btnExit_Click"), DialogResult.No));
            Application.ThreadException -= record;
            Assert.Empty(errors);
            Assert.True(form.IsDisposed);
            // Reload reads the settings written by the exit, not a value held in memory.
            Settings.Default.Reload();
            Assert.Equal(width, Settings.Default.SplitterLocation);
            // Reset puts back the defaults so later tests don't start with this width.
            Settings.Default.Reset();
            // The course reopens with no pages, which shows that No discarded the new page.
            using (MainForm again = TestCourse.Open(courseXml))
                Assert.Empty(Course(again).Nodes);
        }

        /// <summary>Edit Glossary starts the HTML editor from the template; OK writes the file, which the next edit starts from.</summary>
        [Fact]
        public void EditGlossaryWritesTheFileFromTheTemplate()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                UsrCtrlCourseInfo info = Get<UsrCtrlCourseInfo>(form, "courseInfo");
                List<string> shown = new List<string>();
                // Each edit records the text the editor opened with, replaces it with "<p>g</p>"
                // and closes with the given result.
                Func<DialogResult, Action<Form>> edit = result => f => { shown.Add(((FrmHtmlEditor)f).HtmlText); ((FrmHtmlEditor)f).HtmlText = "<p>g</p>"; f.DialogResult = result; };
                foreach (DialogResult result in new[] { DialogResult.OK, DialogResult.Cancel })
                    Answer(() => info.GetType().GetMethod("Button_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(info, new[] { Get<object>(info, "bGlossary"), EventArgs.Empty }), edit(result));
                // The first edit starts from the template. The second starts from the file the OK
                // wrote, and its Cancel leaves that file as it is.
                Assert.Equal(new[] { StaticResources.GlossaryHelpResourcesTemplate, "<p>g</p>" }, shown);
                Assert.Equal("<p>g</p>", File.ReadAllText(Path.Combine(Globals.ContentFolderPath, Globals.FileGlossary)));
            }
        }

        /// <summary>A new page goes first under the course, else right after the selection; it gets the template HTML; pages are renumbered.</summary>
        [Fact]
        public void NewPageGoesFirstOrAfterTheSelection()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                Node course = Course(form);
                // The first new page lands at index 0.
                Call(form, "cmdNewPage_Executed");
                Node first = course.Nodes[0];
                // With no selection the second page goes first too, which pushes the first page to
                // index 1.
                Call(form, "cmdNewPage_Executed");
                Assert.Same(first, course.Nodes[1]);
                Get<AdvTree>(form, "tvCourse").SelectedNode = first;
                // With the first page selected, the new page goes right after it at index 2, and
                // the first page stays at index 1.
                Call(form, "cmdNewPage_Executed");
                Assert.Same(first, course.Nodes[1]);
                Page page = (Page)course.Nodes[2].Tag;
                Assert.Equal(File.ReadAllText(page.DefaultHtmlTemplatePath), File.ReadAllText(page.HtmlFilePath));
                // Ids follow tree order after each insert: 1, 2, 3.
                Assert.Equal(new[] { "1", "2", "3" }, course.Nodes.Cast<Node>().Select(n => ((Page)n.Tag).Id));
            }
        }

        /// <summary>
        /// Back and Forward move a page into its previous sibling (shown open) and out again; Undo and Redo
        /// on the focused course tree take such a move, or a drag-move between the drop handlers, as one step.
        /// </summary>
        [Fact]
        public void MovedPagesAreUndoneAndRedoneInOneStep()
        {
            using (MainForm form = TestCourse.Show(TestCourse.Open(TestCourse.Create())))
            {
                // The pages are added straight to the tree and bypass the New Page command.
                Node course = Course(form), a = AddPage(course), b = AddPage(course);
                AdvTree tree = Get<AdvTree>(form, "tvCourse");
                tree.SelectedNode = b;
                // Back moves the selected b into its previous sibling a.
                Call(form, "btnBack_Click");
                Assert.Same(a, b.Parent);
                Assert.True(a.Expanded);
                Assert.True(Get<Command>(form, "cmdForward").Enabled);
                Call(form, "btnForward_Click");
                Assert.Equal(new[] { a, b }, course.Nodes.Cast<Node>());
                Call(form, "btnBack_Click");
                // Undo and Redo act on the focused course tree, so the tree takes focus and the
                // message queue is run first.
                tree.Focus();
                Application.DoEvents();
                form.UndoCommand.Execute();
                Assert.Equal(new[] { a, b }, course.Nodes.Cast<Node>());
                form.RedoCommand.Execute();
                Assert.Same(a, b.Parent);
                // Redo is off once the only undone step has been redone.
                Assert.False(form.RedoCommand.Enabled);
                // A drag is simulated: BeforeNodeDrop, then the move the tree would make (b back
                // to the course), then AfterNodeDrop. Undo then puts b back under a.
                Call(form, "tvCourse_BeforeNodeDrop", new TreeDragDropEventArgs(b));
                course.Nodes.Add(b);
                Call(form, "tvCourse_AfterNodeDrop", new TreeDragDropEventArgs(b));
                form.UndoCommand.Execute();
                Assert.Same(a, b.Parent);
            }
        }

        /// <summary>
        /// A checked contribute or navigation radio writes its Tag to the page; the tree icons follow the page.
        /// Another type from the type list changes the tab's enabling and leaves the page's HTML file, also after Save.
        /// </summary>
        [Fact]
        public void PageTabRadiosWriteThePageAndIconsFollow()
        {
            using (MainForm form = TestCourse.Show(TestCourse.Open(TestCourse.Create())))
            {
                Node node = AddPage(Course(form));
                Page page = (Page)node.Tag;
                Get<AdvTree>(form, "tvCourse").SelectedNode = node;
                // The content tab is selected so the page info control shows this page.
                Get<DevComponents.DotNetBar.TabControl>(form, "tbcContainer").SelectedTab = Get<TabItem>(form, "tbiContent");
                // Setting the texts alone updates the tree icons. Cell 0 shows the contribute icon
                // and cell 1 the navigation icon.
                page.ContributeText = "p";
                page.NavigationText = "v";
                Assert.Same(ImageResources.PassPage16x16, node.Cells[0].Images.Image);
                Assert.Same(ImageResources.VisitNavPage16x16, node.Cells[1].Images.Image);
                UsrCtrlPageInfo info = Get<UsrCtrlPageInfo>(form, "usrCtrlPageInfo");
                CheckBoxX contribute = Get<CheckBoxX>(info, "rdbContribute_Skip"), navigate = Get<CheckBoxX>(info, "rdbNavigate_Skip");
                // Checking the skip radios writes each radio's Tag into the page, and the icons
                // follow the page's images.
                contribute.Checked = navigate.Checked = true;
                Assert.Equal(contribute.Tag, page.ContributeText);
                Assert.Equal(navigate.Tag, page.NavigationText);
                Assert.Same(page.ContributeImage, node.Cells[0].Images.Image);
                Assert.Same(page.NavigationImage, node.Cells[1].Images.Image);

                // The page's HTML is written to its file before the type change, so the test can
                // check that the file is left alone.
                page.FileContent = "<p>kept</p>";
                page.Save();
                ComboBoxEx types = Get<ComboBoxEx>(info, "cbxTypeOfPage");
                types.SelectedItem = StringResources.PageTypeQuiz;
                // Setting SelectedItem from code does not commit the choice, so the commit handler
                // is called directly.
                typeof(UsrCtrlPageInfo).GetMethod("cbxTypeOfPage_SelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(info, new object[] { types, EventArgs.Empty });
                Assert.True(Get<Control>(info, "flowScoreThreshold").Enabled);
                // Saving the course after the type change still keeps the page's HTML file.
                Call(form, "cmdSave_Executed");
                Assert.Equal("<p>kept</p>", File.ReadAllText(page.HtmlFilePath));
            }
        }

        /// <summary>A picked base colour tints the renderer and tab strip; saved as the setting, it is applied at the next start.</summary>
        [Fact]
        public void BaseColourTintsTheWindowAndIsSaved()
        {
            // The renderer is global, so the form back colour is read before and after the change.
            Func<Color> back = () => ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Form.BackColor;
            Color before = back();
            // No course is opened; the colour parts of the window don't need one.
            using (MainForm form = new MainForm())
            {
                ColorPickerDropDown picker = Get<ColorPickerDropDown>(form, "barBaseColor");
                picker.SelectedColor = Color.Red;
                TestCourse.Call(form, "barBaseColor_SelectedColorChanged", picker, EventArgs.Empty);
                // The colour scheme command is run with the picker, after the picker's handler has
                // run.
                Get<Command>(form, "cmdColorScheme").Execute(picker);
                Assert.NotEqual(before, back());
                Assert.Equal(back(), Get<DevComponents.DotNetBar.TabControl>(form, "tbcContainer").ColorScheme.TabBackground);
                // The colour is written to the user settings, which the second window reads when
                // it is built.
                TestCourse.Call(form, "SaveUserSettings");
            }
            using (MainForm form = new MainForm())
                Assert.Equal(Color.Red, Get<ColorPickerDropDown>(form, "barBaseColor").SelectedColor);
            // Settings and the global renderer go back to their defaults so later windows aren't
            // tinted red.
            Settings.Default.Reset();
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(null, eOffice2007ColorScheme.Blue, Color.Empty);
        }

        /// <summary>The mouse over a page's contribute or navigation icon shows that icon's tooltip; elsewhere none.</summary>
        [Fact]
        public void TreeTooltipsFollowTheIconUnderTheMouse()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                AdvTree tree = Get<AdvTree>(form, "tvCourse");
                Node node = AddPage(Course(form));
                tree.SelectedNode = node;
                ((Page)node.Tag).ContributeText = "v";
                ((Page)node.Tag).NavigationText = "p";
                // The mouse is moved one pixel inside the given rectangle's corner, and the
                // tooltip now set for the tree is read.
                Func<Rectangle, string> over = r => { Call(form, "tvCourse_MouseMove", new MouseEventArgs(0, 0, r.X + 1, r.Y + 1, 0)); return Get<ToolTip>(form, "toolTip").GetToolTip(tree); };
                // The texts "v" and "p" give the Visit tooltip over the contribute icon and the
                // Pass tooltip over the navigation icon.
                Assert.Equal(StringResources.TooltipVisitContribute, over(node.Cells[0].ImageBounds));
                Assert.Equal(StringResources.TooltipPassNavigation, over(node.Cells[1].ImageBounds));
                // A point near the tree's bottom edge, below the single page row, clears the
                // tooltip.
                Assert.Equal("", over(new Rectangle(1, tree.Height - 3, 0, 0)));
            }
        }

        /// <summary>
        /// Reads the course's root node, under which the pages hang.
        /// </summary>
        private static Node Course(MainForm form)
        {
            return Get<Node>(form, "nodeCourse");
        }

        private static Node AddPage(Node parent)
        {
            // Titles come from the parent's child count: the first page is P0, the next P1.
            Node node = PageTreeHelper.CreatePageNode(new Page { Title = "P" + parent.Nodes.Count });
            parent.Nodes.Add(node);
            return node;
        }

        /// <summary>Help reports a help file that isn't there instead of starting it (its name is a hidden string).</summary>
        [Fact]
        public void HelpReportsAMissingHelpFile()
        {
            // The expected path joins the application folder with the file name given by the
            // resource lookup.
            string helpPath = Path.Combine(jalteNo.AuthoringTool.Common.AppUtils.ApplicationPath, Runtime2.ResourceLookup.GetString(1400));
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
                Assert.Equal(new[] { string.Format(StringResources.FileNotExists, helpPath) }, TestCourse.Messages(() => Call(form, "cmdHelp_Executed")));
        }

        /// <summary>
        /// Handlers are called with a null sender and, unless given, EventArgs.Empty.
        /// </summary>
        private static void Call(MainForm form, string method, EventArgs e = null)
        {
            TestCourse.Call(form, method, null, e ?? EventArgs.Empty);
        }

        /// <summary>Runs the action, answering the modal dialogs it opens in turn with a result or an action; returns the message boxes' texts.</summary>
        private static List<string> Answer(Action action, params object[] answers)
        {
            // Texts of the message boxes in the order they were answered.
            List<string> texts = new List<string>();
            List<Form> answered = new List<Form>();
            // The timer ticks on this thread while the action's modal loops run, so it can close
            // their dialogs.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The last unanswered visible modal form is the newest one, so a box opened
                    // over a dialog is answered before that dialog.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !answered.Contains(f));
                    // Once every answer is used, further dialogs are left open for the action to
                    // deal with.
                    if (dialog == null || answered.Count == answers.Length) return;
                    // Mono's message box form keeps its text in the private field msgbox_text.
                    if (dialog.GetType().Name == "MessageBoxForm") texts.Add(Get<string>(dialog, "msgbox_text"));
                    object answer = answers[answered.Count];
                    answered.Add(dialog);
                    // A DialogResult closes the dialog directly; otherwise the given action works
                    // on the dialog and closes it.
                    if (answer is DialogResult) dialog.DialogResult = (DialogResult)answer;
                    else ((Action<Form>)answer)(dialog);
                };
                timer.Start();
                action();
            }
            // Fails if the action returned before all the expected dialogs appeared.
            Assert.Equal(answers.Length, answered.Count);
            return texts;
        }

        /// <summary>
        /// Answers a folder browser: the shown form keeps the FolderBrowserDialog in its owner
        /// field, whose path is set before OK.
        /// </summary>
        private static Action<Form> Folder(string path)
        {
            return f =>
            {
                Get<FolderBrowserDialog>(f, "owner").SelectedPath = path;
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Looks only at fields declared on the owner's runtime type or public ones it inherits;
        /// private fields of base classes are not found.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
