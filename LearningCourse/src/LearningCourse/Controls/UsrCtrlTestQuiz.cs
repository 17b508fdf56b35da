using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataLayer;
using DataLayer.Content;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.Common.UndoRedo;
using NodeClipboard;
using NodeHistory;
using NodeUndo;

namespace LearningCourse.Controls
{
    /// <summary>
    /// Editor of a quiz or test page: a tree of the page's test, its question pools and their
    /// questions, and beside it the editor for the selected question's type. The main form's
    /// question buttons add to the tree and its cut, copy, paste, undo and redo act on it.
    /// </summary>
    public class UsrCtrlTestQuiz : UserControlBase
    {
        private IContainer components;
        private AdvTree treeTest;
        private Node nodeTest;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel pnlEditor;
        private UsrCtrlTrueFalseType trueFalseEditor;
        private UsrCtrlQuestionChoice choiceEditor;
        private UsrCtrlMultipleChoice multipleChoiceEditor;
        private UsrCtrlQuestionMatching matchingEditor;

        public UndoRedoHistory<Node> history;

        private MainForm mainForm;
        // Nodes that have left the tree. Only these come back by undo or redo; any other inserted
        // node is a new question or pool, or a paste, and becomes a history step.
        private readonly HashSet<Node> removedNodes = new HashSet<Node>();
        // Taken while the selected node is still in the tree, for the step of a cut.
        private NodeRemovalMemento selectedRemoval;
        private Node selectedRemovalNode;
        // The clipboard node seen last. A cut puts a new one there just before it removes the
        // selected node; undo and redo leave it alone.
        private Node clipboardNode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeTest = new DevComponents.AdvTree.AdvTree();
            this.nodeTest = new DevComponents.AdvTree.Node();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.trueFalseEditor = new LearningCourse.Controls.UsrCtrlTrueFalseType();
            this.choiceEditor = new LearningCourse.Controls.UsrCtrlQuestionChoice();
            this.multipleChoiceEditor = new LearningCourse.Controls.UsrCtrlMultipleChoice();
            this.matchingEditor = new LearningCourse.Controls.UsrCtrlQuestionMatching();
            ((System.ComponentModel.ISupportInitialize)(this.treeTest)).BeginInit();
            this.pnlEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeTest
            // 
            this.treeTest.BackColor = System.Drawing.Color.White;
            this.treeTest.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeTest.Name = "treeTest";
            this.treeTest.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeTest});
            this.treeTest.Size = new System.Drawing.Size(200, 482);
            this.treeTest.TabIndex = 0;
            this.treeTest.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeTest_AfterNodeSelect);
            this.treeTest.GotFocus += new System.EventHandler(this.treeTest_GotFocus);
            this.treeTest.LostFocus += new System.EventHandler(this.treeTest_LostFocus);
            // 
            // nodeTest
            // 
            this.nodeTest.Expanded = true;
            this.nodeTest.Name = "nodeTest";
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(200, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 482);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.trueFalseEditor);
            this.pnlEditor.Controls.Add(this.choiceEditor);
            this.pnlEditor.Controls.Add(this.multipleChoiceEditor);
            this.pnlEditor.Controls.Add(this.matchingEditor);
            this.pnlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditor.Location = new System.Drawing.Point(203, 0);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(518, 482);
            this.pnlEditor.TabIndex = 2;
            // 
            // trueFalseEditor, choiceEditor, multipleChoiceEditor, matchingEditor
            // 
            foreach (UserControlBase editor in new UserControlBase[] { this.trueFalseEditor, this.choiceEditor, this.multipleChoiceEditor, this.matchingEditor })
            {
                editor.AutoScroll = true;
                editor.BackColor = System.Drawing.Color.White;
                editor.Dock = System.Windows.Forms.DockStyle.Fill;
                editor.Padding = new System.Windows.Forms.Padding(10);
                editor.Visible = false;
            }
            // 
            // UsrCtrlTestQuiz
            // 
            this.Controls.Add(this.pnlEditor);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.treeTest);
            this.Name = "UsrCtrlTestQuiz";
            this.Size = new System.Drawing.Size(721, 482);
            ((System.ComponentModel.ISupportInitialize)(this.treeTest)).EndInit();
            this.pnlEditor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public UsrCtrlTestQuiz()
        {
            InitializeComponent();
            history = new UndoRedoHistory<Node>(nodeTest);
        }

        public int TreeViewWidth
        {
            get { return treeTest.Width; }
            set { treeTest.Width = value; }
        }

        /// <summary>
        /// Shows the page's test (the main form has loaded or created it) and starts a new history.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Page Page
        {
            set
            {
                if (mainForm == null && (mainForm = FindForm() as MainForm) != null)
                {
                    mainForm.QuestionPoolButton.Click += new EventHandler(QuestionPoolButton_Click);
                    foreach (ButtonItem button in new ButtonItem[] { mainForm.TrueFalseButton, mainForm.ChoiceButton, mainForm.MultipleChoiceButton, mainForm.MatchingButton })
                        button.Click += new EventHandler(QuestionButton_Click);
                }

                treeTest.AfterNodeInsert -= new TreeNodeCollectionEventHandler(treeTest_AfterNodeInsert);
                treeTest.AfterNodeRemove -= new TreeNodeCollectionEventHandler(treeTest_AfterNodeRemove);
                treeTest.SelectedNode = null;
                treeTest.BeginUpdate();
                nodeTest.Nodes.Clear();
                nodeTest.Text = value.Title;
                nodeTest.Tag = value.Test;
                foreach (QuestionPool pool in value.Test.QuestionPool)
                {
                    Node poolNode = CreateNode(pool);
                    foreach (Question question in pool.Questions)
                        poolNode.Nodes.Add(CreateNode(question));
                    nodeTest.Nodes.Add(poolNode);
                }
                treeTest.EndUpdate();
                history.Clear();
                removedNodes.Clear();
                treeTest.AfterNodeInsert += new TreeNodeCollectionEventHandler(treeTest_AfterNodeInsert);
                treeTest.AfterNodeRemove += new TreeNodeCollectionEventHandler(treeTest_AfterNodeRemove);

                treeTest.SelectedNode = nodeTest;
            }
        }

        private static Node CreateNode(object tag)
        {
            Node node = new Node();
            node.Tag = tag;
            node.Expanded = true;
            // A question shows its type; one without a type (a new page's first) shows "Question".
            if (tag is QuestionPool)
                node.Text = "Question pool";
            else
                node.Text = string.IsNullOrEmpty((tag as Question).Type) ? "Question" : (tag as Question).Type;
            return node;
        }

        /// <summary>
        /// Runs on selection, and from the main form after a copy. Shows the question's editor and
        /// sets the commands for the selected node.
        /// </summary>
        public void treeTest_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (e.Node != null)
            {
                clipboardNode = ClipboardNodes.GetTestNode();
                TakeSelectedRemoval();
            }
            ShowEditor(e.Node == null ? null : e.Node.Tag as Question);
            SetCommandStates();
        }

        private void TakeSelectedRemoval()
        {
            Node node = treeTest.SelectedNode;
            if (node != null && node.Parent != null)
            {
                selectedRemovalNode = node;
                selectedRemoval = new NodeRemovalMemento(node);
            }
        }

        private void ShowEditor(Question question)
        {
            UserControlBase editor = null;
            if (question != null)
            {
                if (question.Type == StringResources.QuestionTypeTF)
                {
                    trueFalseEditor.Question = question;
                    editor = trueFalseEditor;
                }
                else if (question.Type == StringResources.QuestionTypeChoice)
                {
                    choiceEditor.Question = question;
                    editor = choiceEditor;
                }
                else if (question.Type == StringResources.QuestionTypeChoiceMultiple)
                {
                    multipleChoiceEditor.Question = question;
                    editor = multipleChoiceEditor;
                }
                else if (question.Type == StringResources.QuestionTypeMatching)
                {
                    matchingEditor.Question = question;
                    editor = matchingEditor;
                }
            }
            foreach (System.Windows.Forms.Control control in pnlEditor.Controls)
                control.Visible = control == editor;
        }

        /// <summary>
        /// Pools go into the test and questions into a pool, as a paste does. The clipboard and
        /// edit commands are set only while the tree has the focus, because the course tree and
        /// the text boxes share them.
        /// </summary>
        private void SetCommandStates()
        {
            if (mainForm == null) return;
            object tag = treeTest.SelectedNode == null ? null : treeTest.SelectedNode.Tag;
            mainForm.QuestionPoolButton.Enabled = tag is Test || tag is QuestionPool;
            mainForm.QuestionButton.Enabled = tag is QuestionPool || tag is Question;
            if (!treeTest.Focused) return;

            object clipboardTag = ClipboardNodes.GetTestNode().Tag;
            mainForm.CutCommand.Enabled = tag is QuestionPool || tag is Question;
            mainForm.CopyCommand.Enabled = mainForm.CutCommand.Enabled;
            mainForm.PasteCommand.Enabled = clipboardTag is Question ? mainForm.QuestionButton.Enabled
                : clipboardTag is QuestionPool && mainForm.QuestionPoolButton.Enabled;
            UpdateUndoRedoCmdState();
        }

        public void UpdateUndoRedoCmdState()
        {
            if (mainForm == null) return;
            mainForm.RedoCommand.Enabled = history.CanRedo;
            mainForm.UndoCommand.Enabled = history.CanUndo;
        }

        private void treeTest_GotFocus(object sender, EventArgs e)
        {
            SetCommandStates();
        }

        /// <summary>
        /// As for the course tree: the commands go back to the control that takes the focus.
        /// </summary>
        private void treeTest_LostFocus(object sender, EventArgs e)
        {
            if (mainForm == null) return;
            mainForm.CutCommand.Enabled = true;
            mainForm.CopyCommand.Enabled = true;
            mainForm.PasteCommand.Enabled = true;
            mainForm.UndoCommand.Enabled = true;
            mainForm.RedoCommand.Enabled = true;
        }

        private void QuestionPoolButton_Click(object sender, EventArgs e)
        {
            Add(CreateNode(new QuestionPool()));
        }

        /// <summary>
        /// The four question buttons carry their question type as CommandParameter.
        /// </summary>
        private void QuestionButton_Click(object sender, EventArgs e)
        {
            Question question = new Question();
            question.Type = (sender as ButtonItem).CommandParameter as string;
            Add(CreateNode(question));
        }

        /// <summary>
        /// Appends the node to the selected test or pool, or puts it after the selected node of its
        /// own kind, and selects it. The insert handler records the step.
        /// </summary>
        private void Add(Node node)
        {
            Node selected = treeTest.SelectedNode;
            if (node.Tag is QuestionPool ? selected.Tag is Test : selected.Tag is QuestionPool)
                selected.Nodes.Add(node);
            else
                selected.Parent.Nodes.Insert(selected.Index + 1, node);
            treeTest.SelectedNode = node;
        }

        private void treeTest_AfterNodeInsert(object sender, TreeNodeCollectionEventArgs e)
        {
            if (!removedNodes.Contains(e.Node))
                history.Do(new InsertedNodeMemento(e.Node));
            TreeChanged();
        }

        private void treeTest_AfterNodeRemove(object sender, TreeNodeCollectionEventArgs e)
        {
            if (e.Node == selectedRemovalNode && ClipboardNodes.GetTestNode() != clipboardNode)
            {
                history.Do(selectedRemoval);
                selectedRemovalNode = null;
            }
            removedNodes.Add(e.Node);
            TreeChanged();
        }

        /// <summary>
        /// Rebuilds the test's pools and questions from the tree, so that Save writes what the tree
        /// shows.
        /// </summary>
        private void TreeChanged()
        {
            clipboardNode = ClipboardNodes.GetTestNode();
            TakeSelectedRemoval();

            Test test = nodeTest.Tag as Test;
            test.QuestionPool.Clear();
            foreach (Node poolNode in nodeTest.Nodes)
            {
                QuestionPool pool = poolNode.Tag as QuestionPool;
                pool.Questions.Clear();
                foreach (Node questionNode in poolNode.Nodes)
                    pool.Questions.Add(questionNode.Tag as Question);
                test.QuestionPool.Add(pool);
            }
            SetCommandStates();
            PropertyChanged("Test");
        }
    }
}
