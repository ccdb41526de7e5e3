using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.Tools
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateMainWindow());
        }

        /// <summary>
        /// One window whose tabs hold the tool forms, each titled by the form's Text.
        /// </summary>
        public static Form CreateMainWindow()
        {
            var tools = new Form[] { new Processer(), new Others(), new Cert() };
            // Room for the largest tool below the tab headers.
            var mainWindow = new Form { Text = "Sunny.Tools", ClientSize = new Size(tools.Max(t => t.Width) + 8, tools.Max(t => t.Height) + 32) };
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var tool in tools)
            {
                tool.TopLevel = false;
                tool.Dock = DockStyle.Fill;
                var page = new TabPage(tool.Text);
                page.Controls.Add(tool);
                tabs.TabPages.Add(page);
                tool.Show();
            }

            mainWindow.Controls.Add(tabs);
            return mainWindow;
        }
    }
}
