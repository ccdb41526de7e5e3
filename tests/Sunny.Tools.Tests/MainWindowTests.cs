/*
 * Checks that the main window holds the Processer, Others and Cert forms in that order, none
 * top-level, each inside a parent titled with the form's Text.
 */
using System.Linq;
using Xunit;

namespace Sunny.Tools.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowHoldsTheThreeToolForms()
        {
            using (var window = new ToolWindow())
            {
                Assert.Equal(new[] { typeof(Processer), typeof(Others), typeof(Cert) }, window.Tools.Select(t => t.GetType()));
                Assert.All(window.Tools, t => Assert.False(t.TopLevel));
                Assert.All(window.Tools, t => Assert.Equal(t.Text, t.Parent.Text));
            }
        }
    }
}
