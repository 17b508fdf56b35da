/*
 * Runs the course-authoring window. A tree has one root node that holds the Course, and the nodes
 * below it hold Page objects. Beside the tree, a tab control shows the course, page-info or
 * content editor for the selected node. Clipboard and undo commands act on whichever control has
 * focus: the course tree, the quiz tree, a text box or the HTML editor. Tree moves and inserts are
 * recorded as removal and insertion mementos in undoRedoHistory. cmdSave.Enabled serves as the
 * unsaved-changes flag that CheckSaveChanges reads before new, open, package, publish and close. A
 * course must be loaded through PopulateFileToApplication before page commands work, because that
 * method enables them and attaches the tree's change handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AboutDialogs;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.Editors;
using EditorIntegration;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Forms;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.Common;
using LearningCourse.Common.MessageManager;
using Licensing;
using NativeHelpers;
using NodeClipboard;
using NodeHistory;
using NodeUndo;
using PageTree;
using Runtime2;
using Utilities;
using Control = System.Windows.Forms.Control;

namespace LearningCourse
{
    public partial class MainForm : Office2007RibbonForm
    {
        #region Operations : Ribbon & Misc

        /// <summary>
        /// Moves the selected page one level deeper by making it the last child of its previous
        /// sibling. Example: with siblings A, B and C and B selected, B ends up as A's last child.
        /// The select and deselect handlers are detached so that setting SelectedNode mid-move does
        /// not rerun the tab switching in tvCourse_AfterNodeSelect or the page save in
        /// tvCourse_AfterNodeDeselect.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            tvCourse.AfterNodeSelect -= tvCourse_AfterNodeSelect;
            tvCourse.AfterNodeDeselect -= tvCourse_AfterNodeDeselect;

            // Index - 1 relies on a previous sibling existing; SetState_NodesNavigationCmds
            // disables cmdBack for a first child or an only child.
            Node prevNode = tvCourse.SelectedNode.Parent.Nodes[tvCourse.SelectedNode.Index - 1];

            // The removal and the insertion form one compound step, so a single Undo returns the
            // page to its old parent. The removal memento is taken while the node still sits in
            // its old position.
            undoRedoHistory.BeginCompoundDo();
            undoRedoHistory.Do(new NodeRemovalMemento(tvCourse.SelectedNode));

            // Appending at position Count puts the node after the sibling's existing children. The
            // next line reselects it through that new position.
            prevNode.Nodes.Insert(prevNode.Nodes.Count, tvCourse.SelectedNode);
            tvCourse.SelectedNode = prevNode.Nodes[prevNode.Nodes.Count - 1];
            undoRedoHistory.Do(new InsertedNodeMemento(tvCourse.SelectedNode));

            undoRedoHistory.EndCompoundDo();
            // Recomputes Forward and Back for the new position. The page now has a page as parent,
            // so Forward becomes available.
            SetState_NodesNavigationCmds();

            tvCourse.AfterNodeSelect += tvCourse_AfterNodeSelect;
            tvCourse.AfterNodeDeselect += tvCourse_AfterNodeDeselect;
        }
        /// <summary>
        /// Moves the selected page one level up, right after its former parent in the grandparent's
        /// list. Example: page B under A, where A sits at index 2 under the course node, ends at
        /// index 3 under the course node. It uses the same handler detaching and compound undo step
        /// as btnBack_Click.
        /// </summary>
        private void btnForward_Click(object sender, EventArgs e)
        {
            tvCourse.AfterNodeSelect -= tvCourse_AfterNodeSelect;
            tvCourse.AfterNodeDeselect -= tvCourse_AfterNodeDeselect;

            // The parent's index is read before the move, because the insert position is one past
            // where the parent sits among its own siblings.
            int index = tvCourse.SelectedNode.Parent.Index;

            undoRedoHistory.BeginCompoundDo();
            undoRedoHistory.Do(new NodeRemovalMemento(tvCourse.SelectedNode));

            // A grandparent is expected here: SetState_NodesNavigationCmds disables cmdForward
            // when the parent is nodeCourse.
            Node parentNode = tvCourse.SelectedNode.Parent.Parent;
            parentNode.Nodes.Insert(index + 1, tvCourse.SelectedNode);
            tvCourse.SelectedNode = parentNode.Nodes[index + 1];
            undoRedoHistory.Do(new InsertedNodeMemento(tvCourse.SelectedNode));

            undoRedoHistory.EndCompoundDo();
            SetState_NodesNavigationCmds();

            tvCourse.AfterNodeSelect += tvCourse_AfterNodeSelect;
            tvCourse.AfterNodeDeselect += tvCourse_AfterNodeDeselect;
        }
        /// <summary>
        /// Offers to save unsaved changes first. Cancel, which also covers a failed validation or
        /// save, stops the command; Yes, No or None go on to create a course. Errors from copying
        /// or loading are shown as messages.
        /// </summary>
        private void cmdCreateNewCourse_Executed(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = CheckSaveChanges();

                if (res != DialogResult.Cancel)
                {
                    CreateCourseDirectory();
                }
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
        }
        /// <summary>
        /// Uses the same save prompt as creating a course, then shows the open dialog. OpenCourse
        /// reports load errors itself, so this catch only sees errors from the prompt or the
        /// dialog.
        /// </summary>
        private void cmdOpen_Executed(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = CheckSaveChanges();

                if (res != DialogResult.Cancel)
                {
                    OpenCourse();
                }
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
        }
        /// <summary>
        /// Save As for the course folder. It copies the whole current course folder to the chosen
        /// folder and points Globals.CourseXmlPath at the course file in the copy. cmdSave_Executed
        /// then writes there.
        /// </summary>
        private void btnChangeCourseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = CheckSaveChanges();

                if (res != DialogResult.Cancel)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = StringResources.SelNewCourseFolder;
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        // If the chosen folder is the one the course already uses, a notice is
                        // shown and cmdSaveAs runs again. That re-enters this handler, which asks
                        // about changes again and reopens the folder dialog.
                        if (Globals.CourseFolderPath == fbd.SelectedPath)
                        {
                            MsgManager.Instance.Info(StringResources.SameFolder);
                            cmdSaveAs.Execute();
                        }
                        else
                        {
                            PageTreeHelper.CopyCourseDirectory(Globals.CourseFolderPath, fbd.SelectedPath);
                            Globals.CourseXmlPath = Path.Combine(fbd.SelectedPath, Const.courseFileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
        }
        /// <summary>
        /// Saves the page tree and then the Course XML, and clears cmdSave.Enabled, which tells the
        /// rest of the form that nothing is unsaved. CheckSaveChanges reads that flag right after
        /// running this command to tell a successful save from a failed one.
        /// </summary>
        private void cmdSave_Executed(object sender, EventArgs e)
        {
            try
            {
                // A grid cell that is still being edited is committed first, so its text reaches
                // the bound object before anything is written.
                Control c = NativeWindowHelper.GetFocusedControl();
                if (c is DataGridViewTextBoxEditingControl)
                {
                    (c as DataGridViewTextBoxEditingControl).EditingControlDataGridView.EndEdit();
                }
                // Validation of the current page runs when the sender is an ICommandSource, such
                // as a bound button. An invalid page returns without saving and leaves Save
                // enabled.
                if (sender is ICommandSource)
                {
                    if (!NativeWindowHelper.ValidateObject(CurrentPage))
                    {
                        return;
                    }
                }

                // Pages are saved before the course file. If the content tab is selected,
                // UpdateCurrentContentPanel then copies the editor HTML into the selected page and
                // saves that page.
                PageTreeHelper.SavePageTree(nodeCourse);
                UpdateCurrentContentPanel(tbcContainer.SelectedTab, tvCourse.SelectedNode);

                // nodeCourse.Tag holds the Course object that PopulateFileToApplication loaded.
                XmlUtil.Save<Course>(nodeCourse.Tag as Course, Globals.CourseXmlPath);

                cmdSave.Enabled = false;
            }
            catch (UnauthorizedAccessException)
            {
                // A write denial is reported together with the pages path. Save stays enabled, so
                // closing still prompts.
                MessageBoxEx.Show(Globals.PagesXmlPath + " " + StringResources.NoWritePermissions, StringResources.ApplicationName);
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
        }
        /// <summary>
        /// Sends Redo to the focused control. The course tree uses undoRedoHistory, any other
        /// AdvTree uses the quiz control's history, and the pinEdit control uses its own redo. Any
        /// other focused control is ignored.
        /// </summary>
        private void cmdRedo_Executed(object sender, EventArgs e)
        {
            Control c = NativeWindowHelper.GetFocusedControl();
            if (c is AdvTree)
            {
                // The trees are told apart by Name, not by reference, so any AdvTree whose Name
                // equals tvCourse's Name takes the course branch.
                if (c.Name == tvCourse.Name)
                {

                    if (undoRedoHistory.CanRedo)
                    {
                        undoRedoHistory.Redo();
                        // Both command states are refreshed, because a redo can make Undo
                        // available and use up the last Redo.
                        UpdateRedoUndoCmds();
                    }
                }
                else
                {
                    if (usrCtrlTestQuiz.history.CanRedo)
                    {
                        usrCtrlTestQuiz.history.Redo();
                        usrCtrlTestQuiz.UpdateUndoRedoCmdState();
                    }
                }
            }
            else if (c is Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl)
            {
                (c as Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl).EditRedo();
            }
        }
        /// <summary>
        /// Mirrors cmdRedo_Executed for the two trees. For other controls, a focused TextBox gets
        /// its own Undo instead of the pinEdit branch.
        /// </summary>
        private void cmdUndo_Executed(object sender, EventArgs e)
        {
            Control c = NativeWindowHelper.GetFocusedControl();
            if (c is AdvTree)
            {
                if (c.Name == tvCourse.Name)
                {
                    if (undoRedoHistory.CanUndo)
                    {
                        undoRedoHistory.Undo();
                        // UpdateRedoUndoCmds sets both Undo and Redo from the history, since
                        // undoing usually makes Redo available.
                        UpdateRedoUndoCmds();
                    }
                }
                else
                {
                    if (usrCtrlTestQuiz.history.CanUndo)
                    {
                        usrCtrlTestQuiz.history.Undo();
                        usrCtrlTestQuiz.UpdateUndoRedoCmdState();
                    }
                }
            }
            else if (c is TextBox)
            {
                (c as TextBox).Undo();
            }
        }
        /// <summary>
        /// Creates a page node and inserts it. With the course node selected, the page becomes the
        /// first top-level page; otherwise it goes right after the selected page among its
        /// siblings. Example: with the page at index 1 selected, the new page lands at index 2 in
        /// the same parent.
        /// </summary>
        private void cmdNewPage_Executed(object sender, EventArgs e)
        {
            Page pageContent = new Page();
            Node node = PageTreeHelper.CreatePageNode(pageContent);

            if (tvCourse.SelectedNode == nodeCourse)
            {
                nodeCourse.Nodes.Insert(0, node);
            }
            else
            {
                tvCourse.SelectedNode.Parent.Nodes.Insert(tvCourse.SelectedNode.Index + 1, node);
            }

            // The insert fires tvCourse_NodesChanged, which can remove the new node again in trial
            // mode once there are more than 10 pages. The template file and the undo memento are
            // only created for a node that kept its parent.
            if (node.Parent != null)
            {
                pageContent.SaveHtmlTemplate();
                undoRedoHistory.Do(new InsertedNodeMemento(node));
            }
        }
        /// <summary>
        /// Starts in-place editing on the first editable cell of the selected node.
        /// tvCourse_AfterCellEdit then stores the edited text as the page title or the course
        /// language title.
        /// </summary>
        private void cmdRenameCourse_Page_Executed(object sender, EventArgs e)
        {
            if (tvCourse.SelectedNode != null)
            {
                foreach (Cell cell in tvCourse.SelectedNode.Cells)
                {
                    if (cell.IsEditable)
                    {
                        tvCourse.SelectedNode.BeginEdit(tvCourse.SelectedNode.Cells.IndexOf(cell));
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// On the course tree, cut copies the selected subtree to the node clipboard, records a
        /// removal memento, removes the node and calls PageTreeOperations.DeleteAllPages on the
        /// clipboard copy. On the quiz tree, the node is copied and removed without an undo entry.
        /// Text inputs and the visible HTML editor use their own cut.
        /// </summary>
        private void cmdCut_Page_Executed(object sender, EventArgs e)
        {
            Control c = NativeWindowHelper.GetFocusedControl();
            if (c is AdvTree)
            {
                if (c.Name == tvCourse.Name)
                {
                    // The copy is stored before the memento and the removal, so the clipboard
                    // holds the subtree as it was in the tree.
                    ClipboardNodes.SetPageNode(tvCourse.SelectedNode.DeepCopy());
                    undoRedoHistory.Do(new NodeRemovalMemento(tvCourse.SelectedNode));
                    tvCourse.SelectedNode.Remove();
                    // Removing the node also raises tvCourse_NodesChanged, which marks the course
                    // unsaved and renumbers the pages that remain.
                    PageTreeOperations.DeleteAllPages(ClipboardNodes.GetPageNode());
                }
                else
                {
                    AdvTree treeTest = c as AdvTree;
                    ClipboardNodes.SetTestNode(treeTest.SelectedNode.DeepCopy());
                    treeTest.SelectedNode.Remove();
                }
            }
            else if (c is TextBox)
            {
                (c as TextBox).Cut();
            }
            else if (c is IntegerInput)
            {
                (c as IntegerInput).Cut();
            }
            else if (c is WebBrowser)
            {
                // The HTML editor is reached through usrCtrlHtmlEdit and is used only while
                // visible. A focused browser whose editor is hidden gets no cut.
                if (usrCtrlHtmlEdit.htmlEditor != null && usrCtrlHtmlEdit.htmlEditor.Visible)
                    usrCtrlHtmlEdit.htmlEditor.EditCut();
            }
        }
        /// <summary>
        /// A course-tree copy calls PageTreeOperations.LoadHtmlContent on the subtree before taking
        /// the deep copy, then enables Paste at once. A quiz-tree copy stores the node and reruns
        /// the quiz control's select handler for that node.
        /// </summary>
        private void cmdCopy_Page_Executed(object sender, EventArgs e)
        {
            try
            {
                Control c = NativeWindowHelper.GetFocusedControl();
                if (c is AdvTree)
                {
                    if (c.Name == tvCourse.Name)
                    {
                        PageTreeOperations.LoadHtmlContent(tvCourse.SelectedNode);
                        ClipboardNodes.SetPageNode(tvCourse.SelectedNode.DeepCopy());

                        PasteCommand.Enabled = true;
                    }
                    else
                    {
                        AdvTree treeTest = c as AdvTree;
                        ClipboardNodes.SetTestNode(treeTest.SelectedNode.DeepCopy());
                        usrCtrlTestQuiz.treeTest_AfterNodeSelect(treeTest, new AdvTreeNodeEventArgs(eTreeAction.Code, treeTest.SelectedNode));
                    }

                }
                else if (c is TextBox)
                {
                    (c as TextBox).Copy();
                }
                else if (c is IntegerInput)
                {
                    (c as IntegerInput).Copy();
                }
                else if (c is WebBrowser)
                {
                    if (usrCtrlHtmlEdit.htmlEditor != null && usrCtrlHtmlEdit.htmlEditor.Visible)
                        usrCtrlHtmlEdit.htmlEditor.EditCopy();
                }
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }

        }
        /// <summary>
        /// Each course-tree paste deep-copies the clipboard node again, so pasting twice inserts
        /// two separate subtrees. It uses the same placement as cmdNewPage_Executed: the first
        /// child of the course node, or right after the selected page.
        /// </summary>
        private void cmdPastePage_Executed(object sender, EventArgs e)
        {
            try
            {
                Control c = NativeWindowHelper.GetFocusedControl();
                if (c is AdvTree)
                {
                    if (c.Name == tvCourse.Name)
                    {
                        Node pasteNode = ClipboardNodes.GetPageNode().DeepCopy();
                        NativeWindowHelper.ClonePageTagsWithoutFileName(pasteNode);

                        if (tvCourse.SelectedNode == nodeCourse)
                        {
                            tvCourse.SelectedNode.Nodes.Insert(0, pasteNode);
                        }
                        else
                        {
                            tvCourse.SelectedNode.Parent.Nodes.Insert(tvCourse.SelectedNode.Index + 1, pasteNode);
                        }

                        // The undo memento and SaveAllPages only run if the pasted node kept its
                        // parent through the trial-mode page limit in tvCourse_NodesChanged.
                        if (pasteNode.Parent != null)
                        {
                            undoRedoHistory.Do(new InsertedNodeMemento(pasteNode));
                            PageTreeOperations.SaveAllPages(pasteNode);
                        }
                    }
                    else
                    {
                        // A quiz-tree paste depends on the node kinds. A question goes first under
                        // a selected pool or right after a selected question. A pool goes first
                        // under a selected test or right after a selected pool. Any other pairing
                        // inserts nothing.
                        AdvTree treeTest = c as AdvTree;
                        Node pasteNode = ClipboardNodes.GetTestNode().DeepCopy();

                        if (pasteNode.Tag is DataLayer.Question)
                        {
                            // Gives the pasted node its own Question object, separate from the one
                            // held in the clipboard copy.
                            pasteNode.Tag = (pasteNode.Tag as DataLayer.Question).Clone(); // clone
                            if (treeTest.SelectedNode.Tag is DataLayer.Content.QuestionPool)
                            {
                                treeTest.SelectedNode.Nodes.Insert(0, pasteNode);
                            }
                            else if (treeTest.SelectedNode.Tag is DataLayer.Question)
                            {
                                treeTest.SelectedNode.Parent.Nodes.Insert(treeTest.SelectedNode.Index + 1, pasteNode);
                            }
                        }
                        else if (pasteNode.Tag is DataLayer.Content.QuestionPool)
                        {
                            // The pool and each of its direct question children get cloned tags,
                            // so editing the pasted pool leaves the clipboard copy unchanged.
                            pasteNode.Tag = (pasteNode.Tag as DataLayer.Content.QuestionPool).Clone(); // clone
                            foreach (Node item in pasteNode.Nodes)
                            {
                                if (item.Tag is DataLayer.Question)
                                {
                                    item.Tag = (item.Tag as DataLayer.Question).Clone(); // clone
                                }
                            }
                            if (treeTest.SelectedNode.Tag is DataLayer.Test) // test
                            {
                                treeTest.SelectedNode.Nodes.Insert(0, pasteNode);
                            }
                            else if (treeTest.SelectedNode.Tag is DataLayer.Content.QuestionPool)
                            {
                                treeTest.SelectedNode.Parent.Nodes.Insert(treeTest.SelectedNode.Index + 1, pasteNode);
                            }
                        }
                    }

                }
                else if (c is TextBox)
                {
                    (c as TextBox).Paste();
                }
                else if (c is IntegerInput)
                {
                    (c as IntegerInput).Paste();
                }
                else if (c is WebBrowser)
                {
                    if (usrCtrlHtmlEdit.htmlEditor != null && usrCtrlHtmlEdit.htmlEditor.Visible)
                        usrCtrlHtmlEdit.htmlEditor.EditPaste();
                }
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
                // After a failed paste the command is disabled. Node selection or tree focus turns
                // it back on when the clipboard holds a page node.
                PasteCommand.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Handles the four scheme items and the base-colour picker, which are told apart by the
        /// type of CommandParameter. A string names an eOffice2007ColorScheme member and becomes
        /// the current scheme. A Color tints the stored scheme. Afterwards the tab strip background
        /// is copied from the renderer's form colour so the tabs match the ribbon.
        /// </summary>
        private void cmdColorScheme_Executed(object sender, EventArgs e)
        {
            ICommandSource menuItem = sender as ICommandSource;
            if (menuItem.CommandParameter is string)
            {
                eOffice2007ColorScheme colorScheme = (eOffice2007ColorScheme)Enum.Parse(typeof(eOffice2007ColorScheme), menuItem.CommandParameter.ToString());
                ribbonControl.Office2007ColorTable = _colorScheme = colorScheme;
                // Setting the picker to Transparent means SaveUserSettings stores no base colour.
                // RibbonPanelInit then applies the plain scheme on the next start.
                barBaseColor.SelectedColor = Color.Transparent;
            }
            else if (menuItem.CommandParameter is Color)
            {
                RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, _colorScheme, (Color)menuItem.CommandParameter);
            }

            tbcContainer.ColorScheme.TabBackground = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Form.BackColor;
            tbcContainer.ColorScheme.TabBackground2 = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Form.BackColor;

            Invalidate();
        }
        /// <summary>
        /// Opening the picker records the scheme currently in use and clears _colorSelected.
        /// Closing it without a choice restores that scheme, which undoes any hover preview.
        /// </summary>
        private void barBaseColor_ExpandChange(object sender, EventArgs e)
        {
            if (barBaseColor.Expanded)
            {
                _colorSelected = false;
                _colorScheme = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.InitialColorScheme;
                return;
            }
            if (!_colorSelected)
                ribbonControl.Office2007ColorTable = _colorScheme;
        }
        /// <summary>
        /// Hover preview: tints the scheme recorded when the picker opened with the hovered colour
        /// and updates the tabs, without committing anything.
        /// </summary>
        private void barBaseColor_ColorPreview(object sender, ColorPreviewEventArgs e)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, _colorScheme, e.Color);
            tbcContainer.ColorScheme.TabBackground = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Form.BackColor;
            tbcContainer.ColorScheme.TabBackground2 = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Form.BackColor;
        }
        /// <summary>
        /// The picked colour becomes the CommandParameter, so cmdColorScheme_Executed takes its Color
        /// branch.
        /// </summary>
        private void barBaseColor_SelectedColorChanged(object sender, EventArgs e)
        {
            // Marks a real choice, so barBaseColor_ExpandChange does not restore the old scheme
            // when the picker closes.
            _colorSelected = true;
            barBaseColor.CommandParameter = barBaseColor.SelectedColor;
        }
        /// <summary>
        /// Offers to save unsaved changes first. Cancel stops before the package dialog opens with
        /// the current course language.
        /// </summary>
        private void cmdPackage_Executed(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = CheckSaveChanges();

                if (res != DialogResult.Cancel)
                {
                    FrmPackage frmPackage = new FrmPackage(courseInfo.Language);
                    if (frmPackage.ShowDialog() == DialogResult.OK)
                    {
                        MsgManager.Instance.Info(StringResources.PackageComplete);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }

        }
        /// <summary>
        /// Runs after every insert into or removal from the tree once a course is loaded. Without a
        /// valid licence, the pages are counted, and past 10 the node named in the event is removed
        /// again. Every change marks the course unsaved, refreshes Package, Publish, Undo and Redo,
        /// and renumbers all page Ids from 1.
        /// </summary>
        private void tvCourse_NodesChanged(object sender, TreeNodeCollectionEventArgs e)
        {
            if (!LicenseChecker.IsLicenseKeyValid())
            {
                int pageCount = 0;
                NativeWindowHelper.CountNodes(nodeCourse, ref pageCount);
                if (pageCount > 10)
                {
                    e.Node.Remove();
                    MsgManager.Instance.Info(string.Format(StringResources.MaxPagesInTrialModeMsg, 10));
                }
            }
            cmdSave.Enabled = true;
            UpdatePackagePublishCmds();
            // The counter is a field because RenumberPages recurses and shares it. Resetting it
            // here restarts numbering at 1.
            pageCounter = 0;
            RenumberPages(nodeCourse);
        }
        /// <summary>
        /// Numbers the pages depth-first, giving each page its Id before its children. Example:
        /// top-level A with children A1 and A2, then B, gives A=1, A1=2, A2=3 and B=4. A node whose
        /// tag is not a Page is skipped together with its whole subtree.
        /// </summary>
        private void RenumberPages(Node parent)
        {
            foreach (Node child in parent.Nodes)
            {
                if (child.Tag is Page)
                {
                    pageCounter++;
                    (child.Tag as Page).Id = pageCounter.ToString();
                    RenumberPages(child);
                }
            }
        }
        /// <summary>
        /// Cancels the selection change while the current page fails validation, so the user stays
        /// on that page.
        /// </summary>
        private void tvCourse_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e)
        {
            if (!NativeWindowHelper.ValidateObject(CurrentPage)) e.Cancel = true;
        }

        #region Methods

        /// <summary>
        /// Shared handler for property changes raised by pages, the course language and questions.
        /// It updates whatever the property affects, then marks the course unsaved.
        /// </summary>
        public void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case LearningCourse.Common.Const.title:
                    {
                        if (CurrentPage != null)
                        {
                            // Cell 1 shows the page title and navigation image; cell 0 shows the
                            // contribute image.
                            tvCourse.SelectedNode.Cells[1].Text = CurrentPage.Title;
                        }
                    }
                    break;
                case LearningCourse.Common.Const.language:
                    {
                        // The course node text follows the language title.
                        nodeCourse.Text = courseInfo.Language.Title;
                        // The course tab reads the language again (Mono's binding source does not).
                        courseInfo.bindingSource.ResetBindings(false);
                    }
                    break;
                case LearningCourse.Common.Const.pagetype:
                    {
                        // Clearing tbiQuiz.Tag makes the next UpdateCurrentPanel call pick the
                        // editor for the new page type. The reset test is saved through
                        // UpdateCurrentContentPanel, and a new HTML template is written.
                        tbiQuiz.Tag = null;
                        if (CurrentPage != null)
                        {
                            CurrentPage.ResetTest();
                            UpdateCurrentContentPanel(tbiQuiz, tvCourse.SelectedNode);
                        }
                        CurrentPage.SaveHtmlTemplate();
                    }
                    break;
                case LearningCourse.Common.Const.contribute:
                    {
                        if (CurrentPage != null)
                        {
                            tvCourse.SelectedNode.Cells[0].Images.Image = CurrentPage.ContributeImage;
                        }
                    }
                    break;
                case LearningCourse.Common.Const.navigation:
                    {
                        if (CurrentPage != null)
                        {
                            tvCourse.SelectedNode.Cells[1].Images.Image = CurrentPage.NavigationImage;
                        }
                    }
                    break;
                default:
                    break;
            }
            cmdSave.Enabled = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Goes through Close, so MainForm_FormClosing still prompts for unsaved changes and
            // stores the window settings.
            this.Close();
        }
        /// <summary>
        /// Returns None when there are no unsaved changes, and Yes or No after the prompt. It
        /// returns Cancel when the user cancels, when the page fails validation before saving or
        /// when the save fails.
        /// </summary>
        private DialogResult CheckSaveChanges()
        {
            DialogResult res = DialogResult.None;
            if (cmdSave.Enabled)
            {
                res = MessageBoxEx.Show(StringResources.SaveChanges, StringResources.ApplicationName, MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    if (!NativeWindowHelper.ValidateObject(CurrentPage))
                        return DialogResult.Cancel;
                    // Runs the command so that cmdSave_Executed does the save; a successful save
                    // clears Save.
                    cmdSave.Execute(null);
                    // A save that fails leaves Save enabled.
                    if (cmdSave.Enabled)
                        return DialogResult.Cancel;
                }
            }
            return res;
        }
        private void UpdateRedoUndoCmds()
        {
            // Reads both states straight from the course-tree history. The quiz history keeps its
            // own command state through usrCtrlTestQuiz.
            RedoCommand.Enabled = undoRedoHistory.CanRedo;
            UndoCommand.Enabled = undoRedoHistory.CanUndo;
        }
        /// <summary>
        /// Builds a tab's panel once per selection. A null Tag means the panel is not built yet;
        /// setting Tag to true skips later calls until tvCourse_AfterNodeDeselect or a page-type
        /// change clears it. For the content tab, it loads or creates the page's Test, then shows
        /// the editor that matches PageType and hides the others.
        /// </summary>
        private void UpdateCurrentPanel(DevComponents.DotNetBar.TabItem item)
        {
            if (item.Tag == null)
            {
                if (item == tbiQuiz)
                {
                    // init panel
                    if (CurrentPage.Type != StringResources.PageTypeInformation)
                    {
                        // The test is loaded from the page's XML file only when that file exists
                        // and no test is in memory, so an edited CurrentPage.Test survives
                        // reselecting the page. If no test results, a new one with default
                        // messages is created.
                        if (!string.IsNullOrEmpty(CurrentPage.XmlFilePath) && File.Exists(CurrentPage.XmlFilePath) && CurrentPage.Test == null)
                            CurrentPage.Test = XmlUtil.Load<DataLayer.Test>(CurrentPage.XmlFilePath);
                        if (CurrentPage.Test == null)
                        {
                            CurrentPage.Test = new DataLayer.Test();
                            CurrentPage.SetTestDefaultMessages();
                        }
                    }


                    // display the panel that matches the page type
                    DataLayer.Question ques = null;
                    switch (CurrentPage.PageType)
                    {
                        case LearningCourse.Common.PageType.Page:
                        case LearningCourse.Common.PageType.Summary:
                            {
                                TrueFalseEditor.Visible = false;
                                MultipleChoiceEditor.Visible = false;
                                MatchingEditor.Visible = false;
                                usrCtrlCustomPageType.Visible = false;
                                ChoiceQuestionEditor.Visible = false;
                                usrCtrlTestQuiz.Visible = false;

                                // Page and summary types use the HTML editor. RenameFiles runs
                                // before the editor receives the page.
                                CurrentPage.RenameFiles();
                                usrCtrlHtmlEdit.Page = CurrentPage;
                                usrCtrlHtmlEdit.Visible = true;
                                usrCtrlHtmlEdit.BringToFront();
                            }
                            break;
                        case LearningCourse.Common.PageType.TF:
                            {
                                MultipleChoiceEditor.Visible = false;
                                MatchingEditor.Visible = false;
                                usrCtrlHtmlEdit.Visible = false;
                                ChoiceQuestionEditor.Visible = false;
                                usrCtrlTestQuiz.Visible = false;
                                usrCtrlCustomPageType.Visible = false;

                                // Single-question page types edit the first question of the first
                                // pool. The question's Type is set from the page type string.
                                ques = CurrentPage.Test.QuestionPool[0].Questions[0];
                                ques.Type = CurrentPage.Type;
                                TrueFalseEditor.Question = ques;
                                // The editor is added back to tbpContainer if it is no longer one
                                // of its controls.
                                if (!tbpContainer.Controls.Contains(TrueFalseEditor))
                                    tbpContainer.Controls.Add(TrueFalseEditor);
                                TrueFalseEditor.Visible = true;
                                TrueFalseEditor.BringToFront();
                            }
                            break;
                        case LearningCourse.Common.PageType.Matching:
                            {
                                TrueFalseEditor.Visible = false;
                                MultipleChoiceEditor.Visible = false;
                                usrCtrlHtmlEdit.Visible = false;
                                ChoiceQuestionEditor.Visible = false;
                                usrCtrlTestQuiz.Visible = false;
                                usrCtrlCustomPageType.Visible = false;

                                ques = CurrentPage.Test.QuestionPool[0].Questions[0];
                                ques.Type = CurrentPage.Type;
                                MatchingEditor.Question = ques;
                                if (!tbpContainer.Controls.Contains(MatchingEditor))
                                    tbpContainer.Controls.Add(MatchingEditor);
                                MatchingEditor.Visible = true;
                                MatchingEditor.BringToFront();
                            }
                            break;

                        case LearningCourse.Common.PageType.Choice:
                            {
                                TrueFalseEditor.Visible = false;
                                MatchingEditor.Visible = false;
                                usrCtrlHtmlEdit.Visible = false;
                                MultipleChoiceEditor.Visible = false;
                                usrCtrlTestQuiz.Visible = false;
                                usrCtrlCustomPageType.Visible = false;

                                ques = CurrentPage.Test.QuestionPool[0].Questions[0];
                                ChoiceQuestionEditor.Question = ques;
                                ques.Type = CurrentPage.Type;
                                if (!tbpContainer.Controls.Contains(ChoiceQuestionEditor))
                                    tbpContainer.Controls.Add(ChoiceQuestionEditor);
                                ChoiceQuestionEditor.Visible = true;
                                ChoiceQuestionEditor.BringToFront();
                            }
                            break;
                        case LearningCourse.Common.PageType.Multiple:
                            {
                                TrueFalseEditor.Visible = false;
                                MatchingEditor.Visible = false;
                                usrCtrlHtmlEdit.Visible = false;
                                ChoiceQuestionEditor.Visible = false;
                                usrCtrlTestQuiz.Visible = false;
                                usrCtrlCustomPageType.Visible = false;

                                ques = CurrentPage.Test.QuestionPool[0].Questions[0];
                                ques.Type = CurrentPage.Type;
                                MultipleChoiceEditor.Question = ques;
                                if (!tbpContainer.Controls.Contains(MultipleChoiceEditor))
                                    tbpContainer.Controls.Add(MultipleChoiceEditor);
                                MultipleChoiceEditor.Visible = true;
                                MultipleChoiceEditor.BringToFront();
                            }
                            break;
                        case LearningCourse.Common.PageType.Custom:
                            {
                                TrueFalseEditor.Visible = false;
                                MultipleChoiceEditor.Visible = false;
                                MatchingEditor.Visible = false;
                                usrCtrlHtmlEdit.Visible = false;
                                ChoiceQuestionEditor.Visible = false;
                                usrCtrlTestQuiz.Visible = false;
                                // Custom pages show usrCtrlCustomPageType; this method does not
                                // hand it the page.
                                usrCtrlCustomPageType.Visible = true;
                                usrCtrlCustomPageType.BringToFront();
                            }
                            break;
                        case LearningCourse.Common.PageType.Graded:
                        case LearningCourse.Common.PageType.Ungraded:
                            {
                                TrueFalseEditor.Visible = false;
                                MultipleChoiceEditor.Visible = false;
                                MatchingEditor.Visible = false;
                                usrCtrlHtmlEdit.Visible = false;
                                ChoiceQuestionEditor.Visible = false;
                                usrCtrlCustomPageType.Visible = false;

                                // Graded and ungraded tests give the whole page to the quiz
                                // control.
                                usrCtrlTestQuiz.Page = CurrentPage;
                                usrCtrlTestQuiz.Visible = true;
                                usrCtrlTestQuiz.BringToFront();
                            }
                            break;
                        default:
                            break;
                    }

                    // Subscribing makes question edits mark the course unsaved. Removing the
                    // handler first keeps one subscription when the same question is shown again.
                    if (ques != null)
                    {
                        ques.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(PropertyChanged);
                        ques.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(PropertyChanged);
                    }
                    item.Tag = true;
                }
                else if (item == tbiContent)
                {
                    // The page-info tab only needs the page bound to usrCtrlPageInfo.
                    usrCtrlPageInfo.Page = CurrentPage;
                    item.Tag = true;
                }
            }
        }
        /// <summary>
        /// Loads a course file into the tree. It picks the last visited or default language, reads
        /// that language's page list, rebuilds the nodes under nodeCourse and enables the course
        /// commands. Tree-change and focus handlers are detached during the rebuild, so loading
        /// does not mark the course unsaved or run into the trial page limit. The finally block
        /// clears undo history and reattaches those handlers on every exit.
        /// </summary>
        private void PopulateFileToApplication(string filepath)
        {
            XmlDocument pagesDoc;
            Course course;
            try
            {
                course = XmlUtil.Load<Course>(filepath);
                Language lang = course.GetLastVisitedLanguage() ?? course.GetDefaultLanguage();
                if (lang == null)
                {
                    MsgManager.Instance.Error(StringResources.CouldNotPopulateCourse, string.Empty);
                    return;
                }
                // The language file is found from the course file's folder: up one level, then
                // into the language code folder. Example: for X\data\course.xml with code en, the
                // directory is X\data\..\en, and the language file name is added to that.
                string langfilepath = Path.Combine(Directory.GetParent(filepath).FullName + @"\..\",
                                        Path.Combine(lang.Code, Const.langFileName));
                if (!File.Exists(langfilepath))
                {
                    MsgManager.Instance.Error(string.Format(StringResources.CouldNotGetTheLanguageFile, lang.LanguageName), string.Empty);
                    return;
                }
                pagesDoc = new XmlDocument();
                // With a null XmlResolver, the load does not fetch external DTDs or entities.
                pagesDoc.XmlResolver = null;
                pagesDoc.Load(langfilepath);

                // The pages are the Page children of the root xml element. A file without that
                // root gives null here and throws on the next call, which the catch block handles.
                XmlNode xmlLanguage = pagesDoc.SelectSingleNode(@"xml");
                XmlNodeList xmlPages = xmlLanguage.SelectNodes(@"Page");
                tvCourse.AfterNodeRemove -= new TreeNodeCollectionEventHandler(tvCourse_NodesChanged);
                tvCourse.AfterNodeInsert -= new TreeNodeCollectionEventHandler(tvCourse_NodesChanged);
                tvCourse.GotFocus -= new EventHandler(tvCourse_GotFocus);
                tvCourse.LostFocus -= new EventHandler(tvCourse_LostFocus);

                // BeginUpdate batches the rebuild into one repaint. A matching EndUpdate is
                // required, so the catch block also calls it.
                tvCourse.BeginUpdate();
                nodeCourse.Nodes.Clear();
                Globals.CourseXmlPath = filepath;
                Globals.CurrentLanguageCode = lang.Code;
                nodeCourse.Visible = true;
                nodeCourse.Text = lang.Title;
                // The Course object is kept on the root node; cmdSave_Executed writes it back from
                // there.
                nodeCourse.Tag = course;

                PageTreeHelper.LoadPageNodes(xmlPages, nodeCourse);
                tvCourse.EndUpdate();

                lblHelp.Visible = false;
                cmdSaveAs.Enabled = true;
                cmdNewPage.Enabled = true;
                cmdRename.Enabled = true;
                cmdPackage.Enabled = true;
                btnPublish.Enabled = true;
                tlpProperties.Visible = true;
                // The language goes to the course tab. Its title changes reach the root node text
                // through PropertyChanged.
                courseInfo.Language = lang;
                courseInfo.Language.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(PropertyChanged);
                courseInfo.Language.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(PropertyChanged);

                UpdatePackagePublishCmds();


                // Selecting the root node runs tvCourse_AfterNodeSelect, which shows the course
                // tab and sets the clipboard and navigation commands for it.
                tvCourse.SelectedNode = nodeCourse;
                tvCourse.Focus();
            }
            catch
            {
                // On failure, the tree leaves update mode, the commands that need a loaded course
                // are disabled and the exception goes on to the caller, which reports it.
                tvCourse.EndUpdate();
                cmdSave.Enabled = false;
                cmdPackage.Enabled = false;
                btnPublish.Enabled = false;

                throw;
            }
            finally
            {
                // History from the previous course is dropped, so Undo cannot act on nodes that
                // are no longer in the tree.
                undoRedoHistory.Clear();
                // Removing first keeps one handler each when a load returned before detaching them.
                tvCourse.AfterNodeRemove -= new TreeNodeCollectionEventHandler(tvCourse_NodesChanged);
                tvCourse.AfterNodeInsert -= new TreeNodeCollectionEventHandler(tvCourse_NodesChanged);
                tvCourse.GotFocus -= new EventHandler(tvCourse_GotFocus);
                tvCourse.LostFocus -= new EventHandler(tvCourse_LostFocus);
                tvCourse.AfterNodeRemove += new TreeNodeCollectionEventHandler(tvCourse_NodesChanged);
                tvCourse.AfterNodeInsert += new TreeNodeCollectionEventHandler(tvCourse_NodesChanged);
                tvCourse.GotFocus += new EventHandler(tvCourse_GotFocus);
                tvCourse.LostFocus += new EventHandler(tvCourse_LostFocus);
            }
        }
        /// <summary>
        /// Called from the constructor after InitializeComponent. It sets the question buttons'
        /// command parameters, centres the help label, and restores the colour scheme and panel
        /// widths from settings.
        /// </summary>
        private void RibbonPanelInit()
        {
            ChoiceButton.CommandParameter = StringResources.QuestionTypeChoice;
            MatchingButton.CommandParameter = StringResources.QuestionTypeMatching;
            MultipleChoiceButton.CommandParameter = StringResources.QuestionTypeChoiceMultiple;
            TrueFalseButton.CommandParameter = StringResources.QuestionTypeTF;

            // Centres the label horizontally and places it one label height above the middle.
            // Example: a 723 by 509 tab control and a 213 by 17 label give (361 - 106, 254 - 17) =
            // (255, 237).
            lblHelp.Location = new Point(tbcContainer.Width / 2 - lblHelp.Width / 2, tbcContainer.Height / 2 - lblHelp.Height);

            tbcContainer.TabStrip.AutoSelectAttachedControl = false;
            tbcContainer.TabStrip.TabStop = true;

            // A stored base colour other than Transparent tints the stored scheme; otherwise the
            // scheme is applied unchanged. The matching scheme menu item is then checked.
            if (Settings.Default.BaseColor != Color.Transparent)
            {
                barBaseColor.SelectedColor = Settings.Default.BaseColor;
                RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, Settings.Default.ColorTable, Settings.Default.BaseColor);
            }
            else
                ribbonControl.Office2007ColorTable = Settings.Default.ColorTable;

            switch (Settings.Default.ColorTable)
            {
                case eOffice2007ColorScheme.Blue:
                    barBlue.Checked = true;
                    break;
                case eOffice2007ColorScheme.Black:
                    barBlack.Checked = true;
                    break;
                case eOffice2007ColorScheme.Silver:
                    barSilver.Checked = true;
                    break;
                case eOffice2007ColorScheme.VistaGlass:
                    barVistaGlass.Checked = true;
                    break;
                default:
                    break;
            }
            // Restores the widths that SaveUserSettings stored when the form last closed.
            tvCourse.Width = Settings.Default.SplitterLocation;
            usrCtrlTestQuiz.TreeViewWidth = Settings.Default.QuizTreeViewWidth;
            tbcContainer.ColorScheme.TabBackground = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Form.BackColor;
            tbcContainer.ColorScheme.TabBackground2 = ((Office2007Renderer)GlobalManager.Renderer).ColorTable.Form.BackColor;
        }
        /// <summary>
        /// Called from MainForm_FormClosing only when the close goes ahead. It stores the values
        /// that RibbonPanelInit reads on the next start.
        /// </summary>
        private void SaveUserSettings()
        {

            Settings.Default.SplitterLocation = tvCourse.Width;
            Settings.Default.QuizTreeViewWidth = usrCtrlTestQuiz.TreeViewWidth;
            Settings.Default.ColorTable = _colorScheme;
            Settings.Default.BaseColor = barBaseColor.SelectedColor;
            Settings.Default.Save();
        }
        /// <summary>
        /// Forward moves a page up a level, so it is disabled for top-level pages. Back needs a
        /// previous sibling, so it is disabled for a first child or an only child. Example: the
        /// second of three top-level pages gets Back enabled and Forward disabled.
        /// </summary>
        private void SetState_NodesNavigationCmds()
        {
            cmdForward.Enabled = true;
            cmdBack.Enabled = true;
            if (tvCourse.SelectedNode.Parent == nodeCourse)
                cmdForward.Enabled = false;

            if (tvCourse.SelectedNode.Parent.Nodes.Count <= 1 || tvCourse.SelectedNode.Index == 0)
                cmdBack.Enabled = false;

        }
        /// <summary>
        /// Saves a page that is leaving the content tab. For information and summary pages, the
        /// editor HTML becomes FileContent; other types get a null FileContent. The page is then
        /// saved. The root node and detached nodes have no parent and are skipped.
        /// </summary>
        private void UpdateCurrentContentPanel(DevComponents.DotNetBar.TabItem item, Node node)
        {
            if (node == null || node.Parent == null) return;

            if (item == tbiQuiz && node.Tag is Page)
            {
                Page page = node.Tag as Page;
                if (page.Type == StringResources.PageTypeInformation || page.Type == StringResources.PageTypeSummary)
                {
                    page.FileContent = usrCtrlHtmlEdit.HtmlText;
                }
                else
                {
                    page.FileContent = null;
                }
                page.Save();
            }
        }

        private void UpdatePackagePublishCmds()
        {

            // Package and Publish need at least one top-level page under the course node.
            if (nodeCourse.Nodes.Count > 0)
            {
                btnPublish.Enabled = true;
                cmdPackage.Enabled = true;
            }
            else
            {
                btnPublish.Enabled = false;
                cmdPackage.Enabled = false;
            }
            UpdateRedoUndoCmds();
        }
        /// <summary>
        /// Load errors are reported here rather than passed on. InvalidOperationException and
        /// XmlException show the unknown-format message; other errors show their own text.
        /// </summary>
        private void OpenCourse()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Filter =
   @"XML files (*.xml;*.XML)|*.xml;*.XML|All files (*.*)|*.*";
            fileDialog.InitialDirectory = Settings.Default.LastOpenedCoursePath;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    PopulateFileToApplication(fileDialog.FileName);
                }
                catch (InvalidOperationException ex)
                {
                    MsgManager.Instance.Error(StringResources.UnknownCourseFormat, ex.ToString());
                }
                catch (XmlException xmlE)
                {
                    MsgManager.Instance.Error(StringResources.UnknownCourseFormat, xmlE.ToString());
                }
                catch (Exception ex)
                {
                    MsgManager.Instance.Error(ex.Message, ex.ToString());
                }
            }
        }
        /// <summary>
        /// Copies the course template into the chosen folder and opens the copied course file. If a
        /// course folder already exists there, it is used only after the user confirms.
        /// </summary>
        private void CreateCourseDirectory()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = StringResources.SelNewCourseFolder;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                bool useFolder = false;
                if (Directory.Exists(Path.Combine(fbd.SelectedPath, Const.coursename)))
                {
                    if (MessageBoxEx.Show(StringResources.CourseFolderAlreadyExists, StringResources.ApplicationName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        useFolder = true;
                }
                else
                    useFolder = true;

                if (useFolder)
                {
                    try
                    {
                        // The finally block restores the cursor even when copying or loading
                        // throws. The exception then reaches cmdCreateNewCourse_Executed, which
                        // reports it.
                        Cursor.Current = Cursors.WaitCursor;
                        PageTreeHelper.CopyCourseDirectory(Globals.CourseTemplatePath, fbd.SelectedPath);
                        PopulateFileToApplication(Path.Combine(fbd.SelectedPath, Const.coursexml));
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The form is built disabled in InitializeComponent and is enabled here once the licence
        /// check passes or the licence dialog closes.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            tbpContainer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // BeginInvoke queues the signal on the named wait handle to run from the message loop
            // instead of inside this handler.
            BeginInvoke(new MethodInvoker(delegate
            {
                using (EventWaitHandle ewh = new EventWaitHandle(false, EventResetMode.ManualReset, "Global/AT.TimeOut"))
                {
                    ewh.Set();
                }
            }));
            // The licence dialog appears when the key is invalid or the stored LicenseInfo value
            // is 10 or more. If the dialog is not confirmed, the form is enabled and then closed.
            if (!LicenseChecker.IsLicenseKeyValid() || IsolatedStorageSettings.Default.LicenseInfo >= 10u)
            {
                FrmLicense frmLc = new FrmLicense();
                if (frmLc.ShowDialog() == DialogResult.OK)
                {
                    this.Enabled = true;
                }
                else
                {
                    // Closing the main form ends the program; Mono closes no disabled form.
                    this.Enabled = true;
                    this.Close();
                }
            }
            else
            {
                this.Enabled = true;
                // 10 * 60 * 1000 milliseconds is ten minutes. Because this is a
                // System.Timers.Timer, Elapsed runs on a thread-pool thread, not the UI thread.
                System.Timers.Timer timer = new System.Timers.Timer(10*60*1000);
                timer.Elapsed += EditorMediaHelper.OnLicenseTimerElapsed;
                timer.Start();
            }
        }

        private void tbcContainer_TabSelectedChanging(object sender, DevComponents.DotNetBar.TabStripTabChangingEventArgs e)
        {
            // Cancels the tab change while the current page is invalid; a cancelled change does
            // nothing more.
            if (!NativeWindowHelper.ValidateObject(CurrentPage)) { e.Cancel = true; return; }
            QuestionButton.Enabled = false;
            QuestionPoolButton.Enabled = false;

            // Builds the panel for the tab being opened, then saves the selected page's content
            // from the tab being left.
            UpdateCurrentPanel(e.NewTab);
            UpdateCurrentContentPanel(e.OldTab, tvCourse.SelectedNode);
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel from CheckSaveChanges, which includes a failed validation or save, keeps the
            // window open. Any other answer stores the window settings and lets it close.
            DialogResult res = CheckSaveChanges();

            if (res == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            SaveUserSettings();
        }
        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }
        private void warningBox_CloseClick(object sender, EventArgs e)
        {
            warningBox.Visible = false;
        }
        #endregion

        private void ctxTreeMenu_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Without a selected node, the tree's context menu is not shown, because its commands
            // act on SelectedNode.
            if (tvCourse.SelectedNode == null)
                e.Cancel = true;
        }
        #region help

        private void cmdHelp_Executed(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Builds the help file path from the application folder. A missing file is reported; an
        /// existing one is opened with Process.Start, and any failure there is shown as a message.
        /// </summary>
        private static void ShowHelp()
        {
            string helpPath = Path.Combine(jalteNo.AuthoringTool.Common.AppUtils.ApplicationPath, ResourceLookup.GetString(1400));
            if (!File.Exists(helpPath))
            {
                MsgManager.Instance.Error(string.Format(StringResources.FileNotExists, helpPath), string.Empty);
                return;
            }
            try
            {
                Process.Start(helpPath);
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
        }
        #endregion

        private void lblHelp_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            // A link in the help label shown before a course is loaded runs the same open command
            // as the menu.
            cmdOpen.Execute();
        }
    }
}
