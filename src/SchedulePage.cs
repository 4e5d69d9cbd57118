/*
 * A wizard page for building a list of timed recording schedules. Each schedule has a date, an
 * hour and minute, a sensitivity (Normal or High) and an optional time or disk-space limit. On
 * load it reads the entries stored in Schedule.XML under the media save folder and shows them in
 * the list view. Add rejects a moment that is past or already listed, then writes it to the XML
 * file and the list. Delete drops the selected rows and their XML entries, matched by date text.
 * The radio and trackbar handlers keep _sensitiveValue and _limitMode in step with the controls,
 * and both are read when a new schedule is built.
 */
namespace SafetyGuard
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    public class SchedulePage : Smart.Windows.Page.WizardPage
    {
        public SchedulePage()
        {
            // Controls must exist before the resource manager is loaded, because the Add handler's
            // message strings come from _resourceManager.
            this.InitializeComponent();
            General.MultiLanguage.GetResource(ref _resourceManager);
        }

        /// <summary>
        /// Shared by HourBox and MinBox. The fallback text and range are chosen by comparing the
        /// control's Name with the designer name, so renaming HourBox would send it down the minute
        /// branch.
        /// </summary>
        private void TimeBox_TextUpdate(object sender, System.EventArgs e)
        {
            string textValue = "00";
            int maxValue = 23;
            int minValue = 0;
            ComboBox currentBox = (ComboBox)sender;

            if (currentBox.Name == "HourBox")
            {
                textValue = "01";
                maxValue = 23;
                minValue = 0;                
            }
            else
            {
                textValue = "00";
                maxValue = 59;
                minValue = 0;
            }
            try
            {
                // The length is checked before converting, so empty text or text over two
                // characters resets at once. Typing "75" in MinBox passes the length check, fails
                // 75 > 59, and becomes "00".
                if (currentBox.Text.Length <= 0 || currentBox.Text.Length > 2)
                {
                    currentBox.Text = textValue;
                }
                else
                {
                    int convertvalue = System.Convert.ToInt32(currentBox.Text, 10);
                    if(convertvalue < minValue || convertvalue > maxValue)
                    {
                        currentBox.Text = textValue;
                    }
                }

            }
            catch(System.FormatException)
            {
                // Non-digit text such as "ab" makes Convert.ToInt32 throw, and the box falls back
                // to its default.
                currentBox.Text = textValue;
            }
        }

        private void SensNormalRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            // The value indexes the Normal/High text array in AddScheduleToList, so only 0 or 1
            // may be stored.
            _sensitiveValue = 0;            
        }

        private void SensHighRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            _sensitiveValue = 1;            
        }

        /// <summary>
        /// Sets Maximum and Minimum before Value, because a TrackBar rejects a value outside its
        /// range. The mode is cast to an index into limitString to pick the label suffix.
        /// </summary>
        private void SetLimitToRecordingArgument(int barValue, int barMinValue, int barMaxValue, bool barEnabled, LimitMode currentLimitMode)
        {
            string[] limitString = new string[3] { " ", " Min", " Mb" };

            ConditionBar.Maximum = barMaxValue;
            ConditionBar.Minimum = barMinValue;
            ConditionBar.Enabled = barEnabled;
            ConditionBar.Value = barValue;

            _limitMode = currentLimitMode;
            _limitConditionValue = ConditionBar.Value;

            // With no limit the label shows only the blank entry. With Time at value 1 it reads "1
            // Min".
            if (currentLimitMode == LimitMode.None)
                LimitLabel.Text = limitString[(int)currentLimitMode];
            else
                LimitLabel.Text = ConditionBar.Value + limitString[(int)currentLimitMode];
        }

        private void RecTimeRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            // A time limit ranges from 1 to 1000, starting at 1.
            SetLimitToRecordingArgument(1, 1, 1000, true, LimitMode.Time);            
        }

        private void RecSpaceRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            DriveInfo currentFreeSize = new DriveInfo(Application.StartupPath);
            // Free bytes on the drive holding the startup path are divided by 1024 twice to give
            // MB, then 100 is kept in reserve. For example, 5000 MB free gives 4900, capped to
            // 1000, while 600 MB free gives 500.
            int barMaxValue = (int)(currentFreeSize.AvailableFreeSpace / 1024 / 1024) - 100; // 100 MB
            if (barMaxValue > 1000)
                barMaxValue = 1000;
            SetLimitToRecordingArgument(1, 1, barMaxValue, true, LimitMode.Space);
        }

        private void RecNoneRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            // No limit disables the bar and collapses its range to 0..0, so the stored LimitValue
            // becomes 0.
            SetLimitToRecordingArgument(0, 0, 0, false, LimitMode.None);            
        }

        /// <summary>
        /// Keeps the label and _limitConditionValue in step with dragging. The suffix is chosen by
        /// the current _limitMode.
        /// </summary>
        private void ConditionBar_Scroll(object sender, System.EventArgs e)
        {
            string[] limitString = new string[3] { " ", " Min", " Mb" };
            LimitLabel.Text = ConditionBar.Value.ToString() + limitString[(int)_limitMode];
            _limitConditionValue = ConditionBar.Value;

        }

        /// <summary>
        /// Joins the picker's displayed short date with the box texts and parses the result with
        /// Convert.ToDateTime, so the schedule is compared to the current local time to the minute.
        /// </summary>
        private bool IsPassedSchedule()
        {
            string dateValue = string.Format("{0} {1}:{2}", ScheduleDatePicker.Text, HourBox.Text, MinBox.Text);
            DateTime currentTimestamp = System.Convert.ToDateTime(dateValue);

            return currentTimestamp < DateTime.Now;
        }

        /// <summary>
        /// Compares each row's date column with the picker date, then the time column with the
        /// boxes zero-padded. Hour "7" and minute "5" become "07:05", which matches the format
        /// AddScheduleToList writes. The loop does not stop early and returns true if any row
        /// matches.
        /// </summary>
        private bool IsExistedSchedule()
        {
            bool isExisted = false;

            foreach (ListViewItem k in ScheduleList.Items)
            {
                DateTime currentItemDate = System.Convert.ToDateTime(k.Text);
                DateTime currentSettingDate = System.Convert.ToDateTime(ScheduleDatePicker.Text);
		  if (currentItemDate == currentSettingDate)
                { 
                    string currentItem = k.SubItems[1].Text;
                    string currentSetting = string.Format("{0:D2}:{1:D2}", System.Convert.ToInt32(HourBox.Text), System.Convert.ToInt32(MinBox.Text));
                    if (currentItem == currentSetting)
                        isExisted = true;
                }

            }
            return isExisted;
        }

        /// <summary>
        /// Hands the XML helper the path for Schedule elements under catalog and leaves the filling
        /// of scheduleCollection to that helper.
        /// </summary>
        private void ReadSchedulesFromXML(out Collection<RecordSchedule> scheduleCollection)
        {
            XML xmlDocument = new XML();
            xmlDocument.Open(_xmlFile);
            xmlDocument.GetComponent("/catalog/Schedule[*]", out scheduleCollection);
        }

        private void AddScheduleToXML(RecordSchedule scheduleItem)
        {
            XML xmlDocument = new XML();

            // The Date text is the short date plus TimeOfDay, so 07:05 is stored as "07:05:00".
            // RemoveScheduleFromXML builds the same text to find the entry, so the two formats
            // must stay identical.
            string dateValue = scheduleItem.Date.ToShortDateString() + " " + scheduleItem.Date.TimeOfDay;
            string addScheduleValue = "<Schedule>" + "<Date>" + dateValue + "</Date>" +
                                      "<Sensitive>" + scheduleItem.Sensitive + "</Sensitive>" + "<LimitMode>" + scheduleItem.LimitMode
                                      + "</LimitMode>" + "<LimitValue>" + scheduleItem.LimitValue + "</LimitValue>" + "</Schedule>";

            xmlDocument.Open(_xmlFile);
            xmlDocument.Insert(addScheduleValue);
        }

        /// <summary>
        /// Finds the entry whose Date text equals the rebuilt string and returns the helper's
        /// result, which DeleteButton_Click does not read.
        /// </summary>
        private bool RemoveScheduleFromXML(DateTime date)
        {
            
            XML xmlDocument = new XML();
            string dateValue = date.ToShortDateString() + " " + date.TimeOfDay;
            string findKey = "/catalog/Schedule[Date='" + dateValue + "']";

            xmlDocument.Open(_xmlFile);
            return xmlDocument.Remove(findKey);
        }

        /// <summary>
        /// Empties the list before refilling it, so reloading does not duplicate rows.
        /// </summary>
        private void LoadSchedulesToList(Collection<RecordSchedule> recordCollection)
        {
            foreach (ListViewItem k in ScheduleList.Items)
                k.Remove();

            foreach (RecordSchedule v in recordCollection)
                AddScheduleToList(v);
        }

        private void GetDateFromList(ListViewItem listItem, out DateTime outDate) 
        {
            // Rebuilds the moment from the date and time columns. Seconds come out as zero, which
            // matches the ":00" stored for entries added on this page.
            string timeStamp = string.Format("{0} {1}", listItem.SubItems[0].Text, listItem.SubItems[1].Text);

            outDate = DateTime.Parse(timeStamp);
        }

        /// <summary>
        /// Dates are written year first with zero padding. Because ScheduleList sorts ascending on
        /// the first column's text, rows order by date. A Time limit of 30 shows "30 Min", and no
        /// limit shows "None".
        /// </summary>
        private void AddScheduleToList(RecordSchedule scheduleItem)
        {
            string[] limitString = new string[3] { "None", " Min", " Mb" };
            string dateValue = string.Format("{0:D4}/{1:D2}/{2:D2}", scheduleItem.Date.Year, scheduleItem.Date.Month, scheduleItem.Date.Day);
            string timeValue = string.Format("{0:D2}:{1:D2}", scheduleItem.Date.Hour, scheduleItem.Date.Minute);
            string[] sensString = new string[2] { "Normal", "High" };
            string sensValue = sensString[scheduleItem.Sensitive];
            string limitValue;
            if (scheduleItem.LimitMode != LimitMode.None)
                limitValue = scheduleItem.LimitValue + limitString[(int)scheduleItem.LimitMode];
            else
                limitValue = limitString[(int)scheduleItem.LimitMode];


            string[] items = new string[4] { dateValue, timeValue, limitValue, sensValue };
            ScheduleList.Items.Add(new ListViewItem(items));
        }

        private void AddSettingToSchedule(out RecordSchedule outItem)
        {            
            // D2 pads only the integer date parts. The hour and minute box texts are inserted as
            // they stand before DateTime.Parse reads them.
            string dateTimeValue = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}", ScheduleDatePicker.Value.Year, ScheduleDatePicker.Value.Month, ScheduleDatePicker.Value.Day, HourBox.Text, MinBox.Text);
            outItem = new RecordSchedule();
            outItem.Date = DateTime.Parse(dateTimeValue);
            outItem.Sensitive = _sensitiveValue;
            outItem.LimitMode = _limitMode;
            // The limit comes straight from the bar, which is 0 when no limit is chosen.
            outItem.LimitValue = ConditionBar.Value;

        }

        /// <summary>
        /// The past check runs before the duplicate check. Only when both pass is the schedule
        /// written to the XML file and then added to the list; _schedule keeps the last one added.
        /// </summary>
        private void AddListButton_Click(object sender, System.EventArgs e)
        {
            AddListButton.Image = global::SafetyGuard.Properties.Resources.addtolist_down;

            if (IsPassedSchedule())
            {

                MessageBox.Show(_resourceManager.GetString("MSG_TIME_PASS"));
            }
            else if (IsExistedSchedule())
            {
                MessageBox.Show(_resourceManager.GetString("MSG_TIME_EXIST"));
            }
            else
            {
                AddSettingToSchedule(out _schedule);
                AddScheduleToXML(_schedule);
                AddScheduleToList(_schedule);

            }
        }

        private void DeleteButton_Click(object sender, System.EventArgs e)
        {
            // Each selected row is removed from the list first. Its subitems are still read
            // afterwards to rebuild the date used for the XML removal.
            foreach (ListViewItem k in ScheduleList.SelectedItems)
            {
                k.Remove();
                DateTime currentListDate;

                GetDateFromList(k, out currentListDate);
                RemoveScheduleFromXML(currentListDate);
            }

        }

        /// <summary>
        /// Hooked to Load in InitializeComponent, so the saved schedules appear when the page is
        /// first shown.
        /// </summary>
        public void SchedulePage_Load(object sender, System.EventArgs e)
        {
            Collection<RecordSchedule> currentSchedule;

            ReadSchedulesFromXML(out currentSchedule);
            LoadSchedulesToList(currentSchedule);
        }

        /// <summary>
        /// Marks every key press as handled, so typing never changes the control's text.
        /// </summary>
        private void ModeBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;

        }

        /// <summary>
        /// The add button swaps between normal, hover and pressed images as the pointer enters,
        /// leaves, presses and releases.
        /// </summary>
        private void AddListButton_MouseEnter(object sender, System.EventArgs e)
        {
            AddListButton.Image = global::SafetyGuard.Properties.Resources.addtolist_on;
        }

        private void AddListButton_MouseLeave(object sender, System.EventArgs e)
        {
            AddListButton.Image = global::SafetyGuard.Properties.Resources.addtolist;
        }

        private void AddListButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            AddListButton.Image = global::SafetyGuard.Properties.Resources.addtolist_down;
        }

        private void AddListButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            AddListButton.Image = global::SafetyGuard.Properties.Resources.addtolist_on;
        }

        /// <summary>
        /// The delete button uses the same three-image scheme as the add button.
        /// </summary>
        private void DeleteButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DeleteButton.Image = global::SafetyGuard.Properties.Resources.schedule_delete_down;
        }

        private void DeleteButton_MouseEnter(object sender, System.EventArgs e)
        {
            DeleteButton.Image = global::SafetyGuard.Properties.Resources.schedule_delete_on;
        }

        private void DeleteButton_MouseLeave(object sender, System.EventArgs e)
        {
            DeleteButton.Image = global::SafetyGuard.Properties.Resources.schedule_delete;
        }

        private void DeleteButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DeleteButton.Image = global::SafetyGuard.Properties.Resources.schedule_delete_on;
        }
        
        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base page
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires every handler. Start state: Normal sensitivity and no
        /// limit checked, the bar disabled with Maximum 0, HourBox "01", MinBox "00", and the list
        /// in sorted details view.
        /// </summary>
        private void InitializeComponent()
        {
            this.RecTimeRadio = new System.Windows.Forms.RadioButton();
            this.LimitLabel = new System.Windows.Forms.Label();
            this.MinBox = new System.Windows.Forms.ComboBox();
            this.RecNoneRadio = new System.Windows.Forms.RadioButton();
            this.SensitiveLabel = new System.Windows.Forms.Label();
            this.HourBox = new System.Windows.Forms.ComboBox();
            this.RecSpaceRadio = new System.Windows.Forms.RadioButton();
            this.AddListButton = new System.Windows.Forms.Button();
            this.ConditionBar = new System.Windows.Forms.TrackBar();
            this.ScheduleDatePicker = new System.Windows.Forms.DateTimePicker();
            this.DateLabel = new System.Windows.Forms.Label();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.ScheduleList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SensHighRadio = new System.Windows.Forms.RadioButton();
            this.SensNormalRadio = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LimitModeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ConditionBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RecTimeRadio
            // 
            this.RecTimeRadio.AutoSize = true;
            this.RecTimeRadio.BackColor = System.Drawing.Color.Transparent;
            this.RecTimeRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RecTimeRadio.ForeColor = System.Drawing.Color.DimGray;
            this.RecTimeRadio.Location = new System.Drawing.Point(165, 371);
            this.RecTimeRadio.Name = "RecTimeRadio";
            this.RecTimeRadio.Size = new System.Drawing.Size(14, 13);
            this.RecTimeRadio.TabIndex = 4;
            this.RecTimeRadio.UseVisualStyleBackColor = false;
            this.RecTimeRadio.CheckedChanged += new System.EventHandler(this.RecTimeRadio_CheckedChanged);
            // 
            // LimitLabel
            // 
            this.LimitLabel.AutoSize = true;
            this.LimitLabel.BackColor = System.Drawing.Color.Transparent;
            this.LimitLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.LimitLabel.Location = new System.Drawing.Point(265, 392);
            this.LimitLabel.Name = "LimitLabel";
            this.LimitLabel.Size = new System.Drawing.Size(10, 13);
            this.LimitLabel.TabIndex = 10;
            this.LimitLabel.Text = " ";
            // 
            // MinBox
            // 
            this.MinBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.MinBox.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59"});
            this.MinBox.Location = new System.Drawing.Point(89, 389);
            this.MinBox.Name = "MinBox";
            this.MinBox.Size = new System.Drawing.Size(39, 21);
            this.MinBox.TabIndex = 3;
            this.MinBox.Text = "00";
            this.MinBox.TextUpdate += new System.EventHandler(this.TimeBox_TextUpdate);
            // 
            // RecNoneRadio
            // 
            this.RecNoneRadio.AutoSize = true;
            this.RecNoneRadio.BackColor = System.Drawing.Color.Transparent;
            this.RecNoneRadio.Checked = true;
            this.RecNoneRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RecNoneRadio.ForeColor = System.Drawing.Color.DimGray;
            this.RecNoneRadio.Location = new System.Drawing.Point(269, 371);
            this.RecNoneRadio.Name = "RecNoneRadio";
            this.RecNoneRadio.Size = new System.Drawing.Size(14, 13);
            this.RecNoneRadio.TabIndex = 6;
            this.RecNoneRadio.TabStop = true;
            this.RecNoneRadio.UseVisualStyleBackColor = false;
            this.RecNoneRadio.CheckedChanged += new System.EventHandler(this.RecNoneRadio_CheckedChanged);
            // 
            // SensitiveLabel
            // 
            this.SensitiveLabel.AutoSize = true;
            this.SensitiveLabel.BackColor = System.Drawing.Color.Transparent;
            this.SensitiveLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SensitiveLabel.ForeColor = System.Drawing.Color.DimGray;
            this.SensitiveLabel.Location = new System.Drawing.Point(5, 9);
            this.SensitiveLabel.Name = "SensitiveLabel";
            this.SensitiveLabel.Size = new System.Drawing.Size(0, 13);
            this.SensitiveLabel.TabIndex = 1;
            // 
            // HourBox
            // 
            this.HourBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.HourBox.ItemHeight = 13;
            this.HourBox.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23"});
            this.HourBox.Location = new System.Drawing.Point(48, 389);
            this.HourBox.Name = "HourBox";
            this.HourBox.Size = new System.Drawing.Size(39, 21);
            this.HourBox.TabIndex = 2;
            this.HourBox.Text = "01";
            this.HourBox.TextUpdate += new System.EventHandler(this.TimeBox_TextUpdate);
            // 
            // RecSpaceRadio
            // 
            this.RecSpaceRadio.AutoSize = true;
            this.RecSpaceRadio.BackColor = System.Drawing.Color.Transparent;
            this.RecSpaceRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.RecSpaceRadio.ForeColor = System.Drawing.Color.DimGray;
            this.RecSpaceRadio.Location = new System.Drawing.Point(213, 371);
            this.RecSpaceRadio.Name = "RecSpaceRadio";
            this.RecSpaceRadio.Size = new System.Drawing.Size(14, 13);
            this.RecSpaceRadio.TabIndex = 5;
            this.RecSpaceRadio.UseVisualStyleBackColor = false;
            this.RecSpaceRadio.CheckedChanged += new System.EventHandler(this.RecSpaceRadio_CheckedChanged);
            // 
            // AddListButton
            // 
            this.AddListButton.FlatAppearance.BorderSize = 0;
            this.AddListButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddListButton.Image = global::SafetyGuard.Properties.Resources.addtolist;
            this.AddListButton.Location = new System.Drawing.Point(388, 390);
            this.AddListButton.Name = "AddListButton";
            this.AddListButton.Size = new System.Drawing.Size(99, 23);
            this.AddListButton.TabIndex = 10;
            this.AddListButton.TabStop = false;
            this.AddListButton.UseVisualStyleBackColor = true;
            this.AddListButton.MouseLeave += new System.EventHandler(this.AddListButton_MouseLeave);
            this.AddListButton.Click += new System.EventHandler(this.AddListButton_Click);
            this.AddListButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AddListButton_MouseDown);
            this.AddListButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AddListButton_MouseUp);
            this.AddListButton.MouseEnter += new System.EventHandler(this.AddListButton_MouseEnter);
            // 
            // ConditionBar
            // 
            this.ConditionBar.AutoSize = false;
            this.ConditionBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.ConditionBar.Enabled = false;
            this.ConditionBar.Location = new System.Drawing.Point(160, 387);
            this.ConditionBar.Maximum = 0;
            this.ConditionBar.Name = "ConditionBar";
            this.ConditionBar.Size = new System.Drawing.Size(108, 23);
            this.ConditionBar.TabIndex = 7;
            this.ConditionBar.TabStop = false;
            this.ConditionBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ConditionBar.Scroll += new System.EventHandler(this.ConditionBar_Scroll);
            // 
            // ScheduleDatePicker
            // 
            this.ScheduleDatePicker.CalendarForeColor = System.Drawing.SystemColors.ButtonFace;
            this.ScheduleDatePicker.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.ScheduleDatePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ScheduleDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ScheduleDatePicker.Location = new System.Drawing.Point(48, 368);
            this.ScheduleDatePicker.Name = "ScheduleDatePicker";
            this.ScheduleDatePicker.Size = new System.Drawing.Size(80, 19);
            this.ScheduleDatePicker.TabIndex = 1;
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.BackColor = System.Drawing.Color.Transparent;
            this.DateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DateLabel.ForeColor = System.Drawing.Color.DimGray;
            this.DateLabel.Location = new System.Drawing.Point(17, 371);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(0, 13);
            this.DateLabel.TabIndex = 1;
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.TimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TimeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.TimeLabel.Location = new System.Drawing.Point(17, 393);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(0, 13);
            this.TimeLabel.TabIndex = 2;
            // 
            // DeleteButton
            // 
            this.DeleteButton.BackColor = System.Drawing.Color.Transparent;
            this.DeleteButton.FlatAppearance.BorderSize = 0;
            this.DeleteButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DeleteButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteButton.Image = global::SafetyGuard.Properties.Resources.schedule_delete;
            this.DeleteButton.Location = new System.Drawing.Point(406, 305);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(81, 24);
            this.DeleteButton.TabIndex = 9;
            this.DeleteButton.TabStop = false;
            this.DeleteButton.UseVisualStyleBackColor = false;
            this.DeleteButton.MouseLeave += new System.EventHandler(this.DeleteButton_MouseLeave);
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            this.DeleteButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeleteButton_MouseDown);
            this.DeleteButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DeleteButton_MouseUp);
            this.DeleteButton.MouseEnter += new System.EventHandler(this.DeleteButton_MouseEnter);
            // 
            // ScheduleList
            // 
            this.ScheduleList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(65)))), ((int)(((byte)(75)))));
            this.ScheduleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5});
            this.ScheduleList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ScheduleList.ForeColor = System.Drawing.Color.White;
            this.ScheduleList.FullRowSelect = true;
            this.ScheduleList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ScheduleList.LabelWrap = false;
            this.ScheduleList.Location = new System.Drawing.Point(17, 153);
            this.ScheduleList.Name = "ScheduleList";
            this.ScheduleList.Scrollable = false;
            this.ScheduleList.Size = new System.Drawing.Size(480, 146);
            this.ScheduleList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ScheduleList.TabIndex = 0;
            this.ScheduleList.UseCompatibleStateImageBehavior = false;
            this.ScheduleList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date";
            this.columnHeader1.Width = 118;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Time";
            this.columnHeader2.Width = 121;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Limit";
            this.columnHeader4.Width = 121;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Sensitivity";
            this.columnHeader5.Width = 115;
            // 
            // SensHighRadio
            // 
            this.SensHighRadio.AutoSize = true;
            this.SensHighRadio.BackColor = System.Drawing.Color.Transparent;
            this.SensHighRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SensHighRadio.ForeColor = System.Drawing.Color.DimGray;
            this.SensHighRadio.Location = new System.Drawing.Point(125, 10);
            this.SensHighRadio.Name = "SensHighRadio";
            this.SensHighRadio.Size = new System.Drawing.Size(14, 13);
            this.SensHighRadio.TabIndex = 0;
            this.SensHighRadio.UseVisualStyleBackColor = false;
            this.SensHighRadio.CheckedChanged += new System.EventHandler(this.SensHighRadio_CheckedChanged);
            // 
            // SensNormalRadio
            // 
            this.SensNormalRadio.AutoSize = true;
            this.SensNormalRadio.BackColor = System.Drawing.Color.Transparent;
            this.SensNormalRadio.Checked = true;
            this.SensNormalRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.SensNormalRadio.ForeColor = System.Drawing.Color.DimGray;
            this.SensNormalRadio.Location = new System.Drawing.Point(62, 10);
            this.SensNormalRadio.Name = "SensNormalRadio";
            this.SensNormalRadio.Size = new System.Drawing.Size(14, 13);
            this.SensNormalRadio.TabIndex = 22;
            this.SensNormalRadio.TabStop = true;
            this.SensNormalRadio.UseVisualStyleBackColor = false;
            this.SensNormalRadio.CheckedChanged += new System.EventHandler(this.SensNormalRadio_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.SensHighRadio);
            this.panel1.Controls.Add(this.SensNormalRadio);
            this.panel1.Controls.Add(this.SensitiveLabel);
            this.panel1.Location = new System.Drawing.Point(321, 361);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 28);
            this.panel1.TabIndex = 8;
            // 
            // LimitModeLabel
            // 
            this.LimitModeLabel.AutoSize = true;
            this.LimitModeLabel.BackColor = System.Drawing.Color.Transparent;
            this.LimitModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LimitModeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.LimitModeLabel.Location = new System.Drawing.Point(134, 371);
            this.LimitModeLabel.Name = "LimitModeLabel";
            this.LimitModeLabel.Size = new System.Drawing.Size(0, 13);
            this.LimitModeLabel.TabIndex = 3;
            // 
            // SchedulePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.HourBox);
            this.Controls.Add(this.ScheduleDatePicker);
            this.Controls.Add(this.RecNoneRadio);
            this.Controls.Add(this.RecSpaceRadio);
            this.Controls.Add(this.RecTimeRadio);
            this.Controls.Add(this.TimeLabel);
            this.Controls.Add(this.LimitModeLabel);
            this.Controls.Add(this.LimitLabel);
            this.Controls.Add(this.ScheduleList);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.MinBox);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.AddListButton);
            this.Controls.Add(this.ConditionBar);
            this.Name = "SchedulePage";
            this.Size = new System.Drawing.Size(517, 492);
            this.Load += new System.EventHandler(this.SchedulePage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ConditionBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region MemberVariable
        /// <summary>
        /// Filled by the constructor and used for the past-time and duplicate messages.
        /// </summary>
        private ResourceManager _resourceManager = null;
        private Button DeleteButton;
        private Label TimeLabel;
        private RadioButton RecNoneRadio;
        private RadioButton RecSpaceRadio;
        private TrackBar ConditionBar;
        private Button AddListButton;
        private DateTimePicker ScheduleDatePicker;
        private Label DateLabel;
        private System.Windows.Forms.ComboBox MinBox;
        private System.Windows.Forms.ComboBox HourBox;
        private System.Windows.Forms.ListView ScheduleList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private Label SensitiveLabel;
        private RadioButton RecTimeRadio;
        private Label LimitLabel;
        private RadioButton SensHighRadio;
        private RadioButton SensNormalRadio;
        private Panel panel1;
        private Label LimitModeLabel;
        
        /// <summary>
        /// The path is fixed when the page is constructed, so a later change to
        /// MediaFile.SaveFolder is not seen here.
        /// </summary>
        private string _xmlFile = Path.Combine(MediaFile.SaveFolder, "Schedule.XML");
        private int _sensitiveValue = 0;
        /// <summary>
        /// Mirrors ConditionBar.Value after each mode change or scroll.
        /// </summary>
        private int _limitConditionValue = 0;
        private LimitMode _limitMode = LimitMode.None;
        /// <summary>
        /// Receives the schedule built by AddSettingToSchedule on each successful add.
        /// </summary>
        private RecordSchedule _schedule;

        #endregion

        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

    }
}
