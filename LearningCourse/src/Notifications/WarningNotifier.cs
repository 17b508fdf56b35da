/*
 * Holds one WarningBox in static state and fills it to show which user is logged in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataLayer;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using jalteNo.AuthoringTool.Forms;
using jalteNo.AuthoringTool.Properties;
using jalteNo.AuthoringTool.Resources;
using jalteNo.AuthoringTool;
using jalteNo.AuthoringTool.BaseControls;

namespace Notifications
{
    internal static class WarningNotifier
    {
        private static WarningBox userMessagesWarningBox;
        internal static void SetWarningBox(WarningBox warningBox) { userMessagesWarningBox = warningBox; }
        /// <summary>
        /// SetWarningBox must be called first; otherwise this throws. The text is prefixed, the
        /// timeout and info icon set, then the box is shown.
        /// </summary>
        internal static void ShowWarning(string sFrom, int iCloseTimeOut) {
            if (userMessagesWarningBox == null) throw new ArgumentNullException("warningBox");       
            userMessagesWarningBox.Text = "You are logged as: " + sFrom;
            userMessagesWarningBox.AutoCloseTimeout = iCloseTimeOut;
            userMessagesWarningBox.Image = jalteNo.AuthoringTool.Properties.Resources.Info16x16;
            userMessagesWarningBox.Visible = true; } }
}
