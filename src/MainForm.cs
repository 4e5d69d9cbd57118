/*
 * Hosts four pages (recording, preview, schedule, options) in a borderless layered window and
 * pairs it with a per-pixel alpha background form whose bitmap follows the active page.
 * Button_Click is the one page switcher: it hides the other pages, swaps the background bitmap and
 * sets which navigation buttons show. RePaintPage replays it for whichever page is visible after a
 * resume, an unlock or a non-client paint. A recording schedule arrives either as four
 * command-line arguments at load or as a comma-separated ANSI string from another process via
 * WM_COPYDATA, is parsed into _schedule, and is handed to the recording page.
 */
using SafetyGuard.OCX;
using SafetyGuard.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;


namespace SafetyGuard
{
    public class MainForm : SmartWizard.PrimaryForm
    {
        /// <summary>
        /// Created in MainForm_Load with this form passed in; every page switch gives it a new
        /// bitmap, and WM_MOUSEACTIVATE raises it just before this form.
        /// </summary>
        PerPixelAlphaBlend.PerPixelAlphaForm backgroundForm;


        /// <summary>
        /// Filled by reference in the constructor; only read for the MSG_PROMPT text shown when a
        /// schedule arrives by WM_COPYDATA.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// Raw startup arguments; MainForm_Load acts on them only when there are exactly four, read
        /// as date, limit mode, limit value and sensitivity.
        /// </summary>
        private string[] _commandLine;

        /// <summary>
        /// 命令行
        /// </summary>
        public string[] CommandLine
        {
            get { return _commandLine; }
            set { _commandLine = value; }
        }

        /// <summary>
        /// The pages are built with the form but added to Controls only in MainForm_Load; their
        /// Visible flags are the only record of which page is current, and RePaintPage reads them.
        /// </summary>
        private OptionPage _optionPage = new OptionPage();
        private PreviewPage _previewPage = new PreviewPage();
        private SchedulePage _schedulePage = new SchedulePage();
        private RecordingPage _recordPage = new RecordingPage();

        /// <summary>
        /// Shared by MainForm_Load, the WM_COPYDATA handler and RecordButton_Click; it is replaced
        /// only when a parse succeeds.
        /// </summary>
        private RecordSchedule _schedule = new RecordSchedule();

        private Button CloseButton;

        /// <summary>
        /// One Process object is reused for every help request.
        /// </summary>
        private Process _helpProcess = new Process();
        private Button QuitButton;
        private Button BackButton;
        private Timer SyncUITimer;
        /// <summary>
        /// Ticks of SyncUITimer since it was last started; reset to zero when the timer stops
        /// itself.
        /// </summary>
        private int count = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Win32 message IDs handled in WndProc; WM_NCPAINT is also sent to the background form by
        /// SyncUITimer_Tick.
        /// </summary>
        private const int WM_NCPAINT = 0x0085;
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int WM_COPYDATA = 0x004A;

        public MainForm(string[] args)
        {
            InitializeComponent();

            General.MultiLanguage.GetResource(ref _resourceManager); // 获取多语言资源
            _commandLine = args; // 获取命令行

            // Microsoft.Win32.SystemEvents类包含程序运行时系统引发的事件。
            // 睡眠恢复与解锁
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
            // Both handlers only repaint; they do not stop or restart recording.
            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
        }

        /// <summary>
        /// 睡眠恢复时重新绘图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
          
            // Only a resume from sleep repaints; suspend and status changes are ignored.
            if (e.Mode == Microsoft.Win32.PowerModes.Resume)
            {
                // 恢复重新绘图
                RePaintPage();
            }
        }

        /// <summary>
        /// 解锁时重新绘图，并启动定时器强制重绘背景窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
         
            if (e.Reason == SessionSwitchReason.ConsoleConnect ||
                e.Reason == SessionSwitchReason.SessionUnlock)
            {
                RePaintPage();
                // Besides one immediate repaint, the timer sends WM_NCPAINT to the background form
                // 11 times at 600 ms intervals, about 6.6 seconds in all.
                SyncUITimer.Start();

            }
        }

        
        /// <summary>
        /// 让窗口不出现在ALT-TAB切换窗口的列表中
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_LAYERED
                cp.ExStyle |= 0x00080000;
                // 0x00080000 makes the window layered; with ShowInTaskbar set to false in
                // InitializeComponent, the tool-window style keeps the form out of both the
                // taskbar and Alt-Tab.
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }
        /// <summary>
        /// Read by CreateParams above; a const can be declared after its use.
        /// </summary>
        private const int WS_EX_TOOLWINDOW = 0x00000080;

        /// <summary>
        /// 检查图片保存文件夹是否存在, 如果不存在, 将尝试建立
        /// </summary>
        /// <returns></returns>
        private bool IsMediaFolderExisted()
        {
            // Only IOException turns into false; other exceptions, such as
            // UnauthorizedAccessException, propagate to the caller. MainForm_Load discards the
            // result.
            try
            {
                if (!Directory.Exists(MediaFile.SaveFolder))
                    Directory.CreateDirectory(MediaFile.SaveFolder);

                if (!Directory.Exists(MediaFile.AvSaveFolder))
                    Directory.CreateDirectory(MediaFile.AvSaveFolder);
            }

            catch (IOException)
            {
                return false;
            }

            return true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // 创建窗体实例
            backgroundForm = new PerPixelAlphaBlend.PerPixelAlphaForm(this);


            // The background form gets the tracing bitmap before the pages exist, because the
            // recording page is the page shown first.
            Bitmap bitmap = Properties.Resources.map_Tracing; 

            // 执行SetBitmap方法
            backgroundForm.SetBitmap(bitmap);
            // The Bitmap is disposed as soon as SetBitmap returns; every branch of Button_Click
            // repeats this get, set and dispose sequence.
            bitmap.Dispose();

            // Only the recording page is wired to this form and given the preview page as its next
            // page; the others need no links here.
            Controls.AddRange(new Control[] { _recordPage, _previewPage, _schedulePage, _optionPage });
            _recordPage.GenitorForm = this;
            _recordPage.NextPage = _previewPage;

            // 显示背景窗体
            backgroundForm.Show();

            System.Windows.Forms.ToolTip tp = new ToolTip();
            tp.SetToolTip(ScheduleButton, "Enter to setup tracing schedule");
            tp.SetToolTip(OptionButton, "Enter to setup recording criteria and notification settings");

            // Capture is pre-initialised before any schedule can start recording below.
            SmartImage.ImageCapture.PreInitial();
            IsMediaFolderExisted();

            // 参数启动的方式
            if (_commandLine.Length == 4)
            {
                // For arguments like a date string, "1", "30", "5", this gives LimitMode 1,
                // LimitValue 30, Sensitive 5. Convert throws on malformed text here, while the
                // WM_COPYDATA path uses the Try parser instead.
                _schedule = MakeStringToSchedule(_commandLine);
                _recordPage.RecordingBySchedule(_schedule);
            }
        }

        /// <summary>
        /// Stops work on both pages by invoking their stop handlers directly, whichever page is
        /// showing.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 停止正在工作的设备
            _recordPage.StopButton_Click(this, new EventArgs());
            _previewPage.StopButton_Click(this, new EventArgs());
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 按钮事件，对菜单项进行控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, EventArgs e)
        {
  
            // Buttons are matched by Name rather than by reference. The four checks are
            // independent ifs, so any button whose Name matches an entry runs that branch.
            Button[] buttonArray = new Button[]
            {
                RecordButton, PreviewButton, ScheduleButton, OptionButton
            };

            Button btn = (Button)sender;

            // 显示开始监控的页面
            if (btn.Name == buttonArray[0].Name)
            {
                // Tracing page: the tab images mark tracing as selected, and the Back and Close
                // buttons used by the sub-pages are hidden.
                RecordButton.Image  = Resources.tracing_on;
                PreviewButton.Image = Resources.viewrocords_off;
                CloseButton.Visible = false;
                BackButton.Visible = false;

                // 先隐藏非当前页
                _previewPage.Visible = false;
                _optionPage.Visible = false;
                _schedulePage.Visible = false;

                // 显示背景窗体
                Bitmap bitmap = Properties.Resources.map_Tracing;
                backgroundForm.SetBitmap(bitmap);
                bitmap.Dispose();
                backgroundForm.Show();
                // 显示当前窗体
                _recordPage.Visible = true;

                // 不切换页面的按钮显示
                RecordButton.Visible = true;
                PreviewButton.Visible = true;
                OptionButton.Visible = true;
                ScheduleButton.Visible = true;
                ExitButton.Visible = true;
                QuitButton.Visible = true;
                // The background form is handed to the recording page again each time that page is
                // shown.
                _recordPage.BackForm = backgroundForm;


            }

            // 显示回放的页面
            if (btn.Name == buttonArray[1].Name)
            {
                // Preview page: the tracing and preview tabs stay visible, but the Schedule and
                // Option menu entries are hidden.
                RecordButton.Image  = Resources.tracing_off;
                PreviewButton.Image = Resources.viewrocords_on;
                OptionButton.Visible = false;
                ScheduleButton.Visible = false;
                _recordPage.Visible = false;
                _optionPage.Visible = false;
                _schedulePage.Visible = false;
                CloseButton.Visible = false;
                BackButton.Visible = false;

                // 显示背景窗体
                Bitmap bitmap = Properties.Resources.map_Preview;
                backgroundForm.SetBitmap(bitmap);
                bitmap.Dispose();
                backgroundForm.Show();
                _previewPage.Visible = true;

                // 按钮显示
                ExitButton.Visible = true;
                QuitButton.Visible = true;
                RecordButton.Visible = true;
                PreviewButton.Visible = true;
                _previewPage.BackForm = backgroundForm;

            }

            // Schedule page: every navigation button is hidden, leaving only Back and Close to
            // return to the tracing page.
            if (btn.Name == buttonArray[2].Name)
            {
             
                _recordPage.Visible = false;
                ExitButton.Visible = false;
                QuitButton.Visible = false;
                RecordButton.Visible = false;
                PreviewButton.Visible = false;
                OptionButton.Visible = false;
                ScheduleButton.Visible = false;
                Bitmap bitmap = Properties.Resources.map_Schedule;
                backgroundForm.SetBitmap(bitmap);
                bitmap.Dispose();
                backgroundForm.Show();
                _schedulePage.Visible = true;
                BackButton.Visible = true;
                // Close sits at y 437 on this page; the options branch moves it to y 545, so each
                // branch must set its own location.
                CloseButton.Location = new Point(220, 437);
                CloseButton.Visible = true;
            }

            if (btn.Name == buttonArray[3].Name)
            {
                // Options page: same layout rules as the schedule branch, with the settings
                // background bitmap.
                _recordPage.Visible = false;
                RecordButton.Visible = false;
                PreviewButton.Visible = false;
                OptionButton.Visible = false;
                ScheduleButton.Visible = false;
                ExitButton.Visible = false;
                QuitButton.Visible = false;

                Bitmap bitmap = Properties.Resources.map_Setting;
                backgroundForm.SetBitmap(bitmap);
                bitmap.Dispose();
                backgroundForm.Show();
                _optionPage.Visible = true;
                BackButton.Visible = true;
                CloseButton.Location = new Point(220, 545);
                CloseButton.Visible = true;
            }

        }

        /// <summary>
        /// 重新绘制当前页面
        /// </summary>
        private void RePaintPage()
        {
            // 参数对应按钮，触发代替重绘
            if (_recordPage.Visible)
                Button_Click(RecordButton, new EventArgs());

            // If no page is visible, nothing is redrawn; if more than one is, each one is replayed
            // in this order and the last wins the background bitmap.
            if (_previewPage.Visible)
                Button_Click(PreviewButton, new EventArgs());

            if (_schedulePage.Visible)
                Button_Click(ScheduleButton, new EventArgs());

            if (_optionPage.Visible)
                Button_Click(OptionButton, new EventArgs());
        }

    
        /// <summary>
        /// 重载Windows的消息处理函数
        /// </summary>
        /// <param name="message"></param>
        protected override void WndProc(ref Message message)
        {
            // 非客户区重绘
            if (message.Msg == WM_NCPAINT)
            {
                // Redraws the current page on every non-client paint of this form, which also
                // re-shows the background form.
                RePaintPage();
            }
            // 鼠标激活
            if (message.Msg == WM_MOUSEACTIVATE)
            {
                // 先将背景窗体置于前台，再将主窗体置于前台
                PerPixelAlphaBlend.Win32.SetForegroundWindow(backgroundForm.Handle);
                // Raising the background first and this form second keeps the main form above its
                // background after a click.
                PerPixelAlphaBlend.Win32.SetForegroundWindow(this.Handle);
            }
            // 接收其他程序发送的定时录像参数
            if (message.Msg == WM_COPYDATA)
            {
                // LParam points to a COPYDATASTRUCT; cbData is the payload length in bytes.
                AVI.API.COPYDATASTRUCT cd =
                    (AVI.API.COPYDATASTRUCT)Marshal.PtrToStructure(message.LParam, typeof(AVI.API.COPYDATASTRUCT));
                if (cd.cbData > 0)
                {
                    // Exactly cbData bytes are read as ANSI text, so the sender must pass a string
                    // such as "<date>,1,30,5" in that encoding.
                    string commandLine = Marshal.PtrToStringAnsi(cd.lpData, cd.cbData);
                    RecordSchedule schedule;
                    // A malformed payload is ignored silently and leaves _schedule unchanged.
                    if (TryMakeStringToSchedule(commandLine, out schedule))
                    {
                        _schedule = schedule;
                        MessageForm msgForm = new MessageForm();
                        msgForm.ParentForm = this;
                        // The prompt counts down from 30 seconds; MSG_PROMPT is formatted with a
                        // newline as its {0} argument.
                        msgForm.SetCountSecond(30);
                        msgForm.PromptText = String.Format(_resourceManager.GetString("MSG_PROMPT"), '\n');
                        // On OK, recording is stopped, restarted with the new schedule, and the
                        // tracing page is shown; the two RecordButton_Click calls then call
                        // RecordingBySchedule again, so it runs three times in total.
                        if (msgForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // 禁止背景窗体显示
                            backgroundForm.TopMost = false;

                            _recordPage.StopButton_Click(this, new EventArgs());
                            _recordPage.RecordingBySchedule(_schedule);
                            // 按下开始录像键
                            Button_Click(RecordButton, new EventArgs());
                            RecordButton_Click(this, new EventArgs()); // 录影+拍照
                            RecordButton_Click(this, new EventArgs()); // 录影+拍照
                        }
                        // The schedule page reloads whenever parsing succeeded, whether or not the
                        // prompt was confirmed.
                        _schedulePage.SchedulePage_Load(this, new EventArgs());
                    }
                }
            }
            // All messages, including the three handled above, still reach the base procedure.
            base.WndProc(ref message);
        }

        // 录影+拍照：追踪未进行时按定时录像开始
        private void RecordButton_Click(object sender, EventArgs e)
        {
            // Starts recording with whatever _schedule currently holds, which may be the default
            // from the field initialiser.
            _recordPage.RecordingBySchedule(_schedule);
        }

        /// <summary>
        /// 字符串转换为定时录像方式
        /// </summary>
        /// <param name="commandLine"></param>
        /// <returns></returns>
        private RecordSchedule MakeStringToSchedule(string commandLine)
        {
           
            // Fewer than four fields throws IndexOutOfRangeException and bad text throws
            // FormatException; fields after the fourth are ignored.
            string[] subString = commandLine.Split(',');
            RecordSchedule schedule = new RecordSchedule()
            {
                Date = Convert.ToDateTime(subString[0]),
                LimitMode = (LimitMode)Convert.ToInt32(subString[1]),
                LimitValue = Convert.ToInt32(subString[2]),
                Sensitive = Convert.ToInt32(subString[3]),
            };
            return schedule;
        }

        /// <summary>
        /// 尝试将字符串转换为定时录像方式，格式不正确时返回false
        /// </summary>
        /// <param name="commandLine"></param>
        /// <param name="schedule"></param>
        /// <returns></returns>
        private bool TryMakeStringToSchedule(string commandLine, out RecordSchedule schedule)
        {
            // Callers get default(RecordSchedule) on every false return. At least four fields are
            // required and extras are ignored; for example "a,1,2,3" fails on the date. The
            // LimitMode cast accepts any integer, including values outside the enum.
            schedule = default(RecordSchedule);
            if (commandLine == null)
                return false;

            string[] subString = commandLine.Split(',');
            DateTime date;
            int limitMode, limitValue, sensitive;
            if (subString.Length < 4 ||
                !DateTime.TryParse(subString[0], out date) ||
                !int.TryParse(subString[1], out limitMode) ||
                !int.TryParse(subString[2], out limitValue) ||
                !int.TryParse(subString[3], out sensitive))
                return false;

            schedule = new RecordSchedule()
            {
                Date = date,
                LimitMode = (LimitMode)limitMode,
                LimitValue = limitValue,
                Sensitive = sensitive,
            };
            return true;
        }

        /// <summary>
        /// 字符串转换为定时录像方式
        /// </summary>
        /// <param name="commandLine"></param>
        /// <returns></returns>
        private RecordSchedule MakeStringToSchedule(string[] commandLine)
        {
            // Same field order as the string overload, but taken from the argument array;
            // MainForm_Load calls it only after checking for exactly four elements.
            RecordSchedule schedule = new RecordSchedule()
            {
                Date = Convert.ToDateTime(commandLine[0]),
                LimitMode = (LimitMode)Convert.ToInt32(commandLine[1]),
                LimitValue = Convert.ToInt32(commandLine[2]),
                Sensitive = Convert.ToInt32(commandLine[3]),
            };
            return schedule;
        }

        /// <summary>
        /// 退出应用程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitButton_Click(object sender, EventArgs e)
        {
        
            // The form is hidden and the background form closed before the application exits; the
            // catch simply calls Exit a second time.
            this.Visible = false;
            backgroundForm.Close();
            try
            {
                Application.Exit();
            }
            catch
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// 调用帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                // Opens Help.mht from the executable's folder through the shell "open" verb; a
                // Win32Exception, such as one for a missing file, is swallowed.
                _helpProcess.StartInfo.FileName = Path.Combine(Application.StartupPath, "Help.mht");
                _helpProcess.StartInfo.CreateNoWindow = false;
                _helpProcess.StartInfo.Verb = "open";
                _helpProcess.Start();
            }
            catch (Win32Exception)
            {
            }
        }

        /** 图片光亮区域 **/

        // 光照-定时监控按钮
        private void ScheduleButton_MouseEnter(object sender, EventArgs e)
        {
            // Schedule and Option buttons swap between normal, on and down images on MouseLeave,
            // MouseEnter and MouseDown; with no MouseUp handler, the down image stays until the
            // pointer leaves.
            ScheduleButton.Image = Resources.schedule_on;
        }
        // 取消光照-定时监控按钮
        private void ScheduleButton_MouseLeave(object sender, EventArgs e)
        {
            ScheduleButton.Image = Resources.schedule;
        }
        // 图片按下-定时监控按钮
        private void ScheduleButton_MouseDown(object sender, MouseEventArgs e)
        {
            ScheduleButton.Image = Resources.schedule_down;
            
        }

        // 图片按下-参数设置按钮
        private void OptionButton_MouseDown(object sender, MouseEventArgs e)
        {
            OptionButton.Image = Resources.setting_down;
           

        }

        // 光照-参数设置按钮
        private void OptionButton_MouseEnter(object sender, EventArgs e)
        {
            OptionButton.Image = Resources.setting_on;
        }

        // 取消光照-参数设置按钮
        private void OptionButton_MouseLeave(object sender, EventArgs e)
        {
            OptionButton.Image = Resources.setting;
        }

        // 退出颜色改变
        private void ExitButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The Exit button has no MouseUp handler, so the normal image returns only on
            // MouseLeave.
            ExitButton.Image = Resources.close_down;
        }

        private void ExitButton_MouseLeave(object sender, EventArgs e)
        {
            ExitButton.Image = Resources.close;
        }

        // 返回菜单操作
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close and Back both return to the tracing page by replaying the Record button
            // through Button_Click.
            Button_Click(RecordButton, new EventArgs());
        }

        // 确定按钮颜色改变
        private void CloseButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The ok image shows the pressed state only while the mouse button is held.
            CloseButton.Image = Resources.ok_down;
        }

        private void CloseButton_MouseUp(object sender, MouseEventArgs e)
        {
            CloseButton.Image = Resources.ok;
        }

        private void QuitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike ExitButton_Click, this exits without hiding the form or closing the
                // background form first.
                Application.Exit();
            }
            catch
            {
                Application.Exit();
            }
        }

        // 退出颜色改变

        private void QuitButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed and released images for the title-bar close button; BackButton reuses the
            // same pair.
            QuitButton.Image = Resources.titlebar_close_down;
        }

        private void QuitButton_MouseUp(object sender, MouseEventArgs e)
        {
            QuitButton.Image = Resources.titlebar_close;
        }

        // 返回菜单操作
        private void BackButton_Click(object sender, EventArgs e)
        {
            // Leaving the schedule or options page always lands on the tracing page, not on the
            // page shown before.
            Button_Click(RecordButton, new EventArgs());
        }

        private void BackButton_MouseDown(object sender, MouseEventArgs e)
        {
            BackButton.Image = Resources.titlebar_close_down;
        }

        private void BackButton_MouseUp(object sender, MouseEventArgs e)
        {
            BackButton.Image = Resources.titlebar_close;
        }

        /// <summary>
        /// 解锁恢复-强制重新绘制背景窗体
        /// 每600ms发送一次重绘消息，共发送11次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SyncUITimer_Tick(object sender, EventArgs e)
        {
            // The handle is narrowed to int to fit the SendMessage signature. After the 11th tick,
            // count becomes 11 and exceeds 10, so the timer stops and count resets for the next
            // unlock.
            AVI.API.SendMessage(backgroundForm.Handle.ToInt32(), WM_NCPAINT, 0, 0);

            count++;
            if (count > 10)
            {
                SyncUITimer.Stop();
                count = 0;
            }

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container, which owns SyncUITimer, is disposed here; the pages,
            // the background form and the help Process are not handled in this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.CloseButton = new System.Windows.Forms.Button();
            this.QuitButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.SyncUITimer = new System.Windows.Forms.Timer(components);
            this.SuspendLayout();
            // 
            // ExitButton
            // 
            this.ExitButton.BackColor = System.Drawing.Color.Transparent;
            this.ExitButton.FlatAppearance.BorderSize = 0;
            this.ExitButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ExitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ExitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitButton.Image = global::SafetyGuard.Properties.Resources.close;
            this.ExitButton.Location = new System.Drawing.Point(267, 450);
            this.ExitButton.Size = new System.Drawing.Size(72, 27);
            this.ExitButton.TabStop = false;
            this.ExitButton.Text = "";
            this.ExitButton.UseVisualStyleBackColor = false;
            this.ExitButton.MouseLeave += new System.EventHandler(this.ExitButton_MouseLeave);
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            this.ExitButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExitButton_MouseDown);
            // 
            // ScheduleButton
            // 
            this.ScheduleButton.BackColor = System.Drawing.Color.Transparent;
            this.ScheduleButton.FlatAppearance.BorderSize = 0;
            this.ScheduleButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ScheduleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ScheduleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ScheduleButton.Image = global::SafetyGuard.Properties.Resources.schedule;
            this.ScheduleButton.Location = new System.Drawing.Point(9, 140);
            this.ScheduleButton.Size = new System.Drawing.Size(241, 43);
            this.ScheduleButton.TabStop = false;
            this.ScheduleButton.Text = "";
            this.ScheduleButton.MouseLeave += new System.EventHandler(this.ScheduleButton_MouseLeave);
            this.ScheduleButton.Click += new System.EventHandler(this.Button_Click);
            this.ScheduleButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScheduleButton_MouseDown);
            this.ScheduleButton.MouseEnter += new System.EventHandler(this.ScheduleButton_MouseEnter);
            // 
            // PreviewButton
            // 
            this.PreviewButton.BackColor = System.Drawing.Color.Transparent;
            this.PreviewButton.FlatAppearance.BorderSize = 0;
            this.PreviewButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.PreviewButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PreviewButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PreviewButton.Image = global::SafetyGuard.Properties.Resources.viewrocords_off;
            this.PreviewButton.Location = new System.Drawing.Point(132, 111);
            this.PreviewButton.Size = new System.Drawing.Size(121, 28);
            this.PreviewButton.TabStop = false;
            this.PreviewButton.Text = "";
            this.PreviewButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // RecordButton
            // 
            this.RecordButton.BackColor = System.Drawing.Color.Transparent;
            this.RecordButton.FlatAppearance.BorderSize = 0;
            this.RecordButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.RecordButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RecordButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RecordButton.Image = global::SafetyGuard.Properties.Resources.tracing_on;
            this.RecordButton.Location = new System.Drawing.Point(10, 111);
            this.RecordButton.Size = new System.Drawing.Size(121, 28);
            this.RecordButton.TabStop = false;
            this.RecordButton.Text = "";
            this.RecordButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // OptionButton
            // 
            this.OptionButton.BackColor = System.Drawing.Color.Transparent;
            this.OptionButton.FlatAppearance.BorderSize = 0;
            this.OptionButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.OptionButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.OptionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.OptionButton.Image = global::SafetyGuard.Properties.Resources.setting;
            this.OptionButton.Location = new System.Drawing.Point(9, 182);
            this.OptionButton.Size = new System.Drawing.Size(241, 43);
            this.OptionButton.TabStop = false;
            this.OptionButton.Text = "";
            this.OptionButton.MouseLeave += new System.EventHandler(this.OptionButton_MouseLeave);
            this.OptionButton.Click += new System.EventHandler(this.Button_Click);
            this.OptionButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OptionButton_MouseDown);
            this.OptionButton.MouseEnter += new System.EventHandler(this.OptionButton_MouseEnter);
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::SafetyGuard.Properties.Resources.ok;
            this.CloseButton.Location = new System.Drawing.Point(220, 437);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(72, 27);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.TabStop = false;
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.CloseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseDown);
            this.CloseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseUp);
            // 
            // QuitButton
            // 
            this.QuitButton.BackColor = System.Drawing.Color.Transparent;
            this.QuitButton.FlatAppearance.BorderSize = 0;
            this.QuitButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.QuitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.QuitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.QuitButton.Image = global::SafetyGuard.Properties.Resources.titlebar_close;
            this.QuitButton.Location = new System.Drawing.Point(568, 78);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(19, 19);
            this.QuitButton.TabIndex = 6;
            this.QuitButton.TabStop = false;
            this.QuitButton.UseVisualStyleBackColor = false;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            this.QuitButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QuitButton_MouseDown);
            this.QuitButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QuitButton_MouseUp);
            // 
            // BackButton
            // 
            this.BackButton.BackColor = System.Drawing.Color.Transparent;
            this.BackButton.FlatAppearance.BorderSize = 0;
            this.BackButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BackButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BackButton.Image = global::SafetyGuard.Properties.Resources.titlebar_close;
            this.BackButton.Location = new System.Drawing.Point(476, 74);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(19, 19);
            this.BackButton.TabIndex = 7;
            this.BackButton.TabStop = false;
            this.BackButton.UseVisualStyleBackColor = false;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            this.BackButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackButton_MouseDown);
            this.BackButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BackButton_MouseUp);
            // 
            // SyncUITimer
            // 
            this.SyncUITimer.Interval = 600;

            this.SyncUITimer.Tick += new System.EventHandler(this.SyncUITimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(607, 575);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.QuitButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Safety Guard";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.Controls.SetChildIndex(this.QuitButton, 0);
            this.Controls.SetChildIndex(this.CloseButton, 0);
            this.Controls.SetChildIndex(this.OptionButton, 0);
            this.Controls.SetChildIndex(this.RecordButton, 0);
            this.Controls.SetChildIndex(this.PreviewButton, 0);
            this.Controls.SetChildIndex(this.ScheduleButton, 0);
            this.Controls.SetChildIndex(this.ExitButton, 0);
            this.Controls.SetChildIndex(this.BackButton, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
