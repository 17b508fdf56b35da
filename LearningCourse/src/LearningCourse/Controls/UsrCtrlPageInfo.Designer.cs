namespace LearningCourse.Controls
{
    partial class UsrCtrlPageInfo
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.LabelX lblPageName;
        private LearningCourse.BaseControls.CustomTextBox txtPageName;
        private System.Windows.Forms.BindingSource bds;
        private DevComponents.DotNetBar.LabelX lblTypeOfPage;
        private DevComponents.DotNetBar.LabelX lblInfo;
        private LearningCourse.BaseControls.CustomTextBox txtInfo;
        private DevComponents.DotNetBar.LabelX lblContribute;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbContribute_Hide;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbContribute_Skip;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbContribute_Optional;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbContribute_Required;
        private System.Windows.Forms.FlowLayoutPanel flowScoreThreshold;
        private DevComponents.DotNetBar.LabelX lblScorePrefix;
        private DevComponents.Editors.IntegerInput intScore;
        private DevComponents.DotNetBar.LabelX lblScoreSuffix;
        private System.Windows.Forms.FlowLayoutPanel flowPercentThreshold;
        private DevComponents.DotNetBar.LabelX lblPercentPrefix;
        private DevComponents.Editors.IntegerInput intPercent;
        private DevComponents.DotNetBar.LabelX lblPercentSuffix;
        private DevComponents.DotNetBar.LabelX lblNavigate;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbNavigate_Hide;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbNavigate_Skip;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbNavigate_Optional;
        private DevComponents.DotNetBar.Controls.CheckBoxX rdbNavigate_Required;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevComponents.DotNetBar.Command cmdContribute;
        private DevComponents.DotNetBar.Command cmdNavigate;
        public DevComponents.DotNetBar.Controls.ComboBoxEx cbxTypeOfPage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rdbNavigate_Hide = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmdNavigate = new DevComponents.DotNetBar.Command();
            this.rdbNavigate_Skip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbNavigate_Optional = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbNavigate_Required = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPageName = new LearningCourse.BaseControls.CustomTextBox();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.lblPageName = new DevComponents.DotNetBar.LabelX();
            this.lblTypeOfPage = new DevComponents.DotNetBar.LabelX();
            this.cbxTypeOfPage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblContribute = new DevComponents.DotNetBar.LabelX();
            this.rdbContribute_Hide = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmdContribute = new DevComponents.DotNetBar.Command();
            this.rdbContribute_Skip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbContribute_Optional = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdbContribute_Required = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.flowScoreThreshold = new System.Windows.Forms.FlowLayoutPanel();
            this.lblScorePrefix = new DevComponents.DotNetBar.LabelX();
            this.intScore = new DevComponents.Editors.IntegerInput();
            this.lblScoreSuffix = new DevComponents.DotNetBar.LabelX();
            this.flowPercentThreshold = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPercentPrefix = new DevComponents.DotNetBar.LabelX();
            this.intPercent = new DevComponents.Editors.IntegerInput();
            this.lblPercentSuffix = new DevComponents.DotNetBar.LabelX();
            this.lblNavigate = new DevComponents.DotNetBar.LabelX();
            this.lblInfo = new DevComponents.DotNetBar.LabelX();
            this.txtInfo = new LearningCourse.BaseControls.CustomTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.flowScoreThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intScore)).BeginInit();
            this.flowPercentThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtPageName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPageName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTypeOfPage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbxTypeOfPage, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblContribute, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.rdbContribute_Hide, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.rdbContribute_Skip, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.rdbContribute_Optional, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.rdbContribute_Required, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.flowScoreThreshold, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.flowPercentThreshold, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblNavigate, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblInfo, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtInfo, 1, 11);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = Runtime2.ResourceLookup.aas(19404);
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(635, 452);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.rdbNavigate_Hide, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rdbNavigate_Skip, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.rdbNavigate_Optional, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.rdbNavigate_Required, 0, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(88, 268);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel2.Name = Runtime2.ResourceLookup.aas(19448);
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(524, 104);
            this.tableLayoutPanel2.TabIndex = 12;
            // 
            // rdbNavigate_Hide
            // 
            this.rdbNavigate_Hide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbNavigate_Hide.AutoSize = true;
            this.rdbNavigate_Hide.BackgroundStyle.Class = "";
            this.rdbNavigate_Hide.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNavigate_Hide.Command = this.cmdNavigate;
            this.rdbNavigate_Hide.Location = new System.Drawing.Point(3, 5);
            this.rdbNavigate_Hide.Name = Runtime2.ResourceLookup.aas(19490);
            this.rdbNavigate_Hide.Size = new System.Drawing.Size(37, 15);
            this.rdbNavigate_Hide.TabIndex = 0;
            this.rdbNavigate_Hide.Tag = Runtime2.ResourceLookup.aas(19516);
            this.rdbNavigate_Hide.Text = Runtime2.ResourceLookup.aas(19522);
            // 
            // cmdNavigate
            // 
            this.cmdNavigate.Executed += new System.EventHandler(this.cmdNavigate_Executed);
            // 
            // rdbNavigate_Skip
            // 
            this.rdbNavigate_Skip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbNavigate_Skip.AutoSize = true;
            this.rdbNavigate_Skip.BackgroundStyle.Class = "";
            this.rdbNavigate_Skip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNavigate_Skip.Command = this.cmdNavigate;
            this.rdbNavigate_Skip.Location = new System.Drawing.Point(3, 31);
            this.rdbNavigate_Skip.Name = Runtime2.ResourceLookup.aas(19530);
            this.rdbNavigate_Skip.Size = new System.Drawing.Size(395, 15);
            this.rdbNavigate_Skip.TabIndex = 1;
            this.rdbNavigate_Skip.Tag = Runtime2.ResourceLookup.aas(19562);
            this.rdbNavigate_Skip.Text = Runtime2.ResourceLookup.aas(19568);
            // 
            // rdbNavigate_Optional
            // 
            this.rdbNavigate_Optional.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbNavigate_Optional.AutoSize = true;
            this.rdbNavigate_Optional.BackgroundStyle.Class = "";
            this.rdbNavigate_Optional.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNavigate_Optional.Command = this.cmdNavigate;
            this.rdbNavigate_Optional.Location = new System.Drawing.Point(3, 57);
            this.rdbNavigate_Optional.Name = Runtime2.ResourceLookup.aas(19742);
            this.rdbNavigate_Optional.Size = new System.Drawing.Size(421, 15);
            this.rdbNavigate_Optional.TabIndex = 2;
            this.rdbNavigate_Optional.Tag = Runtime2.ResourceLookup.aas(19780);
            this.rdbNavigate_Optional.Text = Runtime2.ResourceLookup.aas(19786);
            // 
            // rdbNavigate_Required
            // 
            this.rdbNavigate_Required.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbNavigate_Required.AutoSize = true;
            this.rdbNavigate_Required.BackgroundStyle.Class = "";
            this.rdbNavigate_Required.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbNavigate_Required.Command = this.cmdNavigate;
            this.rdbNavigate_Required.Location = new System.Drawing.Point(3, 83);
            this.rdbNavigate_Required.Name = Runtime2.ResourceLookup.aas(19966);
            this.rdbNavigate_Required.Size = new System.Drawing.Size(399, 15);
            this.rdbNavigate_Required.TabIndex = 3;
            this.rdbNavigate_Required.Tag = Runtime2.ResourceLookup.aas(19996);
            this.rdbNavigate_Required.Text = Runtime2.ResourceLookup.aas(20002);
            // 
            // txtPageName
            // 
            this.txtPageName.Border.Class = Runtime2.ResourceLookup.aas(20174);
            this.txtPageName.ButtonCustom.Text = Runtime2.ResourceLookup.aas(20204);
            this.txtPageName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPageName.IsHtmlTextBox = false;
            this.txtPageName.Location = new System.Drawing.Point(91, 3);
            this.txtPageName.Name = Runtime2.ResourceLookup.aas(20240);
            this.txtPageName.Size = new System.Drawing.Size(179, 20);
            this.txtPageName.TabIndex = 1;
            this.txtPageName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPageName_Validating);
            // 
            // bds
            // 
            this.bds.AllowNew = false;
            this.bds.DataSource = typeof(jalteNo.AuthoringTool.DataLayer.Pages.Page);
            // 
            // lblPageName
            // 
            this.lblPageName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPageName.AutoSize = true;
            this.lblPageName.BackgroundStyle.Class = "";
            this.lblPageName.Location = new System.Drawing.Point(50, 5);
            this.lblPageName.Name = Runtime2.ResourceLookup.aas(20266);
            this.lblPageName.Size = new System.Drawing.Size(35, 15);
            this.lblPageName.TabIndex = 0;
            this.lblPageName.Text = Runtime2.ResourceLookup.aas(20290);
            // 
            // lblTypeOfPage
            // 
            this.lblTypeOfPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTypeOfPage.AutoSize = true;
            this.lblTypeOfPage.BackgroundStyle.Class = "";
            this.lblTypeOfPage.Location = new System.Drawing.Point(16, 31);
            this.lblTypeOfPage.Name = Runtime2.ResourceLookup.aas(20304);
            this.lblTypeOfPage.Size = new System.Drawing.Size(69, 15);
            this.lblTypeOfPage.TabIndex = 2;
            this.lblTypeOfPage.Text = Runtime2.ResourceLookup.aas(20332);
            // 
            // cbxTypeOfPage
            // 
            this.cbxTypeOfPage.DisplayMember = Runtime2.ResourceLookup.aas(20444);
            this.cbxTypeOfPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxTypeOfPage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxTypeOfPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypeOfPage.ItemHeight = 14;
            this.cbxTypeOfPage.Location = new System.Drawing.Point(91, 29);
            this.cbxTypeOfPage.Name = Runtime2.ResourceLookup.aas(20456);
            this.cbxTypeOfPage.Size = new System.Drawing.Size(179, 20);
            this.cbxTypeOfPage.TabIndex = 3;
            this.cbxTypeOfPage.ValueMember = Runtime2.ResourceLookup.aas(20486);
            this.cbxTypeOfPage.SelectionChangeCommitted += new System.EventHandler(this.cbxTypeOfPage_SelectionChangeCommitted);
            // 
            // lblContribute
            // 
            this.lblContribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblContribute.AutoSize = true;
            this.lblContribute.BackgroundStyle.Class = "";
            this.tableLayoutPanel1.SetColumnSpan(this.lblContribute, 3);
            this.lblContribute.Location = new System.Drawing.Point(3, 67);
            this.lblContribute.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblContribute.Name = Runtime2.ResourceLookup.aas(20498);
            this.lblContribute.Size = new System.Drawing.Size(350, 15);
            this.lblContribute.TabIndex = 4;
            this.lblContribute.Text = Runtime2.ResourceLookup.aas(20534);
            // 
            // rdbContribute_Hide
            // 
            this.rdbContribute_Hide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbContribute_Hide.AutoSize = true;
            this.rdbContribute_Hide.BackgroundStyle.Class = "";
            this.rdbContribute_Hide.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbContribute_Hide.Command = this.cmdContribute;
            this.rdbContribute_Hide.Location = new System.Drawing.Point(91, 87);
            this.rdbContribute_Hide.Name = Runtime2.ResourceLookup.aas(20684);
            this.rdbContribute_Hide.Size = new System.Drawing.Size(37, 15);
            this.rdbContribute_Hide.TabIndex = 5;
            this.rdbContribute_Hide.Tag = Runtime2.ResourceLookup.aas(20724);
            this.rdbContribute_Hide.Text = Runtime2.ResourceLookup.aas(20730);
            // 
            // cmdContribute
            // 
            this.cmdContribute.Executed += new System.EventHandler(this.cmdContribute_Executed);
            // 
            // rdbContribute_Skip
            // 
            this.rdbContribute_Skip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbContribute_Skip.AutoSize = true;
            this.rdbContribute_Skip.BackgroundStyle.Class = "";
            this.rdbContribute_Skip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.tableLayoutPanel1.SetColumnSpan(this.rdbContribute_Skip, 2);
            this.rdbContribute_Skip.Command = this.cmdContribute;
            this.rdbContribute_Skip.Location = new System.Drawing.Point(91, 113);
            this.rdbContribute_Skip.Name = Runtime2.ResourceLookup.aas(20738);
            this.rdbContribute_Skip.Size = new System.Drawing.Size(201, 15);
            this.rdbContribute_Skip.TabIndex = 6;
            this.rdbContribute_Skip.Tag = Runtime2.ResourceLookup.aas(20784);
            this.rdbContribute_Skip.Text = Runtime2.ResourceLookup.aas(20790);
            // 
            // rdbContribute_Optional
            // 
            this.rdbContribute_Optional.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbContribute_Optional.AutoSize = true;
            this.rdbContribute_Optional.BackgroundStyle.Class = "";
            this.rdbContribute_Optional.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.tableLayoutPanel1.SetColumnSpan(this.rdbContribute_Optional, 2);
            this.rdbContribute_Optional.Command = this.cmdContribute;
            this.rdbContribute_Optional.Location = new System.Drawing.Point(91, 139);
            this.rdbContribute_Optional.Name = Runtime2.ResourceLookup.aas(20882);
            this.rdbContribute_Optional.Size = new System.Drawing.Size(227, 15);
            this.rdbContribute_Optional.TabIndex = 7;
            this.rdbContribute_Optional.Tag = Runtime2.ResourceLookup.aas(20934);
            this.rdbContribute_Optional.Text = Runtime2.ResourceLookup.aas(20940);
            // 
            // rdbContribute_Required
            // 
            this.rdbContribute_Required.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdbContribute_Required.AutoSize = true;
            this.rdbContribute_Required.BackgroundStyle.Class = "";
            this.rdbContribute_Required.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbContribute_Required.Command = this.cmdContribute;
            this.rdbContribute_Required.Location = new System.Drawing.Point(91, 165);
            this.rdbContribute_Required.Name = Runtime2.ResourceLookup.aas(21038);
            this.rdbContribute_Required.Size = new System.Drawing.Size(205, 15);
            this.rdbContribute_Required.TabIndex = 8;
            this.rdbContribute_Required.Tag = Runtime2.ResourceLookup.aas(21082);
            this.rdbContribute_Required.Text = Runtime2.ResourceLookup.aas(21088);
            // 
            // flowScoreThreshold
            // 
            this.flowScoreThreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.flowScoreThreshold, 2);
            this.flowScoreThreshold.Controls.Add(this.lblScorePrefix);
            this.flowScoreThreshold.Controls.Add(this.intScore);
            this.flowScoreThreshold.Controls.Add(this.lblScoreSuffix);
            this.flowScoreThreshold.Location = new System.Drawing.Point(138, 186);
            this.flowScoreThreshold.Margin = new System.Windows.Forms.Padding(50, 0, 0, 0);
            this.flowScoreThreshold.Name = Runtime2.ResourceLookup.aas(21178);
            this.flowScoreThreshold.Size = new System.Drawing.Size(234, 26);
            this.flowScoreThreshold.TabIndex = 9;
            // 
            // lblScorePrefix
            // 
            this.lblScorePrefix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScorePrefix.AutoSize = true;
            this.lblScorePrefix.BackgroundStyle.Class = "";
            this.lblScorePrefix.Location = new System.Drawing.Point(3, 5);
            this.lblScorePrefix.Name = Runtime2.ResourceLookup.aas(21230);
            this.lblScorePrefix.Size = new System.Drawing.Size(103, 15);
            this.lblScorePrefix.TabIndex = 0;
            this.lblScorePrefix.Text = Runtime2.ResourceLookup.aas(21262);
            // 
            // intScore
            // 
            this.intScore.AllowEmptyState = false;
            this.intScore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.intScore.AutoOverwrite = true;
            this.intScore.BackgroundStyle.Class = Runtime2.ResourceLookup.aas(21306);
            this.intScore.Location = new System.Drawing.Point(112, 3);
            this.intScore.MaxValue = 100;
            this.intScore.MinValue = 0;
            this.intScore.Name = Runtime2.ResourceLookup.aas(21416);
            this.intScore.ShowUpDown = true;
            this.intScore.Size = new System.Drawing.Size(45, 20);
            this.intScore.TabIndex = 1;
            // 
            // lblScoreSuffix
            // 
            this.lblScoreSuffix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScoreSuffix.AutoSize = true;
            this.lblScoreSuffix.BackgroundStyle.Class = "";
            this.lblScoreSuffix.Location = new System.Drawing.Point(163, 5);
            this.lblScoreSuffix.Name = Runtime2.ResourceLookup.aas(21436);
            this.lblScoreSuffix.Size = new System.Drawing.Size(51, 15);
            this.lblScoreSuffix.TabIndex = 2;
            this.lblScoreSuffix.Text = Runtime2.ResourceLookup.aas(21456);
            // 
            // flowPercentThreshold
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowPercentThreshold, 2);
            this.flowPercentThreshold.Controls.Add(this.lblPercentPrefix);
            this.flowPercentThreshold.Controls.Add(this.intPercent);
            this.flowPercentThreshold.Controls.Add(this.lblPercentSuffix);
            this.flowPercentThreshold.Location = new System.Drawing.Point(138, 212);
            this.flowPercentThreshold.Margin = new System.Windows.Forms.Padding(50, 0, 0, 0);
            this.flowPercentThreshold.Name = Runtime2.ResourceLookup.aas(21480);
            this.flowPercentThreshold.Size = new System.Drawing.Size(379, 26);
            this.flowPercentThreshold.TabIndex = 10;
            // 
            // lblPercentPrefix
            // 
            this.lblPercentPrefix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPercentPrefix.AutoSize = true;
            this.lblPercentPrefix.BackgroundStyle.Class = "";
            this.lblPercentPrefix.Location = new System.Drawing.Point(3, 5);
            this.lblPercentPrefix.Name = Runtime2.ResourceLookup.aas(21524);
            this.lblPercentPrefix.Size = new System.Drawing.Size(122, 15);
            this.lblPercentPrefix.TabIndex = 0;
            this.lblPercentPrefix.Text = Runtime2.ResourceLookup.aas(21548);
            // 
            // intPercent
            // 
            this.intPercent.AllowEmptyState = false;
            this.intPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.intPercent.AutoOverwrite = true;
            this.intPercent.BackgroundStyle.Class = Runtime2.ResourceLookup.aas(21602);
            this.intPercent.Location = new System.Drawing.Point(131, 3);
            this.intPercent.MaxValue = 100;
            this.intPercent.MinValue = 0;
            this.intPercent.Name = Runtime2.ResourceLookup.aas(21716);
            this.intPercent.ShowUpDown = true;
            this.intPercent.Size = new System.Drawing.Size(45, 20);
            this.intPercent.TabIndex = 1;
            // 
            // lblPercentSuffix
            // 
            this.lblPercentSuffix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPercentSuffix.AutoSize = true;
            this.lblPercentSuffix.BackgroundStyle.Class = "";
            this.lblPercentSuffix.Location = new System.Drawing.Point(179, 5);
            this.lblPercentSuffix.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblPercentSuffix.Name = Runtime2.ResourceLookup.aas(21750);
            this.lblPercentSuffix.Size = new System.Drawing.Size(174, 15);
            this.lblPercentSuffix.TabIndex = 2;
            this.lblPercentSuffix.Text = Runtime2.ResourceLookup.aas(21792);
            // 
            // lblNavigate
            // 
            this.lblNavigate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNavigate.AutoSize = true;
            this.lblNavigate.BackgroundStyle.Class = "";
            this.tableLayoutPanel1.SetColumnSpan(this.lblNavigate, 3);
            this.lblNavigate.Location = new System.Drawing.Point(3, 250);
            this.lblNavigate.Name = Runtime2.ResourceLookup.aas(21868);
            this.lblNavigate.Size = new System.Drawing.Size(257, 15);
            this.lblNavigate.TabIndex = 11;
            this.lblNavigate.Text = Runtime2.ResourceLookup.aas(21890);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackgroundStyle.Class = "";
            this.lblInfo.Location = new System.Drawing.Point(3, 392);
            this.lblInfo.Name = Runtime2.ResourceLookup.aas(21998);
            this.lblInfo.Size = new System.Drawing.Size(82, 15);
            this.lblInfo.TabIndex = 13;
            this.lblInfo.Text = Runtime2.ResourceLookup.aas(22032);
            // 
            // txtInfo
            // 
            this.txtInfo.Border.Class = Runtime2.ResourceLookup.aas(22070);
            this.txtInfo.ButtonCustom.Text = Runtime2.ResourceLookup.aas(22100);
            this.txtInfo.IsHtmlTextBox = false;
            this.txtInfo.Location = new System.Drawing.Point(91, 390);
            this.txtInfo.Name = Runtime2.ResourceLookup.aas(22130);
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(94, 20);
            this.txtInfo.TabIndex = 14;
            // 
            // UsrCtrlPageInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = Runtime2.ResourceLookup.aas(22166);
            this.Size = new System.Drawing.Size(655, 472);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.flowScoreThreshold.ResumeLayout(false);
            this.flowScoreThreshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intScore)).EndInit();
            this.flowPercentThreshold.ResumeLayout(false);
            this.flowPercentThreshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intPercent)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
