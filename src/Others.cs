/*
 * Provides two small tools on one form: upper/lower case conversion between two text boxes, and
 * conversion of a typed time from one time zone into several others. The constructor fills both
 * zone lists from the system zones, each bound to its own table. "Get Current Time" writes the
 * present time in the source zone into the time box. "Convert" parses that text, converts it
 * through UTC into each checked target zone and appends coloured lines to the output box through
 * AddToTimes and SetTextStyle. The Local/UTC/PST shortcut boxes either pick the source zone or
 * toggle the matching target entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PresentationControls;

namespace Sunny.Tools
{
    public partial class Others : Form
    {
        string id = "ID";
        string name = "Name";
        /// <summary>
        /// 24-hour layout, so a quarter past two in the afternoon gives a time part of 14:15:00.
        /// </summary>
        string dateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        System.Drawing.Font timeZoneFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 11, System.Drawing.FontStyle.Regular);
        System.Drawing.Font weekFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10, System.Drawing.FontStyle.Regular);
        System.Drawing.Font timeFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10, System.Drawing.FontStyle.Bold);

        public Others()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it binds data to controls that call
            // creates.
            InitCombox();
        }

        private void btn_ToUpper_Click(object sender, EventArgs e)
        {
            // false means the upper-case direction: it reads the lower box and writes the upper
            // box.
            Transfer(false);
        }

        private void btn_ToLower_Click(object sender, EventArgs e)
        {
            Transfer(true);
        }

        /// <summary>
        /// Both boxes are trimmed first, so whitespace-only input counts as empty, and the written
        /// result loses its leading and trailing spaces. Only the source box of the chosen
        /// direction is checked.
        /// </summary>
        private void Transfer(bool isToLowerTransfer)
        {
            string lowerStr = txt_LowerString.Text.Trim();
            string upperStr = txt_UpperString.Text.Trim();

            if (isToLowerTransfer && string.IsNullOrEmpty(upperStr))
            {
                MessageBox.Show("Please input!");
                return;
            }

            if (!isToLowerTransfer && string.IsNullOrEmpty(lowerStr))
            {
                MessageBox.Show("Please input!");
                return;
            }

            if (isToLowerTransfer)
            {
                // Invariant casing gives the same result under any user culture.
                lowerStr = upperStr.ToLowerInvariant();
                txt_LowerString.Text = lowerStr;
            }
            else
            {
                upperStr = lowerStr.ToUpperInvariant();
                txt_UpperString.Text = upperStr;
            }
        }

        private void InitCombox()
        {
            var dtZones = TimeZoneInfo.GetSystemTimeZones();

            var dt1 = new System.Data.DataTable();
            dt1.Columns.Add(id);
            dt1.Columns.Add(name);
            // Clone copies only the columns, so dt2 starts empty and each list gets rows and a
            // data source of its own.
            var dt2 = dt1.Clone();

            dtZones.ToList().ForEach(t =>
            {
                var dtRow = dt1.NewRow();
                dtRow[id] = t.Id;
                dtRow[name] = t.DisplayName;
                dt1.Rows.Add(dtRow);

                var dtRow2 = dt2.NewRow();
                dtRow2[id] = t.Id;
                dtRow2[name] = t.DisplayName;
                dt2.Rows.Add(dtRow2);
            });

            comBox_FromTimeZone.Items.Clear();
            comBox_FromTimeZone.DisplayMember = name;
            comBox_FromTimeZone.ValueMember = id;
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue is the
            // zone Id string from the moment of binding.
            comBox_FromTimeZone.DataSource = dt1;

            // Each wrapper entry holds a row in Item and a Selected flag, and shows the row's
            // Name.
            var object_Name_Selected = new ListSelectionWrapper<System.Data.DataRow>(dt2.Rows, "Name");

            checkBoxCombo_ToTimeZones.DataSource = object_Name_Selected;
            checkBoxCombo_ToTimeZones.DisplayMemberSingleItem = "Name";
            // The closed box shows the concatenated names of checked entries, while each dropdown
            // entry shows one Name.
            checkBoxCombo_ToTimeZones.DisplayMember = "NameConcatenated";
            checkBoxCombo_ToTimeZones.ValueMember = "Selected";

            // The local zone may be missing from the system list; then nothing is pre-selected.
            var checkObj = object_Name_Selected.Where(p => p.Item[id].ToString() == TimeZoneInfo.Local.Id).FirstOrDefault();

            if(checkObj!=null)
            {
                // Pre-selecting the local zone matches checkBox_To_Local, which the designer
                // starts checked.
                checkObj.Selected = true;
                checkBoxCombo_ToTimeZones.Text = checkObj.Item[name].ToString();
            }
        }

        private void btn_GetCurrentTime_Click(object sender, EventArgs e)
        {
            var utcTime = DateTime.UtcNow;
            var fromTimeZoneString = comBox_FromTimeZone.SelectedValue.ToString();

            // Starts from UtcNow and converts it into the source zone. For example, 12:00 UTC with
            // a source zone at UTC+9 and no daylight saving gives 21:00:00.
            var convertResult = ConvertTime(TimeZoneInfo.Utc.Id, utcTime, fromTimeZoneString);

            tb_FromTime.Text = convertResult.ToString(dateTimeFormat);
        }

        private void btn_Convert_Click(object sender, EventArgs e)
        {
            try
            {
                // Output is cleared on each run. AddToTimes works out its offsets from the current
                // text length.
                tb_ToTimes.Text = "";
                var fromTime = tb_FromTime.Text.Trim();

                if (!PreCheck(fromTime))
                    return;

                var fromTimeZoneString = comBox_FromTimeZone.SelectedValue.ToString();
                var fromTimeZone = TimeZoneInfo.FindSystemTimeZoneById(fromTimeZoneString);
                var toTimeZoneString = string.Empty;

               var object_Name_Selected = checkBoxCombo_ToTimeZones.DataSource as PresentationControls.ListSelectionWrapper<System.Data.DataRow>;

                // One output line per checked entry, in list order: name, weekday, time, newline.
                // The text is parsed again with Convert.ToDateTime under the current culture. If
                // any lookup fails, the catch shows the exception, and lines already written stay.
                object_Name_Selected.Where(p => p.Selected).ToList().ForEach(p =>
                {
                    toTimeZoneString = p.Item[id].ToString();
                    var convertResult = ConvertTime(fromTimeZoneString, Convert.ToDateTime(fromTime), toTimeZoneString);
                    AddToTimes(string.Format("{0}: ", p.Name), TextStyle.TimeZone);
                    AddToTimes(string.Format("{0} ",convertResult.DayOfWeek.ToString()), TextStyle.Week);
                    AddToTimes(convertResult.ToString(dateTimeFormat), TextStyle.Time);
                    AddToTimes(Environment.NewLine, TextStyle.Default);
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
           
        }

        private void btn_CleanToTimeZones_Click(object sender, EventArgs e)
        {
            // Unchecking the three shortcut boxes runs their handler, which sets entries to false
            // that ClearSelection has already cleared.
            checkBoxCombo_ToTimeZones.ClearSelection();

            checkBox_To_Local.Checked = checkBox_To_UTC.Checked = checkBox_To_PST.Checked  = false;
        }

        /// <summary>
        /// Converts through UTC. For example, 09:00 in a UTC+2 zone becomes 07:00 UTC, then 02:00
        /// in a UTC-5 zone. A time skipped at a daylight-saving start makes ConvertTimeToUtc throw
        /// ArgumentException. An ambiguous time is read as standard time.
        /// </summary>
        private DateTime ConvertTime(string fromTimeZoneString, DateTime fromTime, string toTimeZoneString)
        {
            var fromTimeZone = TimeZoneInfo.FindSystemTimeZoneById(fromTimeZoneString);
            var utcTime = TimeZoneInfo.ConvertTimeToUtc(fromTime, fromTimeZone);
            var toTimeZone =  TimeZoneInfo.FindSystemTimeZoneById(toTimeZoneString);
            return TimeZoneInfo.ConvertTimeFromUtc(utcTime, toTimeZone);
        }

        private bool PreCheck(string fromTime)
        {
            if (string.IsNullOrEmpty(fromTime))
            {
                MessageBox.Show("From Time can't be null or empty!");
                return false;
            }

            // Only the true or false result of TryParse is used.
            DateTime dt;
            if (!DateTime.TryParse(fromTime,out dt))
            {
                MessageBox.Show("From time can only be datetime format!");
                return false;
            }

            return true;
        }

        private void AddToTimes(string historyMessage, TextStyle style = TextStyle.Default)
        {
            // The length is taken before appending, so the style covers only the new piece. For
            // example, with 40 characters present, appending "Monday " styles positions 40 to 46.
            var len = tb_ToTimes.Text.Length;
            tb_ToTimes.AppendText(historyMessage);

            SetTextStyle(style, len, historyMessage.Length);
        }

        private void SetTextStyle(TextStyle styleType, int startPosition, int length)
        {
            // The colour and font set below apply to this selection only.
            tb_ToTimes.Select(startPosition, length);
            // The form's three fonts are shared by every call, so no Font is made per piece.
            switch (styleType)
            {
                case TextStyle.TimeZone:
                    tb_ToTimes.SelectionColor = System.Drawing.Color.Gray;
                    tb_ToTimes.SelectionFont = timeZoneFont;
                    break;
                case TextStyle.Week:
                    tb_ToTimes.SelectionColor = System.Drawing.Color.Green;
                    tb_ToTimes.SelectionFont = weekFont;
                    break;
                case TextStyle.Time:
                    tb_ToTimes.SelectionColor = System.Drawing.Color.Green;
                    tb_ToTimes.SelectionFont = timeFont;
                    break;
                // Newlines keep whatever format the box gives inserted text.
                case TextStyle.Default:
                default:
                    break;
            }
        }

        private void checkBox_From_TimeZone_CheckedChanged(object sender, EventArgs e)
        {
            // Handles all three From boxes and acts only on checking. Unchecking leaves the source
            // combo as it is. Clearing the other boxes runs this handler again, but their Checked
            // state is then false, so it does nothing more.
            var fromEvent = sender as CheckBox;
            if (fromEvent.Checked)
            {
                if (fromEvent == checkBox_From_Local)
                {
                    comBox_FromTimeZone.SelectedValue = TimeZoneInfo.Local.Id;
                    if(checkBox_From_PST.Checked)
                        checkBox_From_PST.Checked = false;
                    if (checkBox_From_UTC.Checked)
                        checkBox_From_UTC.Checked = false;
                }
                
                else if (fromEvent == checkBox_From_PST)
                {
                    string pstId = "Pacific Standard Time";
                    // FindSystemTimeZoneById throws TimeZoneNotFoundException when this Id is
                    // absent from the system.
                    var pstTimeZone = TimeZoneInfo.FindSystemTimeZoneById(pstId);
                    comBox_FromTimeZone.SelectedValue = pstTimeZone.Id;
                    if (checkBox_From_Local.Checked)
                        checkBox_From_Local.Checked = false;
                    if (checkBox_From_UTC.Checked)
                        checkBox_From_UTC.Checked = false;
                }
                else if (fromEvent == checkBox_From_UTC)
                {
                    comBox_FromTimeZone.SelectedValue = TimeZoneInfo.Utc.Id;
                    if (checkBox_From_Local.Checked)
                        checkBox_From_Local.Checked = false;
                    if (checkBox_From_PST.Checked)
                        checkBox_From_PST.Checked = false;
                }
            }
        }

        private void checkBox_To_TimeZone_CheckedChanged(object sender, EventArgs e)
        {
            // Handles all three To boxes and mirrors both checking and unchecking onto the
            // matching list entry. Unlike the From boxes, several of these can be on at once.
            var toEvent = sender as CheckBox;
            var isChecked = toEvent.Checked;
            var timeZoneId = string.Empty;
            if (toEvent == checkBox_To_Local)
            {
                timeZoneId = TimeZoneInfo.Local.Id;
            }

            else if (toEvent == checkBox_To_PST)
            {
                string pstId = "Pacific Standard Time";
                var pstTimeZone = TimeZoneInfo.FindSystemTimeZoneById(pstId);
                timeZoneId = pstTimeZone.Id;
            }
            else if (toEvent == checkBox_To_UTC)
            {
                timeZoneId = TimeZoneInfo.Utc.Id;
            }

            var object_Name_Selected = checkBoxCombo_ToTimeZones.DataSource as PresentationControls.ListSelectionWrapper<System.Data.DataRow>;
            // The zone Id may be missing from the list, for example the local zone; then no entry
            // changes.
            var checkObj = object_Name_Selected.Where(p => p.Item[id].ToString() == timeZoneId).FirstOrDefault();

            if (checkObj != null)
            {
                checkObj.Selected = isChecked;
            }
        }
    }
}
