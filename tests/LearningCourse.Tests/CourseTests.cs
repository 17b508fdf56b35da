/*
 * Each test creates a fresh course with TestCourse.Create and opens it in a MainForm with
 * TestCourse.Open, then drives the window through its private fields and handlers by name. The
 * tests cover opening and saving the page tree, failed opens, a question page's XML round trip,
 * validation on selection and tab changes, renaming by cell edit, and copying or cutting page
 * files. AddPage builds tree nodes the way the window does, and Describe flattens a tree into one
 * string so a saved tree and a reopened one can be compared. Globals paths are read after an open,
 * so they only hold for the course opened last.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataLayer;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.Controls;
using NativeHelpers;
using PageTree;
using Utilities;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>The course on disk: template, page tree, page files and question XML.</summary>
    public class CourseTests
    {
        /// <summary>
        /// A course copied from the template opens with its language, no pages, and a media
        /// folder for its language.
        /// </summary>
        [Fact]
        public void CourseMadeFromTheTemplateOpens()
        {
            string courseXml = TestCourse.Create();
            MainForm form = null;
            // The form is assigned inside the lambda so the using block below still disposes it;
            // opening must raise no message at all.
            Assert.Empty(TestCourse.Messages(() => form = TestCourse.Open(courseXml)));
            using (form)
            {
                Node course = TestCourse.Field<Node>(form, "nodeCourse");
                // The course node's text is taken from the default language's title rather than
                // stored separately.
                Assert.Equal(((Course)course.Tag).GetDefaultLanguage().Title, course.Text);
                Assert.Empty(course.Nodes);
                // After an open, Globals points at the opened course, so its page file and media
                // folder can be checked by path.
                Assert.Equal(courseXml, Globals.CourseXmlPath);
                Assert.True(File.Exists(Globals.PagesXmlPath));
                Assert.True(Directory.Exists(Globals.MediaFolderPath));
            }
        }

        /// <summary>Pages nested two deep, saved by the Save command, reopen the same.</summary>
        [Fact]
        public void NestedPagesAreSavedAndReopenTheSame()
        {
            string courseXml = TestCourse.Create();
            string saved;
            using (MainForm form = TestCourse.Open(courseXml))
            {
                Node course = TestCourse.Field<Node>(form, "nodeCourse");
                // This builds A with child B, B with child C, and D beside A, so the tree is two
                // levels deep under A.
                Node a = AddPage(course, "A");
                AddPage(AddPage(a, "B"), "C");
                AddPage(course, "D");
                ((Page)a.Nodes[0].Tag).ContributeText = "v";
                ((Page)course.Nodes[1].Tag).Type = StringResources.QuestionTypeChoice;
                // Save is run through its command handler so the test takes the same path as the
                // toolbar, and it must raise no message.
                Assert.Empty(TestCourse.Messages(() => TestCourse.Call(form, "cmdSave_Executed", null, EventArgs.Empty)));
                // After a successful save the Save command is disabled until something changes
                // again.
                Assert.False(TestCourse.Field<Command>(form, "cmdSave").Enabled);
                // The tree is described before the form is disposed, because its nodes belong to
                // the form.
                saved = Describe(course);
            }
            string info = StringResources.PageTypeInformation;
            // Worked trace: B got ContributeText "v" and D the choice type; every other page keeps
            // the information type and "n", and empty child lists show as "()".
            Assert.Equal("A|" + info + "|n(B|" + info + "|v(C|" + info + "|n())),D|" + StringResources.QuestionTypeChoice + "|n()", saved);
            using (MainForm form = TestCourse.Open(courseXml))
            {
                Assert.Equal(saved, Describe(TestCourse.Field<Node>(form, "nodeCourse")));
            }
        }

        /// <summary>
        /// A course whose language file is missing, or whose page tree does not load, is not opened; the tree
        /// of the course opened next still repaints when a page is added.
        /// </summary>
        [Fact]
        public void FailedOpensLeaveTheTreeWorking()
        {
            string good = TestCourse.Create(), missing = TestCourse.Create(), malformed = TestCourse.Create();
            // The pages file in the sibling "en" folder of the second course is removed, so
            // opening that course must fail on its language file.
            File.Delete(Path.Combine(Path.GetDirectoryName(missing), "..", "en", "pages.xml"));
            // A non-numeric contributescore makes loading the page tree throw FormatException
            // instead of showing a message.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(malformed), "..", "en", "pages.xml"), "<xml><Page title=\"A\" contributescore=\"x\" /></xml>");
            using (MainForm form = TestCourse.Show(TestCourse.Open(good)))
            {
                Assert.Equal(new[] { string.Format(StringResources.CouldNotGetTheLanguageFile, "English") },
                    TestCourse.Messages(() => TestCourse.Call(form, "PopulateFileToApplication", missing)));
                Assert.Throws<FormatException>(() => TestCourse.Call(form, "PopulateFileToApplication", malformed));
                // Reopening the good course after both failures is what the repaint check below
                // relies on.
                TestCourse.Call(form, "PopulateFileToApplication", good);
                // Pending window messages are handled before the Paint handler is attached, so
                // earlier paints are not counted.
                Application.DoEvents();
                int paints = 0;
                TestCourse.Field<AdvTree>(form, "tvCourse").Paint += delegate { paints++; };
                AddPage(TestCourse.Field<Node>(form, "nodeCourse"), "A");
                // The added page's repaint only arrives once the message queue is pumped.
                Application.DoEvents();
                Assert.NotEqual(0, paints);
            }
        }

        /// <summary>A question page's XML, read back as the main window reads it, holds all it wrote.</summary>
        [Fact]
        public void QuestionPageWritesItsXmlAndReadsItBack()
        {
            using (TestCourse.Open(TestCourse.Create()))
            {
                Page page = new Page { Title = "Q", Type = StringResources.QuestionTypeChoice, Test = new Test() };
                // Default messages give the test one question pool holding one question, which the
                // following lines fill in.
                page.SetTestDefaultMessages();
                page.Test.TimeLimit = 5;
                Question question = page.Test.QuestionPool[0].Questions[0];
                question.Id = "q1";
                question.Type = page.Type;
                question.Prompt = "<b>Which?</b>";
                question.Randomize = true;
                question.Score = 50;
                question.NumberValidChoices = 1;
                question.Choices.Add(new Choice { Value = "Yes", Correct = true });
                question.Choices.Add(new Choice { Value = "No" });
                question.ChoicesA.Add(new Choice { Value = "a" });
                question.ChoicesB.Add(new Choice { Value = "b" });
                question.Feedbacks.Add(new Feedback { Value = "Right" });
                question.Feedbacks.Add(new Feedback { Value = "Wrong" });
                question.FeedbackCorrect = "Well done";
                question.FeedbackIncorrect = "Try again";
                question.AllTriesExhausted = "No tries left";
                question.Review = "Summary";
                page.Save();

                // The file is read back as a Test, the same type the window loads, and the choices
                // with their Correct flags must survive.
                Test read = XmlUtil.Load<Test>(page.XmlFilePath);
                Assert.Equal("Yes|True,No|False", string.Join(",", read.QuestionPool[0].Questions[0].Choices.Select(c => c.Value + "|" + c.Correct)));
                string again = Path.Combine(Path.GetDirectoryName(page.XmlFilePath), "again.xml");
                // Writing the loaded Test again and comparing the text shows that reading dropped
                // nothing page.Save wrote.
                CourseUtil.SaveTestAndQuiz(read, again);
                Assert.Equal(File.ReadAllText(page.XmlFilePath), File.ReadAllText(again));
            }
        }

        /// <summary>
        /// Neither selection nor a tab change may leave a page whose question is invalid, and the
        /// refused tab change writes nothing, where a valid one stores the question; the question's
        /// message is shown. The other rules give their own messages.
        /// </summary>
        [Fact]
        public void InvalidQuestionIsRefusedWithItsMessage()
        {
            Page page = new Page { Type = StringResources.QuestionTypeChoice, Test = new Test() };
            page.SetTestDefaultMessages();
            Question question = page.Test.QuestionPool[0].Questions[0];
            // One choice with none marked correct makes the question invalid with the
            // SelectCorrectAnswer message.
            question.Choices.Add(new Choice { Value = "Yes" });
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                AdvTree tree = TestCourse.Field<AdvTree>(form, "tvCourse");
                Node course = TestCourse.Field<Node>(form, "nodeCourse");
                Node node = AddPage(course, null, page);
                page.SaveHtmlTemplate();
                // The first selection moves onto the new page; any messages it raises are
                // collected and ignored.
                TestCourse.Messages(() => tree.SelectedNode = node);

                // Selecting away from the invalid page is refused, so the selection stays on the
                // page.
                Assert.Equal(new[] { StringResources.SelectCorrectAnswer }, TestCourse.Messages(() => tree.SelectedNode = course));
                Assert.Same(node, tree.SelectedNode);
                DevComponents.DotNetBar.TabControl tabs = TestCourse.Field<DevComponents.DotNetBar.TabControl>(form, "tbcContainer");
                TabItem questionTab = TestCourse.Field<TabItem>(form, "tbiQuiz");
                // The choice is made valid only long enough to switch to the question tab, then
                // made invalid again.
                question.Choices[0].Correct = true;
                tabs.SelectedTab = questionTab;
                question.Choices[0].Correct = false;
                // The XML file is deleted so the next assertion can show that a refused tab change
                // writes nothing.
                File.Delete(page.XmlFilePath);
                Assert.Equal(new[] { StringResources.SelectCorrectAnswer }, TestCourse.Messages(() => tabs.SelectedTab = TestCourse.Field<TabItem>(form, "tbiContent")));
                Assert.Same(questionTab, tabs.SelectedTab);
                Assert.False(File.Exists(page.XmlFilePath));

                // Once valid, leaving the question tab stores the question, recreating the deleted
                // file.
                question.Choices[0].Correct = true;
                tabs.SelectedTab = TestCourse.Field<TabItem>(form, "tbiContent");
                Assert.True(File.Exists(page.XmlFilePath));
                Assert.Empty(TestCourse.Messages(() => tree.SelectedNode = course));
                Assert.Same(course, tree.SelectedNode);
            }
            // One entry in ChoicesA and none in ChoicesB gives the unequal-count error.
            question.ChoicesA.Add(new Choice());
            Assert.Equal(StringResources.QMNoOfChoicesNotEqualError, page.Validate().ErrorContent);
            // An Id containing a space fails the SCORM interaction id rule, whose message is
            // formatted with 256.
            question.Id = "q 1";
            Assert.Equal(string.Format(StringResources.InvalidSCORMInteractionId, 256), page.Validate().ErrorContent);
        }

        /// <summary>
        /// Renaming the course node renames the language and shows on the course tab, whose
        /// title box renames the node in turn; renaming a page moves its HTML and question files to
        /// the new title's name.
        /// </summary>
        [Fact]
        public void RenameCourseAndPageByCellEdit()
        {
            using (MainForm form = TestCourse.Show(TestCourse.Open(TestCourse.Create())))
            {
                Node course = TestCourse.Field<Node>(form, "nodeCourse");
                // Cell 0 of the course node is the edited title, which renames the default
                // language.
                TestCourse.Call(form, "tvCourse_AfterCellEdit", null, new CellEditEventArgs(course.Cells[0], "Renamed"));
                Assert.Equal("Renamed", ((Course)course.Tag).GetDefaultLanguage().Title);
                Assert.Equal("Renamed", course.Text);
                // The private title box of the course info control is read directly, because the
                // test types into it next.
                Control title = (Control)typeof(UsrCtrlCourseInfo).GetField("txtTitle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(TestCourse.Field<UsrCtrlCourseInfo>(form, "courseInfo"));
                Assert.Equal("Renamed", title.Text);
                title.Text = "Typed";
                Assert.Equal("Typed", course.Text);

                Node node = AddPage(course, "Old");
                Page page = (Page)node.Tag;
                page.SaveHtmlTemplate();
                page.Test = new Test();
                page.SetTestDefaultMessages();
                page.Save();
                // Cell 1 of a page node holds its title; the colon in "New: 1" becomes an
                // underscore in the file names.
                TestCourse.Call(form, "tvCourse_AfterCellEdit", null, new CellEditEventArgs(node.Cells[1], "New: 1"));
                Assert.Equal("New_ 1.html", page.HtmlFileName);
                Assert.True(File.Exists(page.HtmlFilePath) && File.Exists(page.XmlFilePath));
                // Only the two new files remain in the content folder, so the old HTML and XML
                // were moved, not copied.
                Assert.Equal(new[] { "New_ 1.html", "New_ 1.xml" }, Directory.GetFiles(Globals.ContentFolderPath).Select(Path.GetFileName).OrderBy(f => f));
            }
        }

        /// <summary>
        /// Cut, copy and paste of pages rest on these: a pasted copy gets its own files beside the original's (name made
        /// unique), with the same content and its own questions; a cut page's files go, and pasting
        /// it writes them back.
        /// </summary>
        [Fact]
        public void CopiedAndCutPagesKeepContentAndQuestions()
        {
            using (MainForm form = TestCourse.Open(TestCourse.Create()))
            {
                Node node = AddPage(TestCourse.Field<Node>(form, "nodeCourse"), "Intro");
                Page page = (Page)node.Tag;
                page.FileContent = "<p>x</p>";
                page.Test = new Test();
                page.SetTestDefaultMessages();
                page.Test.QuestionPool[0].Questions[0].Prompt = "Why?";
                page.Save();
                // Test is cleared after the save, so the page object holds no question pool when
                // it is copied below.
                page.Test = null;

                Node copy = node.DeepCopy();
                // File names are dropped from the cloned tags, so saving picks a new name;
                // Intro.html already exists, giving Intro_1.html.
                NativeWindowHelper.ClonePageTagsWithoutFileName(copy);
                PageTreeOperations.SaveAllPages(copy);
                Page pasted = (Page)copy.Tag;
                Assert.Equal("Intro_1.html", pasted.HtmlFileName);
                Assert.Equal("<p>x</p>", File.ReadAllText(pasted.HtmlFilePath));
                Assert.Equal("Why?", XmlUtil.Load<Test>(pasted.XmlFilePath).QuestionPool[0].Questions[0].Prompt);

                Node cut = node.DeepCopy();
                // Deleting the cut copy's pages removes the original's files, because the cut copy
                // still carries the original file names.
                PageTreeOperations.DeleteAllPages(cut);
                Assert.False(File.Exists(page.HtmlFilePath) || File.Exists(page.XmlFilePath));
                NativeWindowHelper.ClonePageTagsWithoutFileName(cut);
                PageTreeOperations.SaveAllPages(cut);
                // With the original files gone, the name Intro is free again and the pasted cut
                // page takes Intro.html.
                Assert.Equal("Intro.html", ((Page)cut.Tag).HtmlFileName);
                Assert.Equal("<p>x</p>", File.ReadAllText(page.HtmlFilePath));
                Assert.Equal("Why?", XmlUtil.Load<Test>(page.XmlFilePath).QuestionPool[0].Questions[0].Prompt);
                Assert.NotSame(page.Test, pasted.Test);
            }
        }

        /// <summary>
        /// If a page is given, its own Title is used and the title argument is ignored; the node is
        /// appended as the parent's last child.
        /// </summary>
        private static Node AddPage(Node parent, string title, Page page = null)
        {
            Node node = PageTreeHelper.CreatePageNode(page ?? new Page { Title = title });
            parent.Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Each child is written as Title|Type|ContributeText followed by its own children in
        /// parentheses, recursively; a leaf C gives "C|type|n()".
        /// </summary>
        private static string Describe(Node parent)
        {
            return string.Join(",", parent.Nodes.Cast<Node>().Select(n => ((Page)n.Tag).Title + "|" + ((Page)n.Tag).Type + "|" + ((Page)n.Tag).ContributeText + "(" + Describe(n) + ")"));
        }
    }
}
