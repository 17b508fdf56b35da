/*
 * Edits a choice question: bindingSource ties the Question's Prompt, Score and Randomize to the
 * text boxes and check box, while its Choices and Feedbacks lists feed two grids. Adding or
 * deleting a row in either list adds or deletes one in the other, and each handler unhooks the
 * other list's handler during its own edit so the change does not bounce back. The Correct column
 * draws a check image for a bool; clicking it or pressing space clears every choice's Correct and
 * sets the current one. The "..." columns open FrmHtmlEditor and write text back only when it is
 * confirmed and changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using jalteNo.AuthoringTool.Forms;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.BaseControls;

namespace LearningCourse.Controls
{
    public partial class UsrCtrlQuestionChoice : UserControlBase
    {
        public UsrCtrlQuestionChoice()
        {
            InitializeComponent();
            // Without this the grids would add a column for each public property of Choice or
            // Feedback; off, only the designer columns bound by DataPropertyName appear.
            dataGridViewChoices.AutoGenerateColumns = false;
            dataGridViewFeedback.AutoGenerateColumns = false;
            // Rows whose Correct is null, and cells that dataGridView_CellFormatting sets to null,
            // show the Unchecked image instead of an empty cell.
            dataGridViewImageColumnChoiceCorrect.DefaultCellStyle.NullValue = ImageResources.Unchecked;
        }

        /// <summary>
        /// Hidden keeps the designer from writing a Question assignment into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Question Question
        {
            // Before the first assignment DataSource holds the designer's typeof(Question), so
            // this yields null and the setter's unhook block is skipped.
            get { return bindingSource.DataSource as Question; }
            set
            {
                // The previous question's lists are let go, and the -= before each += keeps one
                // handler per list when the same lists are assigned again. Each list's handler
                // mirrors adds and removes into the other list, so choices and feedbacks stay the
                // same length.
                if (Question != null)
                {
                    Question.Choices.ListChanged -= new ListChangedEventHandler(Choices_ListChanged);
                    Question.Feedbacks.ListChanged -= new ListChangedEventHandler(Feedbacks_ListChanged);
                }
                bindingSource.DataSource = value;
                value.Choices.ListChanged -= new ListChangedEventHandler(Choices_ListChanged);
                dataGridViewChoices.DataSource = value.Choices; 
                value.Choices.ListChanged += new ListChangedEventHandler(Choices_ListChanged);

                value.Feedbacks.ListChanged -= new ListChangedEventHandler(Feedbacks_ListChanged);
                dataGridViewFeedback.DataSource = value.Feedbacks;                
                value.Feedbacks.ListChanged += new ListChangedEventHandler(Feedbacks_ListChanged);
            }
        }

        /// <summary>
        /// The grid reuses its editing control across cells, so removing before adding keeps a
        /// single Control_TextChanged subscription.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.TextChanged -= Control_TextChanged;
            e.Control.TextChanged += Control_TextChanged;
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Fires on every keystroke in a cell editor, not only when the edit is committed.
            PropertyChanged(Properties.Resources.QuestionChoice_CodeRun);
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // One handler serves both grids; sender selects the branch.
            if (sender.Equals(dataGridViewChoices))
            {
                if (dataGridViewChoices.CurrentCell == null) return;

                if (dataGridViewChoices.CurrentCell.ColumnIndex == dataGridViewImageColumnChoiceCorrect.Index)
                {
                    // type image
                    ClearAllCorrects();
                    dataGridViewChoices.CurrentCell.Value = true;
                    PropertyChanged(Properties.Resources.QuestionChoice_CorrectChange);

                    // Rebinding redraws every row, so a choice cleared by ClearAllCorrects shows
                    // Unchecked again.
                    if (dataGridViewChoices.DataSource is BindingList<Choice>)
                        (dataGridViewChoices.DataSource as BindingList<Choice>).ResetBindings();
                }

                // A click on the Correct column also ends here, because only the "..." column
                // opens the editor.
                if (dataGridViewChoices.CurrentCell.ColumnIndex != dataGridViewButtonColumnChoiceValue.Index) return;

                // Skips rows with no bound Choice, such as the grid's empty new row.
                if (!(dataGridViewChoices.Rows[e.RowIndex].DataBoundItem is Choice)) return;

                using (var frm = new FrmHtmlEditor())
                {
                    frm.HtmlText = ((Choice) dataGridViewChoices.Rows[e.RowIndex].DataBoundItem).Value;

                    if (frm.ShowDialog() != DialogResult.OK) return;

                    // Cancel or identical text leaves the value untouched and reports no change.
                    if (((Choice) dataGridViewChoices.Rows[e.RowIndex].DataBoundItem).Value == frm.HtmlText) return;

                    // it has been changed
                    ((Choice) dataGridViewChoices.Rows[e.RowIndex].DataBoundItem).Value = frm.HtmlText;
                    PropertyChanged(Properties.Resources.QuestionChoice_ValueChange);
                }
            }
            else if (sender.Equals(dataGridViewFeedback))
            {
                if (dataGridViewFeedback.CurrentCell == null) return;

                if (dataGridViewFeedback.CurrentCell.ColumnIndex != dataGridViewButtonColumnFeedbackValue.Index) return;

                // Same flow as the choices branch, minus the Correct column.
                if (!(dataGridViewFeedback.Rows[e.RowIndex].DataBoundItem is Feedback)) return;

                using (var frm = new FrmHtmlEditor())
                {
                    frm.HtmlText = ((Feedback)dataGridViewFeedback.Rows[e.RowIndex].DataBoundItem).Value;

                    if (frm.ShowDialog() != DialogResult.OK) return;

                    if (((Feedback)dataGridViewFeedback.Rows[e.RowIndex].DataBoundItem).Value == frm.HtmlText) return;

                    // it has been changed
                    ((Feedback)dataGridViewFeedback.Rows[e.RowIndex].DataBoundItem).Value = frm.HtmlText;
                    PropertyChanged(Properties.Resources.QuestionChoice_ValueChange);
                }
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the Correct column of the choices grid is formatted; the feedback grid has no
            // such handler.
            if (e.ColumnIndex != dataGridViewImageColumnChoiceCorrect.Index) return;

            // A true value becomes the Checked image and false becomes Unchecked; a Bitmap is set
            // to null so the column's NullValue, Unchecked, is drawn.
            if (e.Value is Boolean)
            {
                // change the image
                e.Value = ((bool) e.Value) ? ImageResources.Checked : ImageResources.Unchecked;
            }
            else
                if (e.Value is Bitmap) e.Value = null;
        }

        private void dataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only when exactly one cell, in the Correct column, is selected and the key is
            // space, then does what a click on that cell does.
            if (dataGridViewChoices.SelectedCells == null)
                return;

            if (dataGridViewChoices.SelectedCells.Count != 1)
                return;

            if (dataGridViewChoices.SelectedCells[0].ColumnIndex != dataGridViewImageColumnChoiceCorrect.Index)
                return;

            if (e.KeyChar != ' ')
                return;

            // type image
            ClearAllCorrects();
            dataGridViewChoices.SelectedCells[0].Value = true;
            PropertyChanged(Properties.Resources.QuestionChoice_SelectedCell);

            if (dataGridViewChoices.DataSource is BindingList<Choice>)
                (dataGridViewChoices.DataSource as BindingList<Choice>).ResetBindings();
        }

        private void Feedbacks_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Reads the choices list from the grid, so the Question setter must have run first.
            var source = dataGridViewChoices.DataSource as BindingList<Choice>;

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // Unhooking stops Choices_ListChanged from reacting to this add and appending
                    // another Feedback; e.g. 3 feedbacks become 4, choices go from 3 to 4 and stop
                    // there.
                    source.ListChanged -= Choices_ListChanged;
                    source.Add(new Choice());
                    source.ListChanged += Choices_ListChanged;
                    PropertyChanged(Properties.Resources.QuestionChoice_ChoiceChange);
                    break;
                case ListChangedType.ItemDeleted:
                    source.ListChanged -= Choices_ListChanged;
                    // Removes the choice at the deleted feedback's index, so row i of both grids
                    // stays paired.
                    source.RemoveAt(e.NewIndex);
                    source.ListChanged += Choices_ListChanged;
                    PropertyChanged(Properties.Resources.QuestionChoice_ChoiceChange);
                    break;
            }
        }

        private void Choices_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The mirror of Feedbacks_ListChanged: a new choice appends a Feedback, a deleted one
            // removes the feedback at the same index.
            var source = dataGridViewFeedback.DataSource as BindingList<Feedback>;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    source.ListChanged -= Feedbacks_ListChanged;
                    source.Add(new Feedback());
                    source.ListChanged += Feedbacks_ListChanged;
                    PropertyChanged(Properties.Resources.QuestionChoice_FeedbackChange);
                    break;
                case ListChangedType.ItemDeleted:
                    source.ListChanged -= Feedbacks_ListChanged;
                    source.RemoveAt(e.NewIndex);
                    source.ListChanged += Feedbacks_ListChanged;
                    PropertyChanged(Properties.Resources.QuestionChoice_FeedbackChange);
                    break;
            }
        }

        private void ClearAllCorrects()
        {
            // Uses Question directly, so it needs an assigned Question.
            foreach (var choice in Question.Choices)
                choice.Correct = false;

            // refresh the grid
            dataGridViewChoices.Refresh();
        }
    }
}
