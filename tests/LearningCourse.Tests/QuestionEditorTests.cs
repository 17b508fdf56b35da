/*
 * Checks that the true/false, choice and multiple-choice question editors show a Question's
 * members in their boxes and write typed text back into them. It also checks that the choice and
 * multiple-choice grids turn input in their new row into one more Choice. Each test hosts a bare
 * editor in a shown Form, assigns the Question and then works the editor's private controls. Box
 * and Text reach those controls through reflection on the editor's own field names.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataLayer;
using LearningCourse.Controls;
using Xunit;

namespace LearningCourse.Tests
{
    /// <summary>The question editors' boxes are bound to the question members that are saved.</summary>
    public class QuestionEditorTests
    {
        /// <summary>A question's members show in the editors' boxes, and typing changes them.</summary>
        [Fact]
        public void EditorsShowAndChangeTheQuestion()
        {
            // Each member gets its own value, so every assert shows which box is bound to which
            // member; Score and NumberValidChoices are numbers and show as the texts "7" and "2".
            Question question = new Question { Prompt = "P", FeedbackCorrect = "C", FeedbackIncorrect = "I", AllTriesExhausted = "E", Review = "R", Score = 7, NumberValidChoices = 2 };
            UsrCtrlTrueFalseType trueFalse = new UsrCtrlTrueFalseType();
            UsrCtrlQuestionChoice choice = new UsrCtrlQuestionChoice();
            UsrCtrlMultipleChoice multiple = new UsrCtrlMultipleChoice();
            using (Form host = new Form())
            {
                // Bound boxes write back only once their window exists, as in the running program.
                host.Controls.AddRange(new Control[] { trueFalse, choice, multiple });
                host.Show();
                // The editors get the question only after Show, so their bindings are made against
                // live windows.
                trueFalse.Question = question;
                choice.Question = question;
                multiple.Question = question;
                // The box names differ from the members they show: textBoxIncorrectResponse shows
                // FeedbackIncorrect, textBoxResponseIncorrectResponse shows AllTriesExhausted and
                // textBoxResponseCorrectResponse shows FeedbackCorrect.
                Assert.Equal(new[] { "P", "I", "E", "C" }, new[] { Text(trueFalse, "textBoxQuestion"), Text(trueFalse, "textBoxIncorrectResponse"), Text(trueFalse, "textBoxResponseIncorrectResponse"), Text(trueFalse, "textBoxResponseCorrectResponse") });
                Assert.Equal(new[] { "P", "7" }, new[] { Text(choice, "textBoxXPrompt"), Text(choice, "textBoxScoreValue") });
                // txtMultipleChoiceText shows Review, and the int NumberValidChoices 2 appears as
                // the text "2".
                Assert.Equal(new[] { "P", "I", "R", "2" }, new[] { Text(multiple, "txtQuestionDescription"), Text(multiple, "txtFeedback"), Text(multiple, "txtMultipleChoiceText"), Text(multiple, "txtNumberValidChoices") });

                // Text "3" must be converted back to the int member; the assert below expects the
                // int 3, not the string.
                Box(multiple, "txtNumberValidChoices").Text = "3";
                Box(trueFalse, "textBoxResponseIncorrectResponse").Text = "All gone";
                Box(choice, "textBoxXPrompt").Text = "Why?";
                // An object array lets the boxed int and the two strings be compared in one Equal.
                Assert.Equal(new object[] { 3, "All gone", "Why?" }, new object[] { question.NumberValidChoices, question.AllTriesExhausted, question.Prompt });
            }
        }

        /// <summary>Text typed in the new row of the choices grid, entered from another row, becomes one more choice, and a feedback row follows.</summary>
        [Fact]
        public void TextTypedInTheNewRowBecomesOneChoice()
        {
            Question question = new Question();
            UsrCtrlQuestionChoice editor = new UsrCtrlQuestionChoice();
            using (Form host = new Form())
            {
                host.Controls.Add(editor);
                host.Show();
                // The choices are added after the editor has the question, so the grid must follow
                // the list's later changes for row 0 to be a data row apart from the new row.
                editor.Question = question;
                question.Choices.Add(new Choice { Value = "Paris" });
                question.Choices.Add(new Choice { Value = "Rome" });
                DataGridView grid = (DataGridView)Box(editor, "dataGridViewChoices");
                // Entering the new row from an existing row, not starting in it, is the case under
                // test.
                grid.CurrentCell = grid[1, 0];
                grid.CurrentCell = grid[1, grid.NewRowIndex];
                // BeginEdit(true) opens the cell's editing control; its text is committed by
                // EndEdit.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Berlin";
                grid.EndEdit();
                Assert.Equal(new[] { "Paris", "Rome", "Berlin" }, question.Choices.Select(c => c.Value));
                // One feedback is expected for each of the three choices, although the question
                // started with none.
                Assert.Equal(3, question.Feedbacks.Count);
            }
        }

        /// <summary>A click on the Valid box of the multiple-choice grid's new row, entered from another row, adds one valid choice.</summary>
        [Fact]
        public void ClickOnTheNewRowsValidBoxAddsOneValidChoice()
        {
            Question question = new Question();
            question.Choices.Add(new Choice { Value = "Red" });
            question.Choices.Add(new Choice { Value = "Magenta" });
            UsrCtrlMultipleChoice editor = new UsrCtrlMultipleChoice();
            using (Form host = new Form())
            {
                host.Controls.Add(editor);
                host.Show();
                editor.Question = question;
                DataGridView grid = (DataGridView)Box(editor, "dataGridView1");
                grid.CurrentCell = grid[1, 0];
                grid.CurrentCell = grid[0, grid.NewRowIndex];
                // OnCellContentClick is protected, so it is invoked by reflection to raise
                // CellContentClick on column 0 of the new row without mouse input.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.NewRowIndex) });
                // Only the choice made by the click is Correct; Red and Magenta stay false.
                Assert.Equal(new[] { false, false, true }, question.Choices.Select(c => c.Correct));
            }
        }

        /// <summary>
        /// GetField searches only the editor's runtime type, so a private field declared on a base
        /// type, or a misspelt name, gives null and GetValue then throws.
        /// </summary>
        private static Control Box(Control editor, string name)
        {
            return (Control)editor.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
        }

        private static string Text(Control editor, string name)
        {
            return Box(editor, name).Text;
        }
    }
}
