using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sunny.Tools.Tests
{
    /// <summary>
    /// The main window as Program.Main makes it, shown, and the tool forms in its tabs.
    /// </summary>
    public sealed class ToolWindow : IDisposable
    {
        private readonly Form mainWindow = Program.CreateMainWindow();

        public ToolWindow()
        {
            mainWindow.Show();
        }

        public IEnumerable<Form> Tools
        {
            get { return ((TabControl)mainWindow.Controls[0]).TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<Form>()); }
        }

        /// <summary>
        /// The tool form of that type, its tab selected as a user would.
        /// </summary>
        public T Tool<T>() where T : Form
        {
            var tool = Tools.OfType<T>().Single();
            ((TabControl)mainWindow.Controls[0]).SelectedTab = (TabPage)tool.Parent;
            return tool;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Runs the action, closing each message box it shows; returns their texts.
        /// </summary>
        public static List<string> CloseMessageBoxes(Action action)
        {
            var messageBoxType = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
            var textField = messageBoxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == messageBoxType).ToList())
                    {
                        texts.Add((string)textField.GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        public void Dispose()
        {
            mainWindow.Dispose();
        }
    }
}
