using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Resources;
using LearningCourse.Common.MessageManager;
using LearningCourse.Common.UndoRedo;
using NativeHelpers;
using NodeClipboard;
using NodeHistory;
using NodeUndo;
using Notifications;
using Runtime2;
using AppResources = jalteNo.AuthoringTool.Properties.Resources;

namespace LearningCourse
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private int pageCounter;

        private DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme _colorScheme;

        private bool _colorSelected;

        private LearningCourse.Common.UndoRedo.UndoRedoHistory<DevComponents.AdvTree.Node>
            undoRedoHistory;

        private DevComponents.DotNetBar.RibbonPanel
            ribbonPanel1;

        private DevComponents.DotNetBar.RibbonBar
            ribbonBarClipboard;

        private DevComponents.DotNetBar.RibbonTabItem
            ribbonTabHome;

        private DevComponents.DotNetBar.Office2007StartButton
            startButton;

        private DevComponents.DotNetBar.ItemContainer
            menuContainer;

        private DevComponents.DotNetBar.ItemContainer
            menuTopContainer;

        private DevComponents.DotNetBar.ItemContainer
            menuItemsContainer;

        private DevComponents.DotNetBar.ButtonItem
            btnNewCourse;

        private DevComponents.DotNetBar.ButtonItem
            btnOpen;

        private DevComponents.DotNetBar.ButtonItem
            btnSave;

        private DevComponents.DotNetBar.ItemContainer
            menuBottomContainer;

        private DevComponents.DotNetBar.ButtonItem
            btnExit;

        private DevComponents.DotNetBar.LabelItem
            lblStatus;

        private DevComponents.AdvTree.AdvTree
            tvCourse;

        private DevComponents.AdvTree.NodeConnector
            nodeConnector;

        private DevComponents.DotNetBar.ElementStyle
            nodeStyle;

        private DevComponents.DotNetBar.ExpandableSplitter
            splitter;

        private LearningCourse.Controls.UsrCtrlPageInfo
            usrCtrlPageInfo;

        private DevComponents.DotNetBar.ContextMenuBar
            contextMenuBar;

        private DevComponents.DotNetBar.ButtonItem
            ctxTreeMenu;

        private DevComponents.DotNetBar.ButtonItem
            ctxCut;

        private DevComponents.DotNetBar.ButtonItem
            btnQuickSave;

        private DevComponents.DotNetBar.ButtonItem
            btnPaste;

        private DevComponents.DotNetBar.ItemContainer
            clipboardContainer;

        private DevComponents.DotNetBar.ButtonItem
            btnCut;

        private DevComponents.DotNetBar.ButtonItem
            btnCopy;

        private DevComponents.DotNetBar.ButtonItem
            ctxCopy;

        private DevComponents.DotNetBar.ButtonItem
            ctxPaste;

        private DevComponents.DotNetBar.ButtonItem
            ctxNewPage;

        private DevComponents.DotNetBar.Command
            cmdNewPage;

        private DevComponents.DotNetBar.SuperTooltip
            superTooltip;

        private DevComponents.DotNetBar.ButtonItem
            btnSaveAs;

        private DevComponents.DotNetBar.Command
            cmdSaveAs;

        private DevComponents.DotNetBar.Command
            cmdOpen;

        private DevComponents.DotNetBar.Command
            cmdCreateNewCourse;

        private DevComponents.DotNetBar.RibbonBar
            ribbonBarPages;

        private DevComponents.DotNetBar.ButtonItem
            btnNewPage;

        private DevComponents.DotNetBar.ButtonItem
            btnQuickOpen;

        private DevComponents.DotNetBar.ButtonItem
            btnBack;

        private DevComponents.DotNetBar.ButtonItem
            btnForward;

        private DevComponents.DotNetBar.ButtonItem
            ctxBack;

        private DevComponents.DotNetBar.ButtonItem
            ctxForward;

        private DevComponents.DotNetBar.ItemContainer
            navigationContainer;

        private DevComponents.DotNetBar.Command
            cmdForward;

        private DevComponents.DotNetBar.Command
            cmdBack;

        private DevComponents.DotNetBar.TabControl
            tbcContainer;

        private DevComponents.DotNetBar.TabControlPanel
            tbpPageInfo;

        private DevComponents.DotNetBar.TabItem
            tbiContent;

        private DevComponents.DotNetBar.TabControlPanel
            tbpContainer;

        private DevComponents.DotNetBar.TabItem
            tbiQuiz;

        private DevComponents.DotNetBar.LabelItem
            lblRibbonSpacer;

        private DevComponents.DotNetBar.ButtonItem
            btnColorScheme;

        private DevComponents.DotNetBar.ButtonItem
            barBlue;

        private DevComponents.DotNetBar.ButtonItem
            barSilver;

        private DevComponents.DotNetBar.ButtonItem
            barBlack;

        private DevComponents.DotNetBar.ColorPickerDropDown
            barBaseColor;

        private DevComponents.DotNetBar.Command
            cmdColorScheme;

        private LearningCourse.Controls.UsrCtrlPageContent
            usrCtrlHtmlEdit;

        public DevComponents.DotNetBar.RibbonControl
            ribbonControl;

        private DevComponents.DotNetBar.ButtonItem
            barVistaGlass;

        private DevComponents.DotNetBar.ButtonItem
            btnAbout;

        private DevComponents.AdvTree.Node
            nodeCourse;

        private DevComponents.DotNetBar.RibbonBar
            ribbonBarPublish;

        private DevComponents.DotNetBar.ButtonItem
            btnPublish;

        private LearningCourse.Controls.UsrCtrlTestQuiz
            usrCtrlTestQuiz;

        public DevComponents.DotNetBar.Command
            cmdSave;

        public DevComponents.DotNetBar.ButtonItem
            btnUndo;

        public DevComponents.DotNetBar.ButtonItem
            btnRedo;

        private LearningCourse.Controls.UsrCtrlCustomPageType
            usrCtrlCustomPageType;

        internal DevComponents.DotNetBar.Command
            PasteCommand;

        internal DevComponents.DotNetBar.Command
            CutCommand;

        internal DevComponents.DotNetBar.Command
            CopyCommand;

        internal DevComponents.DotNetBar.Command
            UndoCommand;

        internal DevComponents.DotNetBar.Command
            RedoCommand;

        internal DevComponents.DotNetBar.Command
            PlaceholderCommand;

        private DevComponents.DotNetBar.LabelX
            lblHelp;

        private DevComponents.DotNetBar.ButtonItem
            btnPackageMenu;

        private DevComponents.DotNetBar.Command
            cmdPackage;

        private DevComponents.DotNetBar.ButtonItem
            btnPackage;

        internal LearningCourse.Controls.UsrCtrlMultipleChoice
            MultipleChoiceEditor;

        internal LearningCourse.Controls.UsrCtrlTrueFalseType
            TrueFalseEditor;

        internal LearningCourse.Controls.UsrCtrlQuestionMatching
            MatchingEditor;

        internal LearningCourse.Controls.UsrCtrlQuestionChoice
            ChoiceQuestionEditor;

        private DevComponents.DotNetBar.ButtonItem
            btnHelp;

        private DevComponents.DotNetBar.RibbonBar
            ribbonBarQuestions;

        internal DevComponents.DotNetBar.ButtonItem
            QuestionPoolButton;

        internal DevComponents.DotNetBar.ButtonItem
            QuestionButton;

        internal DevComponents.DotNetBar.ButtonItem
            TrueFalseButton;

        internal DevComponents.DotNetBar.ButtonItem
            ChoiceButton;

        internal DevComponents.DotNetBar.ButtonItem
            MultipleChoiceButton;

        internal DevComponents.DotNetBar.ButtonItem
            MatchingButton;

        private DevComponents.DotNetBar.Controls.WarningBox
            warningBox;

        private DevComponents.DotNetBar.ButtonItem
            ctxRename;

        private DevComponents.DotNetBar.Command
            cmdRename;

        private System.Windows.Forms.ToolTip toolTip;

        private DevComponents.DotNetBar.TabControlPanel
            tbpCourse;

        private DevComponents.DotNetBar.TabItem
            tbiCourse;

        private LearningCourse.Controls.UsrCtrlCourseInfo
            courseInfo;

        private System.Windows.Forms.Panel pnlBackground;

        private System.Windows.Forms.Panel tlpProperties;

        public MainForm()
        {
            InitializeComponent();
            WarningNotifier.SetWarningBox(warningBox);
            RibbonPanelInit();

            undoRedoHistory = new LearningCourse.Common.UndoRedo.UndoRedoHistory<Node>(nodeCourse);
            tbiCourse.Image = AppResources.Learn16x16;
            tbiContent.Image = ImageResources.Page16x16;
        }


        #region properties

        public Page CurrentPage
        {
            get
            {
                if (tvCourse.SelectedNode == null) return null;
                if (tvCourse.SelectedNode.Tag is Page)
                    return tvCourse.SelectedNode.Tag as Page;
                return null;
            }
        }

        #endregion


        #region Control_Events


        private void tvCourse_AfterCellEdit(object sender, CellEditEventArgs e)
        {
            if (e.Cell != null)
            {
                if (e.Cell.Parent.Tag is Page)
                {
                    Page page = e.Cell.Parent.Tag as Page;
                    page.Title = e.NewText;
                    page.RenameFiles();
                    return;
                }
                if (e.Cell.Parent.Tag is Course)
                    courseInfo.Language.Title = e.NewText;
            }
        }

        #endregion


        #region slaverCommand_set_enabled_disabled

        private void tvCourse_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (e.Node == null) return;

            if (e.Node == nodeCourse)
            {
                tbiCourse.Visible = true;
                tbiContent.Visible = false;
                tbiQuiz.Visible = false;
                CutCommand.Enabled = false;
                CopyCommand.Enabled = false;

                PasteCommand.Enabled = (ClipboardNodes.GetPageNode().Tag is Page);

                cmdBack.Enabled = false;
                cmdForward.Enabled = false;

                cmdRename.Text = StringResources.TreeContextMenu_RenameCourse;
            }
            else
            {
                Page page = e.Node.Tag as Page;
                page.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(PropertyChanged);
                page.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(PropertyChanged);

                tbiContent.Visible = true;
                tbiCourse.Visible = false;
                tbiQuiz.Visible = true;
                CutCommand.Enabled = true;
                CopyCommand.Enabled = true;

                PasteCommand.Enabled = (ClipboardNodes.GetPageNode().Tag is Page);

                cmdRename.Text = StringResources.TreeContextMenu_RenamePage;

                SetState_NodesNavigationCmds();

                usrCtrlHtmlEdit.ResetHtmlEditor();

                UpdateCurrentPanel(tbcContainer.SelectedTab);
            }
        }

        private void tvCourse_AfterNodeDeselect(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                tbiContent.Tag = null;
                tbiQuiz.Tag = null;
                QuestionButton.Enabled = false;
                QuestionPoolButton.Enabled = false;
                UpdateCurrentContentPanel(tbcContainer.SelectedTab, e.Node);
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
        }

        #endregion


        #region drag_nodes
        private void tvCourse_NodeDragFeedback(object sender, TreeDragFeedbackEventArgs e)
        {
            if (e.DragNode.Tag is Page)
            {
                e.AllowDrop = true;
            }
            else
            {
                e.AllowDrop = false;
            }
        }
        private void tvCourse_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            undoRedoHistory.Do(new InsertedNodeMemento(e.Node));
            undoRedoHistory.EndCompoundDo();
        }
        private void tvCourse_BeforeNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            undoRedoHistory.BeginCompoundDo();
            undoRedoHistory.Do(new NodeRemovalMemento(e.Node));
        }
        #endregion


        #region commands_executed

        private void btnPublish_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = CheckSaveChanges();

                if (res != DialogResult.Cancel)
                {
                    Process.Start(Path.Combine(Globals.ScoFolderPath, ResourceLookup.GetString(1228)));
                }
            }
            catch (Exception ex)
            {
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
        }

        #endregion


        private void tvCourse_LostFocus(object sender, EventArgs e)
        {
            if (NativeWindowHelper.GetActiveControl() is MainForm)
            {
                CopyCommand.Enabled = true;
                CutCommand.Enabled = true;
                PasteCommand.Enabled = true;
                UndoCommand.Enabled = true;
                RedoCommand.Enabled = true;
            }
        }

        private void tvCourse_GotFocus(object sender, EventArgs e)
        {
            if (tvCourse.SelectedNode == null) return;

            if (tvCourse.SelectedNode == nodeCourse)
            {
                CutCommand.Enabled = false;
                CopyCommand.Enabled = false;
                PasteCommand.Enabled = (ClipboardNodes.GetPageNode().Tag is Page);
                cmdBack.Enabled = false;
                cmdForward.Enabled = false;
            }
            else
            {
                CutCommand.Enabled = true;
                CopyCommand.Enabled = true;
                PasteCommand.Enabled = (ClipboardNodes.GetPageNode().Tag is Page);
            }
            UpdateRedoUndoCmds();
        }



        private void tvCourse_MouseMove(object sender, MouseEventArgs e)
        {
            Node node = tvCourse.GetNodeAt(e.X, e.Y);
            if (node != null && node.Tag is Page)
            {
                Page page = node.Tag as Page;
                Point location = new Point(e.X, e.Y);
                if (node.Cells[0] != null && node.Cells[0].ImageBounds.Contains(location))
                {
                    string contributeTip = page.ContributeTooltip;
                    if (string.CompareOrdinal(toolTip.GetToolTip(tvCourse), contributeTip) != 0)
                        toolTip.SetToolTip(tvCourse, contributeTip);
                    return;
                }
                if (node.Cells[1] != null && node.Cells[1].ImageBounds.Contains(location))
                {
                    string navigationTip = page.NavigationTooltip;
                    if (string.CompareOrdinal(toolTip.GetToolTip(tvCourse), navigationTip) != 0)
                        toolTip.SetToolTip(tvCourse, navigationTip);
                    return;
                }
                toolTip.SetToolTip(tvCourse, string.Empty);
                return;
            }
            toolTip.SetToolTip(tvCourse, string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.Bar statusBar;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lblStatus = new DevComponents.DotNetBar.LabelItem();
            this.ribbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarQuestions = new DevComponents.DotNetBar.RibbonBar();
            this.QuestionPoolButton = new DevComponents.DotNetBar.ButtonItem();
            this.QuestionButton = new DevComponents.DotNetBar.ButtonItem();
            this.TrueFalseButton = new DevComponents.DotNetBar.ButtonItem();
            this.ChoiceButton = new DevComponents.DotNetBar.ButtonItem();
            this.MultipleChoiceButton = new DevComponents.DotNetBar.ButtonItem();
            this.MatchingButton = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBarPublish = new DevComponents.DotNetBar.RibbonBar();
            this.btnPublish = new DevComponents.DotNetBar.ButtonItem();
            this.btnPackage = new DevComponents.DotNetBar.ButtonItem();
            this.cmdPackage = new DevComponents.DotNetBar.Command(this.components);
            this.ribbonBarPages = new DevComponents.DotNetBar.RibbonBar();
            this.btnNewPage = new DevComponents.DotNetBar.ButtonItem();
            this.cmdNewPage = new DevComponents.DotNetBar.Command(this.components);
            this.navigationContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnForward = new DevComponents.DotNetBar.ButtonItem();
            this.cmdForward = new DevComponents.DotNetBar.Command(this.components);
            this.btnBack = new DevComponents.DotNetBar.ButtonItem();
            this.cmdBack = new DevComponents.DotNetBar.Command(this.components);
            this.ribbonBarClipboard = new DevComponents.DotNetBar.RibbonBar();
            this.btnPaste = new DevComponents.DotNetBar.ButtonItem();
            this.PasteCommand = new DevComponents.DotNetBar.Command(this.components);
            this.clipboardContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnCut = new DevComponents.DotNetBar.ButtonItem();
            this.CutCommand = new DevComponents.DotNetBar.Command(this.components);
            this.btnCopy = new DevComponents.DotNetBar.ButtonItem();
            this.CopyCommand = new DevComponents.DotNetBar.Command(this.components);
            this.ribbonTabHome = new DevComponents.DotNetBar.RibbonTabItem();
            this.lblRibbonSpacer = new DevComponents.DotNetBar.LabelItem();
            this.btnColorScheme = new DevComponents.DotNetBar.ButtonItem();
            this.barBlue = new DevComponents.DotNetBar.ButtonItem();
            this.cmdColorScheme = new DevComponents.DotNetBar.Command(this.components);
            this.barSilver = new DevComponents.DotNetBar.ButtonItem();
            this.barBlack = new DevComponents.DotNetBar.ButtonItem();
            this.barVistaGlass = new DevComponents.DotNetBar.ButtonItem();
            this.barBaseColor = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.btnHelp = new DevComponents.DotNetBar.ButtonItem();
            this.startButton = new DevComponents.DotNetBar.Office2007StartButton();
            this.menuContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuTopContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuItemsContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnNewCourse = new DevComponents.DotNetBar.ButtonItem();
            this.cmdCreateNewCourse = new DevComponents.DotNetBar.Command(this.components);
            this.btnOpen = new DevComponents.DotNetBar.ButtonItem();
            this.cmdOpen = new DevComponents.DotNetBar.Command(this.components);
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.cmdSave = new DevComponents.DotNetBar.Command(this.components);
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.cmdSaveAs = new DevComponents.DotNetBar.Command(this.components);
            this.btnPackageMenu = new DevComponents.DotNetBar.ButtonItem();
            this.btnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.menuBottomContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnExit = new DevComponents.DotNetBar.ButtonItem();
            this.btnQuickSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnUndo = new DevComponents.DotNetBar.ButtonItem();
            this.UndoCommand = new DevComponents.DotNetBar.Command(this.components);
            this.btnRedo = new DevComponents.DotNetBar.ButtonItem();
            this.RedoCommand = new DevComponents.DotNetBar.Command(this.components);
            this.btnQuickOpen = new DevComponents.DotNetBar.ButtonItem();
            this.tvCourse = new DevComponents.AdvTree.AdvTree();
            this.nodeCourse = new DevComponents.AdvTree.Node();
            this.nodeConnector = new DevComponents.AdvTree.NodeConnector();
            this.nodeStyle = new DevComponents.DotNetBar.ElementStyle();
            this.splitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.contextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
            this.ctxTreeMenu = new DevComponents.DotNetBar.ButtonItem();
            this.ctxNewPage = new DevComponents.DotNetBar.ButtonItem();
            this.ctxRename = new DevComponents.DotNetBar.ButtonItem();
            this.cmdRename = new DevComponents.DotNetBar.Command(this.components);
            this.ctxForward = new DevComponents.DotNetBar.ButtonItem();
            this.ctxBack = new DevComponents.DotNetBar.ButtonItem();
            this.ctxCut = new DevComponents.DotNetBar.ButtonItem();
            this.ctxCopy = new DevComponents.DotNetBar.ButtonItem();
            this.ctxPaste = new DevComponents.DotNetBar.ButtonItem();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.tbcContainer = new DevComponents.DotNetBar.TabControl();
            this.tbpCourse = new DevComponents.DotNetBar.TabControlPanel();
            this.courseInfo = new LearningCourse.Controls.UsrCtrlCourseInfo();
            this.tbiCourse = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbpContainer = new DevComponents.DotNetBar.TabControlPanel();
            this.usrCtrlCustomPageType = new LearningCourse.Controls.UsrCtrlCustomPageType();
            this.usrCtrlTestQuiz = new LearningCourse.Controls.UsrCtrlTestQuiz();
            this.ChoiceQuestionEditor = new LearningCourse.Controls.UsrCtrlQuestionChoice();
            this.MultipleChoiceEditor = new LearningCourse.Controls.UsrCtrlMultipleChoice();
            this.MatchingEditor = new LearningCourse.Controls.UsrCtrlQuestionMatching();
            this.TrueFalseEditor = new LearningCourse.Controls.UsrCtrlTrueFalseType();
            this.usrCtrlHtmlEdit = new LearningCourse.Controls.UsrCtrlPageContent();
            this.tbiQuiz = new DevComponents.DotNetBar.TabItem(this.components);
            this.tbpPageInfo = new DevComponents.DotNetBar.TabControlPanel();
            this.usrCtrlPageInfo = new LearningCourse.Controls.UsrCtrlPageInfo();
            this.tbiContent = new DevComponents.DotNetBar.TabItem(this.components);
            this.lblHelp = new DevComponents.DotNetBar.LabelX();
            this.PlaceholderCommand = new DevComponents.DotNetBar.Command(this.components);
            this.warningBox = new DevComponents.DotNetBar.Controls.WarningBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpProperties = new System.Windows.Forms.Panel();
            statusBar = new DevComponents.DotNetBar.Bar();
            ((System.ComponentModel.ISupportInitialize)(statusBar)).BeginInit();
            this.ribbonControl.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvCourse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcContainer)).BeginInit();
            this.tbcContainer.SuspendLayout();
            this.tbpCourse.SuspendLayout();
            this.tbpContainer.SuspendLayout();
            this.tbpPageInfo.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.tlpProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            statusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblStatus});
            statusBar.Location = new System.Drawing.Point(4, 684);
            statusBar.Name = ResourceLookup.GetString(1430);
            statusBar.Size = new System.Drawing.Size(941, 17);
            statusBar.Stretch = true;
            statusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            statusBar.TabIndex = 1;
            statusBar.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = ResourceLookup.GetString(1452);
            // 
            // ribbonControl
            // 
            this.ribbonControl.BackgroundStyle.Class = "";
            this.ribbonControl.CanCustomize = false;
            this.ribbonControl.CaptionVisible = true;
            this.ribbonControl.Controls.Add(this.ribbonPanel1);
            this.ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabHome,
            this.lblRibbonSpacer,
            this.btnColorScheme,
            this.btnHelp});
            this.ribbonControl.KeyTipsFont = new System.Drawing.Font(ResourceLookup.GetString(1472), 7F);
            this.ribbonControl.Location = new System.Drawing.Point(4, 1);
            this.ribbonControl.Name = ResourceLookup.GetString(1488);
            this.ribbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.startButton,
            this.btnQuickSave,
            this.btnUndo,
            this.btnRedo,
            this.btnQuickOpen});
            this.ribbonControl.Size = new System.Drawing.Size(941, 144);
            this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl.TabGroupHeight = 14;
            this.ribbonControl.TabIndex = 0;
            this.ribbonControl.Text = ResourceLookup.GetString(1518);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBarQuestions);
            this.ribbonPanel1.Controls.Add(this.ribbonBarPublish);
            this.ribbonPanel1.Controls.Add(this.ribbonBarPages);
            this.ribbonPanel1.Controls.Add(this.ribbonBarClipboard);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel1.Name = ResourceLookup.GetString(1550);
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(941, 86);
            this.ribbonPanel1.Style.Class = "";
            this.ribbonPanel1.StyleMouseDown.Class = "";
            this.ribbonPanel1.StyleMouseOver.Class = "";
            this.ribbonPanel1.TabIndex = 0;
            // 
            // ribbonBarQuestions
            // 
            this.ribbonBarQuestions.AutoOverflowEnabled = true;
            this.ribbonBarQuestions.BackgroundMouseOverStyle.Class = "";
            this.ribbonBarQuestions.BackgroundStyle.Class = "";
            this.ribbonBarQuestions.ContainerControlProcessDialogKey = true;
            this.ribbonBarQuestions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.QuestionPoolButton,
            this.QuestionButton});
            this.ribbonBarQuestions.LicenseKey = ResourceLookup.GetString(1588);
            this.ribbonBarQuestions.Location = new System.Drawing.Point(190, 0);
            this.ribbonBarQuestions.Name = ResourceLookup.GetString(1664);
            this.ribbonBarQuestions.Size = new System.Drawing.Size(148, 84);
            this.ribbonBarQuestions.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarQuestions.TabIndex = 3;
            this.ribbonBarQuestions.Text = ResourceLookup.GetString(1708);
            this.ribbonBarQuestions.TitleStyle.Class = "";
            this.ribbonBarQuestions.TitleStyleMouseOver.Class = "";
            // 
            // QuestionPoolButton
            // 
            this.QuestionPoolButton.Enabled = false;
            this.QuestionPoolButton.Image = AppResources.QuestionPool32x32;
            this.QuestionPoolButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.QuestionPoolButton.Name = ResourceLookup.GetString(1738);
            this.QuestionPoolButton.SubItemsExpandWidth = 14;
            this.QuestionPoolButton.Text = ResourceLookup.GetString(1778);
            // 
            // QuestionButton
            // 
            this.QuestionButton.AutoExpandOnClick = true;
            this.QuestionButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.QuestionButton.Enabled = false;
            this.QuestionButton.Image = AppResources.Question32x32;
            this.QuestionButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.QuestionButton.Name = ResourceLookup.GetString(1876);
            this.QuestionButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TrueFalseButton,
            this.ChoiceButton,
            this.MultipleChoiceButton,
            this.MatchingButton});
            this.QuestionButton.SubItemsExpandWidth = 14;
            this.QuestionButton.Text = ResourceLookup.GetString(1908);
            // 
            // TrueFalseButton
            // 
            this.TrueFalseButton.Name = ResourceLookup.GetString(2016);
            this.TrueFalseButton.Text = ResourceLookup.GetString(2060);
            // 
            // ChoiceButton
            // 
            this.ChoiceButton.Name = ResourceLookup.GetString(2084);
            this.ChoiceButton.Text = ResourceLookup.GetString(2122);
            // 
            // MultipleChoiceButton
            // 
            this.MultipleChoiceButton.Name = ResourceLookup.GetString(2138);
            this.MultipleChoiceButton.Text = ResourceLookup.GetString(2192);
            // 
            // MatchingButton
            // 
            this.MatchingButton.Name = ResourceLookup.GetString(2226);
            this.MatchingButton.Text = ResourceLookup.GetString(2268);
            // 
            // ribbonBarPublish
            // 
            this.ribbonBarPublish.AutoOverflowEnabled = true;
            this.ribbonBarPublish.BackgroundMouseOverStyle.Class = "";
            this.ribbonBarPublish.BackgroundStyle.Class = "";
            this.ribbonBarPublish.ContainerControlProcessDialogKey = true;
            this.ribbonBarPublish.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.ribbonBarPublish.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPublish,
            this.btnPackage});
            this.ribbonBarPublish.LicenseKey = ResourceLookup.GetString(2288);
            this.ribbonBarPublish.Location = new System.Drawing.Point(340, 0);
            this.ribbonBarPublish.Name = ResourceLookup.GetString(2364);
            this.ribbonBarPublish.Size = new System.Drawing.Size(106, 84);
            this.ribbonBarPublish.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarPublish.TabIndex = 2;
            this.ribbonBarPublish.Text = ResourceLookup.GetString(2400);
            this.ribbonBarPublish.TitleStyle.Class = "";
            this.ribbonBarPublish.TitleStyleMouseOver.Class = "";
            this.ribbonBarPublish.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // btnPublish
            // 
            this.btnPublish.Enabled = false;
            this.btnPublish.Image = AppResources.Go;
            this.btnPublish.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPublish.Name = ResourceLookup.GetString(2418);
            this.btnPublish.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF12);
            this.btnPublish.SubItemsExpandWidth = 14;
            this.btnPublish.Text = ResourceLookup.GetString(2440);
            this.btnPublish.Tooltip = ResourceLookup.GetString(2456);
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // btnPackage
            // 
            this.btnPackage.Command = this.cmdPackage;
            this.btnPackage.Enabled = false;
            this.btnPackage.Image = AppResources.Cabinet;
            this.btnPackage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPackage.Name = ResourceLookup.GetString(2508);
            this.btnPackage.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
            this.btnPackage.SubItemsExpandWidth = 14;
            this.btnPackage.Text = ResourceLookup.GetString(2544);
            this.btnPackage.Tooltip = ResourceLookup.GetString(2562);
            // 
            // cmdPackage
            // 
            this.cmdPackage.Enabled = false;
            this.cmdPackage.Executed += new System.EventHandler(this.cmdPackage_Executed);
            // 
            // ribbonBarPages
            // 
            this.ribbonBarPages.AutoOverflowEnabled = true;
            this.ribbonBarPages.BackgroundMouseOverStyle.Class = "";
            this.ribbonBarPages.BackgroundStyle.Class = "";
            this.ribbonBarPages.ContainerControlProcessDialogKey = true;
            this.ribbonBarPages.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewPage,
            this.navigationContainer});
            this.ribbonBarPages.LicenseKey = ResourceLookup.GetString(2624);
            this.ribbonBarPages.Location = new System.Drawing.Point(87, 0);
            this.ribbonBarPages.Name = ResourceLookup.GetString(2700);
            this.ribbonBarPages.Size = new System.Drawing.Size(101, 84);
            this.ribbonBarPages.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarPages.TabIndex = 1;
            this.ribbonBarPages.Text = ResourceLookup.GetString(2732);
            this.ribbonBarPages.TitleStyle.Class = "";
            this.ribbonBarPages.TitleStyleMouseOver.Class = "";
            this.ribbonBarPages.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // btnNewPage
            // 
            this.btnNewPage.Command = this.cmdNewPage;
            this.btnNewPage.Enabled = false;
            this.btnNewPage.Image = AppResources.Page32x32;
            this.btnNewPage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNewPage.Name = ResourceLookup.GetString(2746);
            this.btnNewPage.RibbonWordWrap = false;
            this.btnNewPage.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftN);
            this.btnNewPage.SubItemsExpandWidth = 14;
            this.btnNewPage.Text = ResourceLookup.GetString(2770);
            this.btnNewPage.Tooltip = ResourceLookup.GetString(2790);
            // 
            // cmdNewPage
            // 
            this.cmdNewPage.Enabled = false;
            this.cmdNewPage.Executed += new System.EventHandler(this.cmdNewPage_Executed);
            // 
            // navigationContainer
            // 
            this.navigationContainer.BackgroundStyle.Class = "";
            this.navigationContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.navigationContainer.Name = ResourceLookup.GetString(2842);
            this.navigationContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnForward,
            this.btnBack});
            this.navigationContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // btnForward
            // 
            this.btnForward.Command = this.cmdForward;
            this.btnForward.Enabled = false;
            this.btnForward.Image = AppResources.ArrowLeft;
            this.btnForward.Name = ResourceLookup.GetString(2884);
            this.btnForward.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftL);
            this.btnForward.SubItemsExpandWidth = 14;
            this.btnForward.Text = ResourceLookup.GetString(2912);
            this.btnForward.Tooltip = ResourceLookup.GetString(2938);
            // 
            // cmdForward
            // 
            this.cmdForward.Enabled = false;
            this.cmdForward.Executed += new System.EventHandler(this.btnForward_Click);
            // 
            // btnBack
            // 
            this.btnBack.Command = this.cmdBack;
            this.btnBack.Enabled = false;
            this.btnBack.Image = AppResources.ArrowRight;
            this.btnBack.Name = ResourceLookup.GetString(2992);
            this.btnBack.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftR);
            this.btnBack.SubItemsExpandWidth = 14;
            this.btnBack.Text = ResourceLookup.GetString(3022);
            this.btnBack.Tooltip = ResourceLookup.GetString(3050);
            // 
            // cmdBack
            // 
            this.cmdBack.Enabled = false;
            this.cmdBack.Executed += new System.EventHandler(this.btnBack_Click);
            // 
            // ribbonBarClipboard
            // 
            this.ribbonBarClipboard.AutoOverflowEnabled = true;
            this.ribbonBarClipboard.BackgroundMouseOverStyle.Class = "";
            this.ribbonBarClipboard.BackgroundStyle.Class = "";
            this.ribbonBarClipboard.ContainerControlProcessDialogKey = true;
            this.ribbonBarClipboard.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPaste,
            this.clipboardContainer});
            this.ribbonBarClipboard.LicenseKey = ResourceLookup.GetString(3106);
            this.ribbonBarClipboard.Location = new System.Drawing.Point(3, 0);
            this.ribbonBarClipboard.Name = ResourceLookup.GetString(3182);
            this.ribbonBarClipboard.Size = new System.Drawing.Size(82, 84);
            this.ribbonBarClipboard.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarClipboard.TabIndex = 0;
            this.ribbonBarClipboard.Text = ResourceLookup.GetString(3216);
            this.ribbonBarClipboard.TitleStyle.Class = "";
            this.ribbonBarClipboard.TitleStyleMouseOver.Class = "";
            this.ribbonBarClipboard.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // btnPaste
            // 
            this.btnPaste.Command = this.PasteCommand;
            this.btnPaste.Enabled = false;
            this.btnPaste.GlobalName = ResourceLookup.GetString(3238);
            this.btnPaste.Image = AppResources.Paste32x32;
            this.btnPaste.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPaste.Name = ResourceLookup.GetString(3258);
            this.btnPaste.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.btnPaste.SubItemsExpandWidth = 14;
            this.superTooltip.SetSuperTooltip(this.btnPaste, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetString(3278), "", ResourceLookup.GetString(3310), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnPaste.Text = ResourceLookup.GetString(3364);
            // 
            // PasteCommand
            // 
            this.PasteCommand.Enabled = false;
            this.PasteCommand.Executed += new System.EventHandler(this.cmdPastePage_Executed);
            // 
            // clipboardContainer
            // 
            this.clipboardContainer.BackgroundStyle.Class = "";
            this.clipboardContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.clipboardContainer.Name = ResourceLookup.GetString(3378);
            this.clipboardContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCut,
            this.btnCopy});
            this.clipboardContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // btnCut
            // 
            this.btnCut.Command = this.CutCommand;
            this.btnCut.Enabled = false;
            this.btnCut.GlobalName = ResourceLookup.GetString(3416);
            this.btnCut.Image = AppResources.Cut24x24;
            this.btnCut.Name = ResourceLookup.GetString(3432);
            this.btnCut.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.superTooltip.SetSuperTooltip(this.btnCut, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetString(3448), "", ResourceLookup.GetString(3476), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnCut.Text = ResourceLookup.GetString(3576);
            // 
            // CutCommand
            // 
            this.CutCommand.Enabled = false;
            this.CutCommand.Executed += new System.EventHandler(this.cmdCut_Page_Executed);
            // 
            // btnCopy
            // 
            this.btnCopy.Command = this.CopyCommand;
            this.btnCopy.Enabled = false;
            this.btnCopy.GlobalName = ResourceLookup.GetString(3586);
            this.btnCopy.Image = AppResources.Copy24x24;
            this.btnCopy.Name = ResourceLookup.GetString(3598);
            this.btnCopy.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.superTooltip.SetSuperTooltip(this.btnCopy, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetString(3610), "", ResourceLookup.GetString(3640), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnCopy.Text = ResourceLookup.GetString(3706);
            // 
            // CopyCommand
            // 
            this.CopyCommand.Enabled = false;
            this.CopyCommand.Executed += new System.EventHandler(this.cmdCopy_Page_Executed);
            // 
            // ribbonTabHome
            // 
            this.ribbonTabHome.Checked = true;
            this.ribbonTabHome.Name = ResourceLookup.GetString(3718);
            this.ribbonTabHome.Panel = this.ribbonPanel1;
            this.ribbonTabHome.Text = ResourceLookup.GetString(3760);
            // 
            // lblRibbonSpacer
            // 
            this.lblRibbonSpacer.Name = ResourceLookup.GetString(3776);
            this.lblRibbonSpacer.Stretch = true;
            // 
            // btnColorScheme
            // 
            this.btnColorScheme.AutoExpandOnClick = true;
            this.btnColorScheme.Image = AppResources.ColorScheme16x16;
            this.btnColorScheme.Name = ResourceLookup.GetString(3798);
            this.btnColorScheme.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.barBlue,
            this.barSilver,
            this.barBlack,
            this.barVistaGlass,
            this.barBaseColor});
            this.superTooltip.SetSuperTooltip(this.btnColorScheme, new DevComponents.DotNetBar.SuperTooltipInfo(ResourceLookup.GetString(3830), "", ResourceLookup.GetString(3858), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnColorScheme.Text = ResourceLookup.GetString(3950);
            // 
            // barBlue
            // 
            this.barBlue.Command = this.cmdColorScheme;
            this.barBlue.CommandParameter = ResourceLookup.GetString(3978);
            this.barBlue.Name = ResourceLookup.GetString(3990);
            this.barBlue.OptionGroup = ResourceLookup.GetString(4018);
            this.barBlue.Text = ResourceLookup.GetString(4044);
            // 
            // cmdColorScheme
            // 
            this.cmdColorScheme.Executed += new System.EventHandler(this.cmdColorScheme_Executed);
            // 
            // barSilver
            // 
            this.barSilver.Command = this.cmdColorScheme;
            this.barSilver.CommandParameter = ResourceLookup.GetString(4114);
            this.barSilver.Name = ResourceLookup.GetString(4128);
            this.barSilver.OptionGroup = ResourceLookup.GetString(4158);
            this.barSilver.Text = ResourceLookup.GetString(4184);
            // 
            // barBlack
            // 
            this.barBlack.Command = this.cmdColorScheme;
            this.barBlack.CommandParameter = ResourceLookup.GetString(4256);
            this.barBlack.Name = ResourceLookup.GetString(4272);
            this.barBlack.OptionGroup = ResourceLookup.GetString(4304);
            this.barBlack.Text = ResourceLookup.GetString(4330);
            // 
            // barVistaGlass
            // 
            this.barVistaGlass.Command = this.cmdColorScheme;
            this.barVistaGlass.CommandParameter = ResourceLookup.GetString(4404);
            this.barVistaGlass.Name = ResourceLookup.GetString(4428);
            this.barVistaGlass.OptionGroup = ResourceLookup.GetString(4468);
            this.barVistaGlass.Text = ResourceLookup.GetString(4494);
            // 
            // barBaseColor
            // 
            this.barBaseColor.BeginGroup = true;
            this.barBaseColor.Command = this.cmdColorScheme;
            this.barBaseColor.Name = ResourceLookup.GetString(4578);
            this.barBaseColor.Text = ResourceLookup.GetString(4612);
            this.barBaseColor.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.barBaseColor_ColorPreview);
            this.barBaseColor.SelectedColorChanged += new System.EventHandler(this.barBaseColor_SelectedColorChanged);
            this.barBaseColor.ExpandChange += new System.EventHandler(this.barBaseColor_ExpandChange);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = AppResources.Help;
            this.btnHelp.Name = ResourceLookup.GetString(4642);
            this.btnHelp.Text = ResourceLookup.GetString(4660);
            this.btnHelp.Tooltip = ResourceLookup.GetString(4672);
            this.btnHelp.Click += new System.EventHandler(this.cmdHelp_Executed);
            // 
            // startButton
            // 
            this.startButton.AutoExpandOnClick = true;
            this.startButton.CanCustomize = false;
            this.startButton.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.startButton.Image = AppResources.Learn16x16;
            this.startButton.ImagePaddingHorizontal = 2;
            this.startButton.ImagePaddingVertical = 2;
            this.startButton.Name = ResourceLookup.GetString(4694);
            this.startButton.ShowSubItems = false;
            this.startButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuContainer});
            this.startButton.Text = ResourceLookup.GetString(4740);
            // 
            // menuContainer
            // 
            this.menuContainer.BackgroundStyle.Class = ResourceLookup.GetString(4754);
            this.menuContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuContainer.Name = ResourceLookup.GetString(4804);
            this.menuContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuTopContainer,
            this.menuBottomContainer});
            // 
            // menuTopContainer
            // 
            this.menuTopContainer.BackgroundStyle.Class = ResourceLookup.GetString(4836);
            this.menuTopContainer.ItemSpacing = 0;
            this.menuTopContainer.Name = ResourceLookup.GetString(4904);
            this.menuTopContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuItemsContainer});
            // 
            // menuItemsContainer
            // 
            this.menuItemsContainer.BackgroundStyle.Class = ResourceLookup.GetString(4936);
            this.menuItemsContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuItemsContainer.MinimumSize = new System.Drawing.Size(120, 0);
            this.menuItemsContainer.Name = ResourceLookup.GetString(5004);
            this.menuItemsContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewCourse,
            this.btnOpen,
            this.btnSave,
            this.btnSaveAs,
            this.btnPackageMenu,
            this.btnAbout});
            // 
            // btnNewCourse
            // 
            this.btnNewCourse.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewCourse.Command = this.cmdCreateNewCourse;
            this.btnNewCourse.CommandParameter = "";
            this.btnNewCourse.GlobalName = ResourceLookup.GetString(5036);
            this.btnNewCourse.Image = AppResources.NewCourse32x32;
            this.btnNewCourse.Name = ResourceLookup.GetString(5054);
            this.btnNewCourse.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.btnNewCourse.SubItemsExpandWidth = 24;
            this.btnNewCourse.Text = ResourceLookup.GetString(5090);
            // 
            // cmdCreateNewCourse
            // 
            this.cmdCreateNewCourse.Executed += new System.EventHandler(this.cmdCreateNewCourse_Executed);
            // 
            // btnOpen
            // 
            this.btnOpen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpen.Command = this.cmdOpen;
            this.btnOpen.CommandParameter = "";
            this.btnOpen.GlobalName = ResourceLookup.GetString(5100);
            this.btnOpen.Image = AppResources.OpenFile;
            this.btnOpen.Name = ResourceLookup.GetString(5124);
            this.btnOpen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.btnOpen.SubItemsExpandWidth = 24;
            this.btnOpen.Text = ResourceLookup.GetString(5150);
            this.btnOpen.Tooltip = ResourceLookup.GetString(5170);
            // 
            // cmdOpen
            // 
            this.cmdOpen.Executed += new System.EventHandler(this.cmdOpen_Executed);
            // 
            // btnSave
            // 
            this.btnSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave.Command = this.cmdSave;
            this.btnSave.Enabled = false;
            this.btnSave.GlobalName = ResourceLookup.GetString(5216);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject(ResourceLookup.GetString(5228))));
            this.btnSave.Name = ResourceLookup.GetString(5266);
            this.btnSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.btnSave.SubItemsExpandWidth = 24;
            this.btnSave.Text = ResourceLookup.GetString(5292);
            this.btnSave.Tooltip = ResourceLookup.GetString(5306);
            // 
            // cmdSave
            // 
            this.cmdSave.Enabled = false;
            this.cmdSave.Executed += new System.EventHandler(this.cmdSave_Executed);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveAs.Command = this.cmdSaveAs;
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Image = AppResources.SaveAs32x32;
            this.btnSaveAs.Name = ResourceLookup.GetString(5336);
            this.btnSaveAs.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftS);
            this.btnSaveAs.Text = ResourceLookup.GetString(5366);
            this.btnSaveAs.Tooltip = ResourceLookup.GetString(5392);
            // 
            // cmdSaveAs
            // 
            this.cmdSaveAs.Enabled = false;
            this.cmdSaveAs.Executed += new System.EventHandler(this.btnChangeCourseFolder_Click);
            // 
            // btnPackageMenu
            // 
            this.btnPackageMenu.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPackageMenu.Command = this.cmdPackage;
            this.btnPackageMenu.Enabled = false;
            this.btnPackageMenu.Image = AppResources.Cabinet;
            this.btnPackageMenu.Name = ResourceLookup.GetString(5440);
            this.btnPackageMenu.Text = ResourceLookup.GetString(5472);
            this.btnPackageMenu.Tooltip = ResourceLookup.GetString(5490);
            // 
            // btnAbout
            // 
            this.btnAbout.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAbout.Image = AppResources.About;
            this.btnAbout.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.btnAbout.Name = ResourceLookup.GetString(5552);
            this.btnAbout.SubItemsExpandWidth = 24;
            this.btnAbout.Text = ResourceLookup.GetString(5572);
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // menuBottomContainer
            // 
            this.menuBottomContainer.BackgroundStyle.Class = ResourceLookup.GetString(5586);
            this.menuBottomContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.menuBottomContainer.Name = ResourceLookup.GetString(5648);
            this.menuBottomContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnExit});
            // 
            // btnExit
            // 
            this.btnExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject(ResourceLookup.GetString(5680))));
            this.btnExit.Name = ResourceLookup.GetString(5710);
            this.btnExit.SubItemsExpandWidth = 24;
            this.btnExit.Text = ResourceLookup.GetString(5728);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnQuickSave
            // 
            this.btnQuickSave.Command = this.cmdSave;
            this.btnQuickSave.Enabled = false;
            this.btnQuickSave.GlobalName = ResourceLookup.GetString(5742);
            this.btnQuickSave.Image = AppResources.Save16x16;
            this.btnQuickSave.Name = ResourceLookup.GetString(5754);
            this.btnQuickSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.btnQuickSave.Text = ResourceLookup.GetString(5772);
            this.btnQuickSave.Tooltip = ResourceLookup.GetString(5786);
            // 
            // btnUndo
            // 
            this.btnUndo.Command = this.UndoCommand;
            this.btnUndo.Enabled = false;
            this.btnUndo.GlobalName = ResourceLookup.GetString(5816);
            this.btnUndo.Image = AppResources.Undo16x16;
            this.btnUndo.Name = ResourceLookup.GetString(5828);
            this.btnUndo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.btnUndo.Text = ResourceLookup.GetString(5846);
            this.btnUndo.Tooltip = ResourceLookup.GetString(5858);
            // 
            // UndoCommand
            // 
            this.UndoCommand.Enabled = false;
            this.UndoCommand.Executed += new System.EventHandler(this.cmdUndo_Executed);
            // 
            // btnRedo
            // 
            this.btnRedo.Command = this.RedoCommand;
            this.btnRedo.Enabled = false;
            this.btnRedo.GlobalName = ResourceLookup.GetString(5888);
            this.btnRedo.Image = AppResources.Redo16x16;
            this.btnRedo.Name = ResourceLookup.GetString(5900);
            this.btnRedo.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.btnRedo.Text = ResourceLookup.GetString(5918);
            this.btnRedo.Tooltip = ResourceLookup.GetString(5930);
            // 
            // RedoCommand
            // 
            this.RedoCommand.Enabled = false;
            this.RedoCommand.Executed += new System.EventHandler(this.cmdRedo_Executed);
            // 
            // btnQuickOpen
            // 
            this.btnQuickOpen.Command = this.cmdOpen;
            this.btnQuickOpen.CommandParameter = "";
            this.btnQuickOpen.GlobalName = ResourceLookup.GetString(5960);
            this.btnQuickOpen.Image = AppResources.OpenFile16x16;
            this.btnQuickOpen.Name = ResourceLookup.GetString(5984);
            this.btnQuickOpen.Text = ResourceLookup.GetString(6012);
            this.btnQuickOpen.Tooltip = ResourceLookup.GetString(6024);
            // 
            // tvCourse
            // 
            this.tvCourse.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.tvCourse.AllowDrop = true;
            this.tvCourse.BackColor = System.Drawing.SystemColors.Window;
            this.tvCourse.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tvCourse.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tvCourse.BackgroundStyle.BorderLeftWidth = 1;
            this.tvCourse.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tvCourse.BackgroundStyle.BorderRightWidth = 1;
            this.tvCourse.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tvCourse.BackgroundStyle.Class = ResourceLookup.GetString(6070);
            this.tvCourse.CellEdit = true;
            this.contextMenuBar.SetContextMenuEx(this.tvCourse, this.ctxTreeMenu);
            this.tvCourse.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvCourse.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.tvCourse.LicenseKey = ResourceLookup.GetString(6100);
            this.tvCourse.Location = new System.Drawing.Point(0, 0);
            this.tvCourse.Name = ResourceLookup.GetString(6176);
            this.tvCourse.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.nodeCourse});
            this.tvCourse.NodesConnector = this.nodeConnector;
            this.tvCourse.NodeSpacing = 4;
            this.tvCourse.NodeStyle = this.nodeStyle;
            this.tvCourse.PathSeparator = ResourceLookup.GetString(6200);
            this.tvCourse.Size = new System.Drawing.Size(215, 509);
            this.tvCourse.Styles.Add(this.nodeStyle);
            this.tvCourse.TabIndex = 0;
            this.tvCourse.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvCourse_MouseMove);
            this.tvCourse.AfterNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.tvCourse_AfterNodeDrop);
            this.tvCourse.NodeDragFeedback += new DevComponents.AdvTree.TreeDragFeedbackEventHander(this.tvCourse_NodeDragFeedback);
            this.tvCourse.BeforeNodeDrop += new DevComponents.AdvTree.TreeDragDropEventHandler(this.tvCourse_BeforeNodeDrop);
            this.tvCourse.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.tvCourse_BeforeNodeSelect);
            this.tvCourse.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.tvCourse_AfterNodeSelect);
            this.tvCourse.AfterCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.tvCourse_AfterCellEdit);
            this.tvCourse.AfterNodeDeselect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.tvCourse_AfterNodeDeselect);
            // 
            // nodeCourse
            // 
            this.nodeCourse.DragDropEnabled = false;
            this.nodeCourse.Expanded = true;
            this.nodeCourse.Image = AppResources.Learn16x16;
            this.nodeCourse.Name = ResourceLookup.GetString(6206);
            this.nodeCourse.Text = ResourceLookup.GetString(6230);
            this.nodeCourse.Visible = false;
            // 
            // nodeConnector
            // 
            this.nodeConnector.LineColor = System.Drawing.Color.White;
            this.nodeConnector.LineWidth = 0;
            // 
            // nodeStyle
            // 
            this.nodeStyle.Class = "";
            this.nodeStyle.Name = ResourceLookup.GetString(6246);
            this.nodeStyle.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // splitter
            // 
            this.splitter.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.splitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.splitter.Expandable = false;
            this.splitter.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.splitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.splitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.splitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.splitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.splitter.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.splitter.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.splitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.splitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.splitter.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.splitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.splitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.splitter.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.splitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.splitter.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.splitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.splitter.Location = new System.Drawing.Point(215, 0);
            this.splitter.MinExtra = 500;
            this.splitter.MinSize = 100;
            this.splitter.Name = ResourceLookup.GetString(6274);
            this.splitter.Size = new System.Drawing.Size(3, 509);
            this.splitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.splitter.TabIndex = 3;
            this.splitter.TabStop = false;
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ctxTreeMenu});
            this.contextMenuBar.Location = new System.Drawing.Point(371, 438);
            this.contextMenuBar.Name = ResourceLookup.GetString(6314);
            this.contextMenuBar.Size = new System.Drawing.Size(117, 25);
            this.contextMenuBar.Stretch = true;
            this.contextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.contextMenuBar.TabIndex = 4;
            this.contextMenuBar.TabStop = false;
            // 
            // ctxTreeMenu
            // 
            this.ctxTreeMenu.AutoExpandOnClick = true;
            this.ctxTreeMenu.Name = ResourceLookup.GetString(6340);
            this.ctxTreeMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ctxNewPage,
            this.ctxRename,
            this.ctxForward,
            this.ctxBack,
            this.ctxCut,
            this.ctxCopy,
            this.ctxPaste});
            this.ctxTreeMenu.Text = ResourceLookup.GetString(6358);
            this.ctxTreeMenu.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ctxTreeMenu_PopupOpen);
            // 
            // ctxNewPage
            // 
            this.ctxNewPage.Command = this.cmdNewPage;
            this.ctxNewPage.Enabled = false;
            this.ctxNewPage.GlobalName = ResourceLookup.GetString(6396);
            this.ctxNewPage.Name = ResourceLookup.GetString(6414);
            this.ctxNewPage.Text = ResourceLookup.GetString(6444);
            // 
            // ctxRename
            // 
            this.ctxRename.Command = this.cmdRename;
            this.ctxRename.Enabled = false;
            this.ctxRename.Name = ResourceLookup.GetString(6466);
            this.ctxRename.Text = ResourceLookup.GetString(6502);
            // 
            // cmdRename
            // 
            this.cmdRename.Enabled = false;
            this.cmdRename.Executed += new System.EventHandler(this.cmdRenameCourse_Page_Executed);
            // 
            // ctxForward
            // 
            this.ctxForward.BeginGroup = true;
            this.ctxForward.Command = this.cmdForward;
            this.ctxForward.Enabled = false;
            this.ctxForward.Name = ResourceLookup.GetString(6530);
            this.ctxForward.Text = ResourceLookup.GetString(6564);
            // 
            // ctxBack
            // 
            this.ctxBack.Command = this.cmdBack;
            this.ctxBack.Enabled = false;
            this.ctxBack.Name = ResourceLookup.GetString(6590);
            this.ctxBack.Text = ResourceLookup.GetString(6626);
            // 
            // ctxCut
            // 
            this.ctxCut.BeginGroup = true;
            this.ctxCut.Command = this.CutCommand;
            this.ctxCut.Enabled = false;
            this.ctxCut.GlobalName = ResourceLookup.GetString(6654);
            this.ctxCut.Name = ResourceLookup.GetString(6670);
            this.ctxCut.Text = ResourceLookup.GetString(6700);
            // 
            // ctxCopy
            // 
            this.ctxCopy.Command = this.CopyCommand;
            this.ctxCopy.Enabled = false;
            this.ctxCopy.GlobalName = ResourceLookup.GetString(6712);
            this.ctxCopy.Name = ResourceLookup.GetString(6724);
            this.ctxCopy.Text = ResourceLookup.GetString(6748);
            // 
            // ctxPaste
            // 
            this.ctxPaste.Command = this.PasteCommand;
            this.ctxPaste.Enabled = false;
            this.ctxPaste.GlobalName = ResourceLookup.GetString(6762);
            this.ctxPaste.Name = ResourceLookup.GetString(6782);
            this.ctxPaste.Text = ResourceLookup.GetString(6808);
            // 
            // superTooltip
            // 
            this.superTooltip.LicenseKey = ResourceLookup.GetString(6824);
            // 
            // tbcContainer
            // 
            this.tbcContainer.BackColor = System.Drawing.Color.White;
            this.tbcContainer.CanReorderTabs = false;
            this.tbcContainer.Controls.Add(this.tbpCourse);
            this.tbcContainer.Controls.Add(this.tbpContainer);
            this.tbcContainer.Controls.Add(this.tbpPageInfo);
            this.tbcContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcContainer.Location = new System.Drawing.Point(218, 0);
            this.tbcContainer.Name = ResourceLookup.GetString(6900);
            this.tbcContainer.SelectedTabFont = new System.Drawing.Font(ResourceLookup.GetString(6924), 8.25F);
            this.tbcContainer.SelectedTabIndex = 0;
            this.tbcContainer.Size = new System.Drawing.Size(723, 509);
            this.tbcContainer.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tbcContainer.TabIndex = 5;
            this.tbcContainer.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tbcContainer.Tabs.Add(this.tbiCourse);
            this.tbcContainer.Tabs.Add(this.tbiContent);
            this.tbcContainer.Tabs.Add(this.tbiQuiz);
            this.tbcContainer.Text = ResourceLookup.GetString(6968);
            this.tbcContainer.SelectedTabChanging += new DevComponents.DotNetBar.TabStrip.SelectedTabChangingEventHandler(this.tbcContainer_TabSelectedChanging);
            // 
            // tbpCourse
            // 
            this.tbpCourse.Controls.Add(this.courseInfo);
            this.tbpCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpCourse.Location = new System.Drawing.Point(0, 25);
            this.tbpCourse.Name = ResourceLookup.GetString(6994);
            this.tbpCourse.Padding = new System.Windows.Forms.Padding(1);
            this.tbpCourse.Size = new System.Drawing.Size(723, 484);
            this.tbpCourse.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbpCourse.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tbpCourse.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbpCourse.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tbpCourse.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbpCourse.Style.GradientAngle = 90;
            this.tbpCourse.TabIndex = 3;
            this.tbpCourse.TabItem = this.tbiCourse;
            this.tbpCourse.UseCustomStyle = true;
            // 
            // courseInfo
            // 
            this.courseInfo.AutoScroll = true;
            this.courseInfo.BackColor = System.Drawing.Color.White;
            this.courseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.courseInfo.Location = new System.Drawing.Point(1, 1);
            this.courseInfo.Name = ResourceLookup.GetString(7060);
            this.courseInfo.Padding = new System.Windows.Forms.Padding(10);
            this.courseInfo.Size = new System.Drawing.Size(721, 482);
            this.courseInfo.TabIndex = 0;
            // 
            // tbiCourse
            // 
            this.tbiCourse.AttachedControl = this.tbpCourse;
            this.tbiCourse.Name = ResourceLookup.GetString(7090);
            this.tbiCourse.Text = ResourceLookup.GetString(7140);
            // 
            // tbpContainer
            // 
            this.tbpContainer.Controls.Add(this.usrCtrlCustomPageType);
            this.tbpContainer.Controls.Add(this.usrCtrlTestQuiz);
            this.tbpContainer.Controls.Add(this.ChoiceQuestionEditor);
            this.tbpContainer.Controls.Add(this.MultipleChoiceEditor);
            this.tbpContainer.Controls.Add(this.MatchingEditor);
            this.tbpContainer.Controls.Add(this.TrueFalseEditor);
            this.tbpContainer.Controls.Add(this.usrCtrlHtmlEdit);
            this.tbpContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpContainer.Location = new System.Drawing.Point(0, 25);
            this.tbpContainer.Name = ResourceLookup.GetString(7178);
            this.tbpContainer.Padding = new System.Windows.Forms.Padding(1);
            this.tbpContainer.Size = new System.Drawing.Size(723, 484);
            this.tbpContainer.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbpContainer.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tbpContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbpContainer.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tbpContainer.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbpContainer.Style.GradientAngle = 90;
            this.tbpContainer.TabIndex = 2;
            this.tbpContainer.TabItem = this.tbiQuiz;
            this.tbpContainer.UseCustomStyle = true;
            // 
            // usrCtrlCustomPageType
            // 
            this.usrCtrlCustomPageType.AutoScroll = true;
            this.usrCtrlCustomPageType.BackColor = System.Drawing.Color.White;
            this.usrCtrlCustomPageType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrCtrlCustomPageType.Location = new System.Drawing.Point(1, 1);
            this.usrCtrlCustomPageType.Name = ResourceLookup.GetString(7214);
            this.usrCtrlCustomPageType.Padding = new System.Windows.Forms.Padding(10);
            this.usrCtrlCustomPageType.Size = new System.Drawing.Size(721, 482);
            this.usrCtrlCustomPageType.TabIndex = 6;
            // 
            // usrCtrlTestQuiz
            // 
            this.usrCtrlTestQuiz.BackColor = System.Drawing.Color.White;
            this.usrCtrlTestQuiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrCtrlTestQuiz.Location = new System.Drawing.Point(1, 1);
            this.usrCtrlTestQuiz.Name = ResourceLookup.GetString(7252);
            this.usrCtrlTestQuiz.Size = new System.Drawing.Size(721, 482);
            this.usrCtrlTestQuiz.TabIndex = 5;
            this.usrCtrlTestQuiz.Visible = false;
            // 
            // ChoiceQuestionEditor
            // 
            this.ChoiceQuestionEditor.AutoScroll = true;
            this.ChoiceQuestionEditor.BackColor = System.Drawing.Color.White;
            this.ChoiceQuestionEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChoiceQuestionEditor.Location = new System.Drawing.Point(1, 1);
            this.ChoiceQuestionEditor.Name = ResourceLookup.GetString(7278);
            this.ChoiceQuestionEditor.Padding = new System.Windows.Forms.Padding(10);
            this.ChoiceQuestionEditor.Size = new System.Drawing.Size(721, 482);
            this.ChoiceQuestionEditor.TabIndex = 4;
            // 
            // MultipleChoiceEditor
            // 
            this.MultipleChoiceEditor.AutoScroll = true;
            this.MultipleChoiceEditor.BackColor = System.Drawing.Color.White;
            this.MultipleChoiceEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MultipleChoiceEditor.Location = new System.Drawing.Point(1, 1);
            this.MultipleChoiceEditor.Name = ResourceLookup.GetString(7316);
            this.MultipleChoiceEditor.Padding = new System.Windows.Forms.Padding(10);
            this.MultipleChoiceEditor.Size = new System.Drawing.Size(721, 482);
            this.MultipleChoiceEditor.TabIndex = 3;
            // 
            // MatchingEditor
            // 
            this.MatchingEditor.AutoScroll = true;
            this.MatchingEditor.BackColor = System.Drawing.Color.White;
            this.MatchingEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MatchingEditor.Location = new System.Drawing.Point(1, 1);
            this.MatchingEditor.Name = ResourceLookup.GetString(7370);
            this.MatchingEditor.Padding = new System.Windows.Forms.Padding(10);
            this.MatchingEditor.Size = new System.Drawing.Size(721, 482);
            this.MatchingEditor.TabIndex = 2;
            // 
            // TrueFalseEditor
            // 
            this.TrueFalseEditor.AutoScroll = true;
            this.TrueFalseEditor.BackColor = System.Drawing.Color.White;
            this.TrueFalseEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TrueFalseEditor.Location = new System.Drawing.Point(1, 1);
            this.TrueFalseEditor.Name = ResourceLookup.GetString(7412);
            this.TrueFalseEditor.Padding = new System.Windows.Forms.Padding(10);
            this.TrueFalseEditor.Size = new System.Drawing.Size(721, 482);
            this.TrueFalseEditor.TabIndex = 1;
            // 
            // usrCtrlHtmlEdit
            // 
            this.usrCtrlHtmlEdit.AutoScroll = true;
            this.usrCtrlHtmlEdit.AutoScrollMargin = new System.Drawing.Size(14, 14);
            this.usrCtrlHtmlEdit.AutoScrollMinSize = new System.Drawing.Size(567, 381);
            this.usrCtrlHtmlEdit.BackColor = System.Drawing.Color.White;
            this.usrCtrlHtmlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrCtrlHtmlEdit.Location = new System.Drawing.Point(1, 1);
            this.usrCtrlHtmlEdit.Margin = new System.Windows.Forms.Padding(0);
            this.usrCtrlHtmlEdit.Name = ResourceLookup.GetString(7456);
            this.usrCtrlHtmlEdit.Size = new System.Drawing.Size(721, 482);
            this.usrCtrlHtmlEdit.TabIndex = 0;
            this.usrCtrlHtmlEdit.Visible = false;
            // 
            // tbiQuiz
            // 
            this.tbiQuiz.AttachedControl = this.tbpContainer;
            this.tbiQuiz.Image = AppResources.PageContent16x16;
            this.tbiQuiz.Name = ResourceLookup.GetString(7488);
            this.tbiQuiz.Text = ResourceLookup.GetString(7528);
            // 
            // tbpPageInfo
            // 
            this.tbpPageInfo.Controls.Add(this.usrCtrlPageInfo);
            this.tbpPageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpPageInfo.Location = new System.Drawing.Point(0, 25);
            this.tbpPageInfo.Name = ResourceLookup.GetString(7556);
            this.tbpPageInfo.Padding = new System.Windows.Forms.Padding(1);
            this.tbpPageInfo.Size = new System.Drawing.Size(723, 484);
            this.tbpPageInfo.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tbpPageInfo.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tbpPageInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tbpPageInfo.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tbpPageInfo.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tbpPageInfo.Style.GradientAngle = 90;
            this.tbpPageInfo.TabIndex = 1;
            this.tbpPageInfo.TabItem = this.tbiContent;
            this.tbpPageInfo.UseCustomStyle = true;
            // 
            // usrCtrlPageInfo
            // 
            this.usrCtrlPageInfo.AutoScroll = true;
            this.usrCtrlPageInfo.BackColor = System.Drawing.Color.White;
            this.usrCtrlPageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrCtrlPageInfo.Location = new System.Drawing.Point(1, 1);
            this.usrCtrlPageInfo.Name = ResourceLookup.GetString(7618);
            this.usrCtrlPageInfo.Padding = new System.Windows.Forms.Padding(10);
            this.usrCtrlPageInfo.Size = new System.Drawing.Size(721, 482);
            this.usrCtrlPageInfo.TabIndex = 0;
            // 
            // tbiContent
            // 
            this.tbiContent.AttachedControl = this.tbpPageInfo;
            this.tbiContent.Name = ResourceLookup.GetString(7644);
            this.tbiContent.Text = ResourceLookup.GetString(7690);
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblHelp.AutoSize = true;
            this.lblHelp.BackColor = System.Drawing.Color.White;
            this.lblHelp.BackgroundStyle.Class = "";
            this.lblHelp.BackgroundStyle.TextColor = System.Drawing.Color.Gray;
            this.lblHelp.Font = new System.Drawing.Font(ResourceLookup.GetString(7724), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.Location = new System.Drawing.Point(315, 200);
            this.lblHelp.Name = ResourceLookup.GetString(7768);
            this.lblHelp.Size = new System.Drawing.Size(213, 17);
            this.lblHelp.TabIndex = 2;
            this.lblHelp.Text = ResourceLookup.GetString(7784);
            this.lblHelp.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.lblHelp_MarkupLinkClick);
            // 
            // PlaceholderCommand
            // 
            this.PlaceholderCommand.Enabled = false;
            // 
            // warningBox
            // 
            this.warningBox.BackColor = System.Drawing.Color.FromArgb(196, 219, 249);
            this.warningBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.warningBox.Location = new System.Drawing.Point(4, 145);
            this.warningBox.Name = ResourceLookup.GetString(7934);
            this.warningBox.OptionsButtonVisible = false;
            this.warningBox.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.warningBox.Size = new System.Drawing.Size(941, 30);
            this.warningBox.TabIndex = 6;
            this.warningBox.Visible = false;
            this.warningBox.CloseClick += new System.EventHandler(this.warningBox_CloseClick);
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            this.pnlBackground.Controls.Add(this.tlpProperties);
            this.pnlBackground.Controls.Add(this.lblHelp);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(4, 175);
            this.pnlBackground.Name = ResourceLookup.GetString(7958);
            this.pnlBackground.Size = new System.Drawing.Size(941, 509);
            this.pnlBackground.TabIndex = 0;
            // 
            // tlpProperties
            // 
            this.tlpProperties.Controls.Add(this.contextMenuBar);
            this.tlpProperties.Controls.Add(this.tbcContainer);
            this.tlpProperties.Controls.Add(this.splitter);
            this.tlpProperties.Controls.Add(this.tvCourse);
            this.tlpProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProperties.Location = new System.Drawing.Point(0, 0);
            this.tlpProperties.Name = ResourceLookup.GetString(7990);
            this.tlpProperties.Size = new System.Drawing.Size(941, 509);
            this.tlpProperties.TabIndex = 0;
            this.tlpProperties.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 703);
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(statusBar);
            this.Controls.Add(this.warningBox);
            this.Controls.Add(this.ribbonControl);
            this.Enabled = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceLookup.GetString(8016))));
            this.MinimumSize = new System.Drawing.Size(836, 619);
            this.Name = ResourceLookup.GetString(8040);
            this.Text = ResourceLookup.GetString(8060);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(statusBar)).EndInit();
            this.ribbonControl.ResumeLayout(false);
            this.ribbonControl.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvCourse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcContainer)).EndInit();
            this.tbcContainer.ResumeLayout(false);
            this.tbpCourse.ResumeLayout(false);
            this.tbpContainer.ResumeLayout(false);
            this.tbpPageInfo.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpProperties.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
