/*
 * Drives the main window's quiz and test editor the way an author would, using the TestCourse
 * helpers on a fresh copy of the course template. Pages are added with the New Page handler and
 * retyped to quiz or test, then selected in the course tree with the quiz tab opened. Ribbon
 * buttons are then clicked and non-public command handlers are called by reflection. Results are
 * read from the Tags of the editor tree's nodes and from the page's Test object. After
 * cmdSave_Executed they are also read from the written XML, loaded with XmlUtil or by opening the
 * same course file in a second window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataLayer;
using DataLayer.Content;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Forms;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.Common;
using LearningCourse.Controls;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>The quiz and test editor in the main window: its tree, the question buttons, clipboard, history and Save.</summary>
    public class TestQuizTests
    {
        /// <summary>
        /// Quiz and test pages read from the course file show the editor; the Question buttons add
        /// a pool and a question of each type, each shown in its type's editor; Save writes them.
        /// </summary>
        [Fact]
        public void QuizAndTestPagesAddPoolsAndQuestionsOfEachType()
        {
            // The path is kept so the second window opens the file the first one saved.
            string courseXml = TestCourse.Create();
            using (MainForm form = TestCourse.Show(TestCourse.Open(courseXml)))
            {
                // Each new page lands at nodeCourse.Nodes[0], so after these two calls the test
                // page is Nodes[0] and the quiz page is Nodes[1].
                AddPage(form, StringResources.PageTypeQuiz);
                AddPage(form, StringResources.PageTypeTest);
                // Both pages are saved so the second window reads them from disk rather than from
                // memory.
                TestCourse.Call(form, "cmdSave_Executed", null, EventArgs.Empty);
            }
            using (MainForm form = TestCourse.Show(TestCourse.Open(courseXml)))
            {
                Node course = TestCourse.Field<Node>(form, "nodeCourse");
                UsrCtrlTestQuiz quiz = TestCourse.Field<UsrCtrlTestQuiz>(form, "usrCtrlTestQuiz");
                AdvTree tree = Show(form, course.Nodes[1]);
                // Nodes[1] is the quiz page, read back as Ungraded; Nodes[0], the test page, is
                // Graded further down.
                Assert.Equal(PageType.Ungraded, ((Page)course.Nodes[1].Tag).PageType);
                Assert.True(quiz.Visible);
                // The editor tree's root node carries the page's own Test instance, not a copy.
                Assert.Same(((Page)course.Nodes[1].Tag).Test, tree.Nodes[0].Tag);

                tree = Show(form, course.Nodes[0]);
                Page page = (Page)course.Nodes[0].Tag;
                Assert.Equal(PageType.Graded, page.PageType);
                Assert.True(quiz.Visible);
                // The Question button stays off until a pool is added, which also selects the new
                // pool.
                Assert.False(form.QuestionButton.Enabled);
                Click(form.QuestionPoolButton);
                Assert.True(form.QuestionButton.Enabled);
                // The two arrays are parallel: the button at index i must bring up the editor type
                // at index i.
                ButtonItem[] buttons = { form.TrueFalseButton, form.ChoiceButton, form.MultipleChoiceButton, form.MatchingButton };
                Type[] editors = { typeof(UsrCtrlTrueFalseType), typeof(UsrCtrlQuestionChoice), typeof(UsrCtrlMultipleChoice), typeof(UsrCtrlQuestionMatching) };
                // The first type is clicked in the opened list, over which no tooltip shows.
                ToolStripDropDownItem list = (ToolStripDropDownItem)((List<ToolStripItem>)typeof(BaseItem).GetField("Views", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.QuestionButton))[0];
                // Opening the drop-down builds its items so that DropDownItems[0] can be clicked.
                list.ShowDropDown();
                Assert.True(!list.AutoToolTip && string.IsNullOrEmpty(list.ToolTipText));
                for (int i = 0; i < buttons.Length; i++)
                {
                    // The first question type comes from the list's first item instead of
                    // TrueFalseButton; the same type and editor are still expected.
                    if (i == 0) list.DropDownItems[0].PerformClick();
                    else Click(buttons[i]);
                    // Each add selects the new question's node, and its Type equals the clicked
                    // button's CommandParameter.
                    Assert.Equal(buttons[i].CommandParameter, ((Question)tree.SelectedNode.Tag).Type);
                    // Single fails unless exactly one editor in pnlEditor is visible.
                    Assert.Equal(editors[i], quiz.Controls.Find("pnlEditor", false)[0].Controls.Cast<Control>().Single(c => c.Visible).GetType());
                }
                Assert.True(TestCourse.Field<Command>(form, "cmdSave").Enabled);
                TestCourse.Call(form, "cmdSave_Executed", null, EventArgs.Empty);

                // The test is read straight from the page's XML file, without reopening the
                // course.
                Test saved = XmlUtil.Load<Test>(page.XmlFilePath);
                // Two pools: the one the test page starts with and the one added by the pool
                // button.
                Assert.Equal(2, saved.QuestionPool.Count);
                // The four new questions are in the added pool, in click order.
                Assert.Equal(new[] { StringResources.QuestionTypeTF, StringResources.QuestionTypeChoice, StringResources.QuestionTypeChoiceMultiple, StringResources.QuestionTypeMatching },
                    saved.QuestionPool[1].Questions.Select(q => q.Type));
            }
        }

        /// <summary>An added question is a step of the editor's own history: undo takes it out of tree and test, redo puts it back.</summary>
        [Fact]
        public void UndoAndRedoOfAnAdd()
        {
            using (MainForm form = TestCourse.Show(TestCourse.Open(TestCourse.Create())))
            {
                Page page = AddPage(form, StringResources.PageTypeTest);
                AdvTree tree = Show(form, TestCourse.Field<Node>(form, "nodeCourse").Nodes[0]);
                // A new test page starts with one pool holding one question; that is why one node
                // remains after the undo.
                Node pool = tree.Nodes[0].Nodes[0];
                // Selecting the pool makes it the target of the added question.
                tree.SelectedNode = pool;
                Click(form.ChoiceButton);
                Question added = (Question)tree.SelectedNode.Tag;
                // The add is recorded as a step that can be undone.
                Assert.True(form.UndoCommand.Enabled);

                TestCourse.Call(form, "cmdUndo_Executed", null, EventArgs.Empty);
                Assert.Equal(1, pool.Nodes.Count);
                Assert.DoesNotContain(added, page.Test.QuestionPool[0].Questions);
                Assert.True(form.RedoCommand.Enabled);
                // Undo goes off after this one undo, so the page added by New Page is not a step
                // in this editor's history.
                Assert.False(form.UndoCommand.Enabled);

                TestCourse.Call(form, "cmdRedo_Executed", null, EventArgs.Empty);
                // Redo restores the same instance, after the pool's original question.
                Assert.Same(added, pool.Nodes[1].Tag);
                Assert.Same(added, page.Test.QuestionPool[0].Questions[1]);
                Assert.False(form.RedoCommand.Enabled);
            }
        }

        /// <summary>
        /// A copied question pasted into another pool is a copy of its own; a cut and then the paste are
        /// undone, each to where it was.
        /// </summary>
        [Fact]
        public void PasteOfACopiedQuestionIntoAnotherPool()
        {
            using (MainForm form = TestCourse.Show(TestCourse.Open(TestCourse.Create())))
            {
                Page page = AddPage(form, StringResources.PageTypeTest);
                AdvTree tree = Show(form, TestCourse.Field<Node>(form, "nodeCourse").Nodes[0]);
                // Selecting the first pool before the pool button puts the new pool after it, so
                // it becomes Nodes[1].
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Click(form.QuestionPoolButton);
                Node first = tree.Nodes[0].Nodes[0], second = tree.Nodes[0].Nodes[1];
                // This is the question the first pool was created with.
                Question question = (Question)first.Nodes[0].Tag;
                // The prompt is set on the object directly, so the paste below shows whether the
                // copy carries member values.
                question.Prompt = "Why?";

                tree.SelectedNode = first.Nodes[0];
                TestCourse.Call(form, "cmdCopy_Page_Executed", null, EventArgs.Empty);
                tree.SelectedNode = second;
                // Paste is on once a copied question exists and a pool is selected.
                Assert.True(form.PasteCommand.Enabled);
                TestCourse.Call(form, "cmdPastePage_Executed", null, EventArgs.Empty);
                // Single also checks that the second pool, empty before, now holds exactly the
                // pasted question.
                Question pasted = page.Test.QuestionPool[1].Questions.Single();
                // The pasted question is a new object, while the original stays in the first pool.
                Assert.NotSame(question, pasted);
                Assert.Equal("Why?", pasted.Prompt);
                Assert.Same(question, page.Test.QuestionPool[0].Questions.Single());

                tree.SelectedNode = first.Nodes[0];
                TestCourse.Call(form, "cmdCut_Page_Executed", null, EventArgs.Empty);
                Assert.Empty(page.Test.QuestionPool[0].Questions);
                // The first undo reverses the cut, the later step, and puts the original instance
                // back in the first pool.
                TestCourse.Call(form, "cmdUndo_Executed", null, EventArgs.Empty);
                Assert.Same(question, page.Test.QuestionPool[0].Questions.Single());
                // The second undo reverses the paste, leaving the second pool empty and the first
                // pool's node tagged with the original again.
                TestCourse.Call(form, "cmdUndo_Executed", null, EventArgs.Empty);
                Assert.Empty(page.Test.QuestionPool[1].Questions);
                Assert.Same(question, first.Nodes[0].Tag);
            }
        }

        /// <summary>The test Save writes after tree edits is what the editor shows when the course is opened again.</summary>
        [Fact]
        public void TestWrittenBySaveReadsBack()
        {
            // The path is kept so the second window reopens the file saved here.
            string courseXml = TestCourse.Create();
            using (MainForm form = TestCourse.Show(TestCourse.Open(courseXml)))
            {
                AddPage(form, StringResources.PageTypeQuiz);
                AdvTree tree = Show(form, TestCourse.Field<Node>(form, "nodeCourse").Nodes[0]);
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // The matching question is added into the selected pool and becomes the selected
                // node, which the two lines below fill.
                Click(form.MatchingButton);
                ((Question)tree.SelectedNode.Tag).ChoicesA.Add(new Choice { Value = "a" });
                ((Question)tree.SelectedNode.Tag).ChoicesB.Add(new Choice { Value = "b" });
                // Nodes[0] of the pool is the question the page started with; cutting it leaves
                // only the matching question, as Single checks after reopening.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                TestCourse.Call(form, "cmdCut_Page_Executed", null, EventArgs.Empty);
                TestCourse.Call(form, "cmdSave_Executed", null, EventArgs.Empty);
            }
            using (MainForm form = TestCourse.Show(TestCourse.Open(courseXml)))
            {
                AdvTree tree = Show(form, TestCourse.Field<Node>(form, "nodeCourse").Nodes[0]);
                // Single fails if the cut question was saved as well.
                Question question = (Question)tree.Nodes[0].Nodes[0].Nodes.Cast<Node>().Single().Tag;
                Assert.Equal(StringResources.QuestionTypeMatching, question.Type);
                // Both lists are compared in one string, "a-b".
                Assert.Equal("a-b", question.ChoicesA[0].Value + "-" + question.ChoicesB[0].Value);
            }
        }

        /// <summary>Adds a page of the type after the selection, as New Page does; returns it.</summary>
        private static Page AddPage(MainForm form, string type)
        {
            // The new page is inserted after the selection; the helper takes nodeCourse.Nodes[0]
            // as the new page, which holds in these tests because each of them starts from the
            // template's course.
            TestCourse.Call(form, "cmdNewPage_Executed", null, EventArgs.Empty);
            Page page = (Page)TestCourse.Field<Node>(form, "nodeCourse").Nodes[0].Tag;
            // Setting Type to the quiz or test string is what makes the page a quiz or test for
            // the editor.
            page.Type = type;
            return page;
        }

        /// <summary>Selects the page, opens its quiz tab and focuses the editor's tree, as the author does; returns that tree.</summary>
        private static AdvTree Show(MainForm form, Node pageNode)
        {
            TestCourse.Field<AdvTree>(form, "tvCourse").SelectedNode = pageNode;
            // The tab named tbiQuiz is the one that shows the quiz editor in these tests.
            TestCourse.Field<DevComponents.DotNetBar.TabControl>(form, "tbcContainer").SelectedTab = TestCourse.Field<TabItem>(form, "tbiQuiz");
            AdvTree tree = (AdvTree)TestCourse.Field<UsrCtrlTestQuiz>(form, "usrCtrlTestQuiz").Controls.Find("treeTest", false)[0];
            // The editor tree must have focus, and DoEvents lets pending selection and focus
            // messages run, before the ribbon and clipboard commands act on it.
            tree.Focus();
            Application.DoEvents();
            return tree;
        }

        /// <summary>Clicks a ribbon item as the author does.</summary>
        private static void Click(ButtonItem button)
        {
            // RaiseClick is non-public and takes no arguments; invoking it runs the button's
            // click, and so the command whose CommandParameter the tests compare.
            typeof(ButtonItem).GetMethod("RaiseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, null);
        }
    }
}
