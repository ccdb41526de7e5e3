/*
 * Drives the Others tool form: case conversion, time conversion between zones, the current-time
 * button and the zone shortcut check boxes. Each test gets its own window and disposes it. The
 * to-zones are a CheckBoxComboBox bound to a ListSelectionWrapper of DataRow. CheckedToZones reads
 * the ID column of the selected rows, sorted, so tests compare sets of zone ids, not list order.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PresentationControls;
using Xunit;

namespace Sunny.Tools.Tests
{
    public class OthersTests : IDisposable
    {
        /// <summary>
        /// Used both as a system zone id for conversion and as the value the From combo box takes
        /// when its PST shortcut is checked.
        /// </summary>
        private const string Pst = "Pacific Standard Time";
        private readonly ToolWindow window = new ToolWindow();
        private readonly Others others;

        public OthersTests()
        {
            others = window.Tool<Others>();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            return ToolWindow.Find<T>(others, name);
        }

        private string[] CheckedToZones()
        {
            var zones = (ListSelectionWrapper<DataRow>)Find<CheckBoxComboBox>("checkBoxCombo_ToTimeZones").DataSource;
            return zones.Where(p => p.Selected).Select(p => p.Item["ID"].ToString()).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void ArrowButtonsConvertTheCase()
        {
            Find<TextBox>("txt_UpperString").Text = "Hello World";
            ToolWindow.Click(others, "btn_ToLower");
            Assert.Equal("hello world", Find<TextBox>("txt_LowerString").Text);

            Find<TextBox>("txt_LowerString").Text = "abc Def";
            ToolWindow.Click(others, "btn_ToUpper");
            Assert.Equal("ABC DEF", Find<TextBox>("txt_UpperString").Text);

            // Whitespace-only input counts as empty: the message shows and the lower box keeps its
            // earlier text.
            Find<TextBox>("txt_UpperString").Text = " ";
            Assert.Equal(new[] { "Please input!" }, ToolWindow.CloseMessageBoxes(() => ToolWindow.Click(others, "btn_ToLower")));
            Assert.Equal("abc Def", Find<TextBox>("txt_LowerString").Text);
        }

        [Fact]
        public void ConvertWritesALineForEachCheckedZone()
        {
            Find<CheckBox>("checkBox_From_PST").Checked = true;
            Find<CheckBox>("checkBox_To_UTC").Checked = true;
            // Pacific time is UTC−8 in January, so 12:00 PST is Monday 20:00 UTC. It is also
            // Tuesday 04:00 in Asia/Shanghai (UTC+8), the line expected for the local zone that is
            // checked by default. The output lines are filtered of blanks and sorted before
            // comparing.
            Find<TextBox>("tb_FromTime").Text = "2024-01-15 12:00:00";
            ToolWindow.Click(others, "btn_Convert");

            Assert.Equal(new[]
            {
                TimeZoneInfo.FindSystemTimeZoneById("Asia/Shanghai").DisplayName + ": Tuesday 2024-01-16 04:00:00",
                TimeZoneInfo.Utc.DisplayName + ": Monday 2024-01-15 20:00:00",
            }, Find<RichTextBox>("tb_ToTimes").Lines.Where(l => l != "").OrderBy(l => l));

            Find<TextBox>("tb_FromTime").Text = "not a date";
            Assert.Equal(new[] { "From time can only be datetime format!" }, ToolWindow.CloseMessageBoxes(() => ToolWindow.Click(others, "btn_Convert")));
            // A text that does not parse gives the message and leaves the output empty.
            Assert.Equal("", Find<RichTextBox>("tb_ToTimes").Text);
        }

        [Fact]
        public void GetCurrentTimeShowsNowInTheFromZone()
        {
            Find<CheckBox>("checkBox_From_PST").Checked = true;
            ToolWindow.Click(others, "btn_GetCurrentTime");

            // Taken after the click, so the shown time must fall in the five seconds before this
            // moment.
            var now = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, Pst);
            Assert.InRange(DateTime.Parse(Find<TextBox>("tb_FromTime").Text), now.AddSeconds(-5), now);
        }

        [Fact]
        public void ShortcutsAndCleanActOnTheZoneLists()
        {
            // On opening, only the local zone is checked in the to-list.
            Assert.Equal(new[] { TimeZoneInfo.Local.Id }, CheckedToZones());

            Find<CheckBox>("checkBox_From_UTC").Checked = true;
            Assert.Equal(TimeZoneInfo.Utc.Id, Find<ComboBox>("comBox_FromTimeZone").SelectedValue);
            // The From shortcuts exclude each other: checking PST sets the combo's value to the
            // PST id and unchecks UTC.
            Find<CheckBox>("checkBox_From_PST").Checked = true;
            Assert.Equal(Pst, Find<ComboBox>("comBox_FromTimeZone").SelectedValue);
            Assert.False(Find<CheckBox>("checkBox_From_UTC").Checked);

            Find<CheckBox>("checkBox_To_PST").Checked = true;
            Find<CheckBox>("checkBox_To_UTC").Checked = true;
            // Unchecking Local drops the local zone, leaving the two shortcut zones.
            Find<CheckBox>("checkBox_To_Local").Checked = false;
            Assert.Equal(new[] { Pst, TimeZoneInfo.Utc.Id }, CheckedToZones());

            // Clean unchecks every to-zone and the To shortcut boxes with them.
            ToolWindow.Click(others, "btn_CleanToTimeZones");
            Assert.Empty(CheckedToZones());
            Assert.False(Find<CheckBox>("checkBox_To_PST").Checked || Find<CheckBox>("checkBox_To_UTC").Checked);
        }

        [Fact]
        public void FormOpensWhenTheLocalZoneIsNotListed()
        {
            // TZ is saved so the finally block can restore it. ClearCachedData makes
            // TimeZoneInfo.Local reread TZ. The assert checks the premise: the local id is absent
            // from the system zone list.
            var tz = Environment.GetEnvironmentVariable("TZ");
            try
            {
                Environment.SetEnvironmentVariable("TZ", "/usr/share/zoneinfo/Europe/Paris");
                TimeZoneInfo.ClearCachedData();
                Assert.DoesNotContain(TimeZoneInfo.GetSystemTimeZones(), z => z.Id == TimeZoneInfo.Local.Id);

                using (var unlisted = new ToolWindow())
                {
                    var form = unlisted.Tool<Others>();
                    // The form still builds, and unchecking Local leaves no zone selected.
                    ToolWindow.Find<CheckBox>(form, "checkBox_To_Local").Checked = false;
                    Assert.DoesNotContain((ListSelectionWrapper<DataRow>)ToolWindow.Find<CheckBoxComboBox>(form, "checkBoxCombo_ToTimeZones").DataSource, p => p.Selected);
                }
            }
            finally
            {
                // The cache is cleared again so later tests see the machine's real zone.
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
