using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalteNo.AuthoringTool.DataLayer;
using LearningCourse.Common;
using Utilities;
using Xunit;

// The data layer's paths (Globals) and the windows are shared state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LearningCourse.Tests
{
    /// <summary>
    /// A course made from the shipped template as the program's New Course makes it
    /// (MainForm.CreateCourseDirectory), and opened in a main window.
    /// </summary>
    internal static class TestCourse
    {
        private static readonly List<string> folders = new List<string>();

        /// <summary>The folders made here are deleted when the tests end.</summary>
        static TestCourse()
        {
            EventHandler delete = delegate
            {
                foreach (string folder in folders.Where(Directory.Exists))
                    Directory.Delete(folder, true);
                folders.Clear();
            };
            AppDomain.CurrentDomain.DomainUnload += delete;
            AppDomain.CurrentDomain.ProcessExit += delete;
        }

        /// <summary>A new temporary folder's path (not made yet), deleted when the tests end.</summary>
        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "course-" + Guid.NewGuid().ToString("N"));
            folders.Add(folder);
            return folder;
        }

        /// <summary>Copies the template into a new temporary folder; returns the course XML's path.</summary>
        public static string Create()
        {
            string folder = Folder();
            PageTreeHelper.CopyCourseDirectory(Globals.CourseTemplatePath, folder);
            return Path.Combine(folder, Const.coursexml);
        }

        /// <summary>Opens the course XML in a new main window through PopulateFileToApplication.</summary>
        public static MainForm Open(string courseXmlPath)
        {
            MainForm form = new MainForm();
            Call(form, "PopulateFileToApplication", courseXmlPath);
            return form;
        }

        /// <summary>Shows the window, past the licence dialog by the trial and OK, as a user starts.</summary>
        public static MainForm Show(MainForm form)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    jalteNo.AuthoringTool.Forms.FrmLicense dialog = Application.OpenForms.OfType<jalteNo.AuthoringTool.Forms.FrmLicense>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                form.Show();
                for (int i = 0; i < 100 && !form.Enabled; i++)
                    Application.DoEvents();
            }
            return form;
        }

        /// <summary>Calls a non-public method of the main window (a handler, say).</summary>
        public static object Call(MainForm form, string method, params object[] args)
        {
            try
            {
                return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs the action on this thread, closing each message box it shows (Mono's message box
        /// form); returns the boxes' texts.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Reads a field of the main window (a control, say).</summary>
        public static T Field<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }
    }
}
