/*
 * Edits one page bound through the BindingSource. Setting Page binds it, checks the matching
 * button in the contribute and navigate radio groups, and enables or disables options by page
 * type. Each group's buttons share one Command, and its handler copies the checked button's Tag
 * into the page's text property. Choosing a type in the combo re-applies the enable rules, and
 * leaving the name box renames the page's files.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using jalteNo.AuthoringTool.DataLayer;
using jalteNo.AuthoringTool.DataLayer.Pages;
using jalteNo.AuthoringTool.Resources;
namespace LearningCourse.Controls
{
    /// <summary>
    /// UsrCtrlPageInfo
    /// </summary>
    public partial class UsrCtrlPageInfo : UserControlBase
    {
        ///// <summary>
        ///// Constructor
        ///// </summary>
        public UsrCtrlPageInfo()
        {
            InitializeComponent();
            // The combo exists only after InitializeComponent. Its display and value members are
            // already set there, so only the list is supplied here.
            this.cbxTypeOfPage.DataSource = CourseUtil.GetPageTypes();
        }

        /// <summary>
        /// Page
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Page Page
        {
            get
            {
                 // The designer sets DataSource to the Page type itself, so before a page is
                 // assigned the cast yields null.
                 return  this.bds.DataSource as Page;
            }
            set
            {
                // A null value is ignored, so the previous page stays bound and the buttons keep
                // their states.
                if (value != null)
                {
                    this.bds.DataSource = value;
                    // The radio groups are set before SetPageType, so its fallback sees the page's
                    // own choices. For example, an Information page with Contribute COMPLETE first
                    // checks Optional. SetPageType then disables Optional and, since neither Hide
                    // nor Skip is checked, checks Hide.
                    this.SetELearnerContribute(value.Contribute);
                    this.SetELearnerNavigate(value.Nav);
                    this.SetPageType(value.Type);
                }
            }
        }

        private void cmdContribute_Executed(object sender, EventArgs e)
        {
            // The guard skips calls for a button that is not checked, so only the selected button
            // in the group writes its Tag.
            DevComponents.DotNetBar.Controls.CheckBoxX checkBox = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            if (checkBox.Checked)
                Page.ContributeText = checkBox.Tag.ToString();
        }

        private void cmdNavigate_Executed(object sender, EventArgs e)
        {
            // Same pattern as the contribute handler, but it writes the navigation text.
            DevComponents.DotNetBar.Controls.CheckBoxX checkBox = sender as DevComponents.DotNetBar.Controls.CheckBoxX;
            if (checkBox.Checked)
                Page.NavigationText = checkBox.Tag.ToString();
        }

        private void cbxTypeOfPage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fires only on a user's choice, not on a binding update. The type list's binding is
            // left out (its names are hidden strings), so nothing applies the type to the page, and
            // the page's HTML file stays.
            SetPageType(this.cbxTypeOfPage.SelectedItem.ToString());
        }

        private void txtPageName_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the name box; the binding updates on every keystroke, so the
            // page already holds the new name here. Closing the window validates every control
            // under Mono, also before any page is shown here.
            if (Page != null)
                Page.RenameFiles();
        }

        /// <summary>
        /// SetELearnerContribute
        /// </summary>
        /// <param name="learnerMust"></param>
        private void SetELearnerContribute(ELearnerMust learnerMust)
        {
            // NOTHING maps to Hide, VISIT to Skip, COMPLETE to Optional and PASS to Required. Any
            // other value leaves the group as it was, possibly still showing a previous page's
            // choice.
            switch (learnerMust)
            {
                case ELearnerMust.NOTHING:
                    this.rdbContribute_Hide.Checked = true;
                    break;
                case ELearnerMust.COMPLETE:
                    this.rdbContribute_Optional.Checked = true;
                    break;
                case ELearnerMust.PASS:
                    this.rdbContribute_Required.Checked = true;
                    break;
                case ELearnerMust.VISIT:
                    this.rdbContribute_Skip.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// SetELearnerNavigate
        /// </summary>
        /// <param name="learnerMust"></param>
        private void SetELearnerNavigate(ELearnerMust learnerMust)
        {
            // Uses the same mapping as SetELearnerContribute, applied to the navigate group.
            switch (learnerMust)
            {
                case ELearnerMust.NOTHING:
                    this.rdbNavigate_Hide.Checked = true;
                    break;
                case ELearnerMust.COMPLETE:
                    this.rdbNavigate_Optional.Checked = true;
                    break;
                case ELearnerMust.PASS:
                    this.rdbNavigate_Required.Checked = true;
                    break;
                case ELearnerMust.VISIT:
                    this.rdbNavigate_Skip.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void SetPageType(string pageType)
        {
            // Information and Summary pages allow only Hide or Skip, and both thresholds are off.
            if (pageType == StringResources.PageTypeInformation || pageType == StringResources.PageTypeSummary)
            {
                this.rdbContribute_Optional.Enabled = false;
                this.rdbContribute_Required.Enabled = false;
                this.flowScoreThreshold.Enabled = false;
                this.flowPercentThreshold.Enabled = false;
                this.rdbNavigate_Optional.Enabled = false;
                this.rdbNavigate_Required.Enabled = false;

                // If the current choice is a button that was just disabled, fall back to Hide. An
                // existing Skip is kept.
                if (!this.rdbContribute_Hide.Checked && !this.rdbContribute_Skip.Checked)
                    this.rdbContribute_Hide.Checked = true;
                if (!this.rdbNavigate_Hide.Checked && !this.rdbNavigate_Skip.Checked)
                    this.rdbNavigate_Hide.Checked = true;
            }
            else
            {
                this.rdbContribute_Optional.Enabled = true;
                this.rdbContribute_Required.Enabled = true;
                // The score threshold is enabled only for Quiz or Test. The percent threshold is
                // enabled for every type except Information and Summary. For example, a Quiz page
                // enables both, while any other type outside those four enables only the percent
                // one.
                this.flowScoreThreshold.Enabled = pageType == StringResources.PageTypeQuiz || pageType == StringResources.PageTypeTest;
                this.flowPercentThreshold.Enabled = true;
                this.rdbNavigate_Optional.Enabled = true;
                this.rdbNavigate_Required.Enabled = true;
            }
        }
    }
}
