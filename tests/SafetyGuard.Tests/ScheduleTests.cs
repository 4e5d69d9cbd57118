/*
 * The tests drive the schedule page through its controls and read back the list rows and the
 * schedule file. Set fills in date, hour, minute, limit kind, limit amount and sensitivity. Add
 * clicks the add button and returns the text of the message box it answers, or null when no box
 * appears. Closing and restarting the form checks that schedules are reloaded from Schedule.XML.
 * The last test uses the XML class directly on a temporary file.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SafetyGuard.Tests
{
    public class ScheduleTests
    {
        /// <summary>
        /// The file sits in the media save folder, and tests that count schedules delete it first
        /// so earlier runs don't add rows.
        /// </summary>
        private static readonly string XmlFile = Path.Combine(MediaFile.SaveFolder, "Schedule.XML");

        private static MainForm StartOnSchedulePage()
        {
            MainForm form = UI.Start();
            UI.Click(form, "ScheduleButton");
            return form;
        }

        /// <summary>
        /// The hour and minute boxes get two-digit text; 10:30 gives "10" and "30".
        /// </summary>
        private static void Set(MainForm form, DateTime date, string limitRadio, int limit, string sensitivityRadio)
        {
            UI.Find<DateTimePicker>(form, "ScheduleDatePicker").Value = date.Date;
            UI.Find<ComboBox>(form, "HourBox").Text = date.ToString("HH");
            UI.Find<ComboBox>(form, "MinBox").Text = date.ToString("mm");
            UI.Find<RadioButton>(form, limitRadio).Checked = true;
            UI.Find<TrackBar>(form, "ConditionBar").Value = limit;
            UI.Find<RadioButton>(form, sensitivityRadio).Checked = true;
        }

        private static string Add(MainForm form)
        {
            Form box = UI.Answer("MessageBoxForm", DialogResult.OK, () => UI.Click(form, "AddListButton"));
            // A null result means no message box appeared, so the schedule was accepted.
            return box == null ? null : UI.Field<string>(box, "msgbox_text");
        }

        /// <summary>
        /// A row's cells are joined with "|", giving for example "day|10:30|30 Min|High".
        /// </summary>
        private static string[] Rows(MainForm form)
        {
            return UI.Find<ListView>(form, "ScheduleList").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void SchedulesAreListedKeptInTheFileAndDeleted()
        {
            File.Delete(XmlFile);
            DateTime tomorrow = DateTime.Today.AddDays(1);
            MainForm form = StartOnSchedulePage();
            // A time limit of 30 is shown as "30 Min"; the space limit of 5 below is shown as "5
            // Mb".
            Set(form, tomorrow.AddHours(10).AddMinutes(30), "RecTimeRadio", 30, "SensHighRadio");
            Assert.Null(Add(form));
            Set(form, tomorrow.AddHours(11), "RecSpaceRadio", 5, "SensNormalRadio");
            Assert.Null(Add(form));
            UI.Close(form);

            form = StartOnSchedulePage();
            string day = tomorrow.ToString("yyyy/MM/dd");
            // The rows are sorted before comparing, so the test doesn't depend on the list's
            // order.
            Assert.Equal(new[] { day + "|10:30|30 Min|High", day + "|11:00|5 Mb|Normal" }, Rows(form).OrderBy(r => r));
            // Splitting on the tag gives one piece more than there are tags: three pieces for two
            // schedules.
            Assert.Equal(2, File.ReadAllText(XmlFile).Split(new[] { "<Schedule>" }, StringSplitOptions.None).Length - 1);

            ListView list = UI.Find<ListView>(form, "ScheduleList");
            // The row is picked by its time cell, the second column.
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "10:30").Selected = true;
            UI.Click(form, "DeleteButton");
            Assert.Equal(new[] { day + "|11:00|5 Mb|Normal" }, Rows(form));
            // The deleted schedule was the only one with a limit of 30, so this text must be gone
            // from the file.
            Assert.DoesNotContain("30</LimitValue>", File.ReadAllText(XmlFile));
            Assert.Contains("<LimitMode>Space</LimitMode>", File.ReadAllText(XmlFile));
            UI.Close(form);
        }

        [Fact]
        public void APastOrRepeatedTimeIsRefusedWithItsMessage()
        {
            File.Delete(XmlFile);
            MainForm form = StartOnSchedulePage();
            // Midnight today has already passed whenever the test runs.
            Set(form, DateTime.Today, "RecNoneRadio", 0, "SensNormalRadio");
            Assert.Equal("This time has already passed. Please choose a later time.", Add(form));

            Set(form, DateTime.Today.AddDays(2).AddHours(8), "RecNoneRadio", 0, "SensNormalRadio");
            Assert.Null(Add(form));
            Assert.Equal("A schedule at this date and time already exists.", Add(form));
            // Hour text without its leading zero must still match the stored 08:00 schedule.
            UI.Find<ComboBox>(form, "HourBox").Text = "8";
            Assert.Equal("A schedule at this date and time already exists.", Add(form));
            // Neither refused add may leave a row behind.
            Assert.Single(Rows(form));
            UI.Close(form);
        }

        [Fact]
        public void AnHourOrMinuteOutOfRangeIsReset()
        {
            MainForm form = StartOnSchedulePage();
            ComboBox hour = UI.Find<ComboBox>(form, "HourBox");
            ComboBox minute = UI.Find<ComboBox>(form, "MinBox");

            hour.Text = "99";
            // OnTextUpdate is called by name, because setting Text in code doesn't raise the
            // TextUpdate event that typing does.
            UI.Call(hour, "OnTextUpdate", EventArgs.Empty);
            minute.Text = "6x";
            UI.Call(minute, "OnTextUpdate", EventArgs.Empty);

            // An hour of 99 falls back to "01", and the minute "6x" falls back to "00".
            Assert.Equal("01", hour.Text);
            Assert.Equal("00", minute.Text);
            UI.Close(form);
        }

        [Fact]
        public void TheScheduleFileIsMadeWhenMissingAndRemovingAnAbsentDateSaysSo()
        {
            // A new name makes sure the file is missing, so Open has to create it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".XML");
            XML xml = new XML();
            xml.Open(file);
            Assert.Equal("<catalog />", File.ReadAllText(file).Trim());

            xml.Insert("<Schedule><Date>2030/01/02 03:04:00</Date><Sensitive>1</Sensitive><LimitMode>Time</LimitMode><LimitValue>7</LimitValue></Schedule>");
            // No schedule has this date, so Remove reports false.
            Assert.False(xml.Remove("/catalog/Schedule[Date='2030/01/02 05:00:00']"));

            // A fresh instance reads the file again, which proves the insert was saved to disk.
            xml = new XML();
            xml.Open(file);
            Collection<RecordSchedule> schedules;
            xml.GetComponent("/catalog/Schedule[*]", out schedules);
            RecordSchedule schedule = schedules.Single();
            Assert.Equal(new DateTime(2030, 1, 2, 3, 4, 0), schedule.Date);
            Assert.Equal(LimitMode.Time, schedule.LimitMode);
            Assert.Equal(7, schedule.LimitValue);
            Assert.Equal(1, schedule.Sensitive);
            // Removing the date that exists reports true.
            Assert.True(xml.Remove("/catalog/Schedule[Date='2030/01/02 03:04:00']"));
        }
    }
}
