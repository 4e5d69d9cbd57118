/*
 * Watches a camera for motion. While a 200 ms timer runs, each tick grabs a frame and compares it
 * with the frame shown before. On a change it saves a timestamped JPEG, appends the frame to one
 * AVI per run and shows a warning, and once per run it sends e-mail or SMS if enabled.
 * RecordingBySchedule starts a run and resets its state, and StopButton_Click ends it, either by
 * hand or when the schedule's time or size limit is met. The previous frame lives only in
 * CameraPicture.Image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Resources;
using System.Windows.Forms;
using Smart.Windows.Page;

namespace SafetyGuard
{
    /// <summary>
    /// 追踪页面：从摄像头取像，画面变化超过灵敏度门槛时拍照并录像
    /// </summary>
    public class RecordingPage : WizardPage
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MONITORPOWER = 0xF170;
        /// <summary>
        /// Frames are compared at 64x48 (height 64*3/4), which is 3072 pixels.
        /// </summary>
        private const int FrameSize = 64;                           // 比较画面时缩小的宽度
        /// <summary>
        /// Indexed by RecordSchedule.Sensitive, which must be 0 or 1. With 5%, more than 153.6
        /// pixels must change, so at least 154; with 1%, at least 31.
        /// </summary>
        private static readonly double[] _thresholds = { 0.05, 0.01 }; // 变化比例门槛：一般, 高

        private ResourceManager _resourceManager;
        private SmartImage.ImageCapture _camera = new SmartImage.ImageCapture();
        /// <summary>
        /// Null until the first motion of a run. It is closed and set back to null on stop, so each
        /// run writes a new file.
        /// </summary>
        private AVI.AviWriter _video;
        private RegData _regData = new RegData();
        private RegData.OptionData _optionData;
        private RecordSchedule _schedule;
        private DateTime _startTime;
        /// <summary>
        /// Sum of the saved photo sizes and the AddFrame return values, checked against a Space
        /// limit.
        /// </summary>
        private long _bytesWritten;
        /// <summary>
        /// Makes e-mail and SMS go out at most once per run.
        /// </summary>
        private bool _notified;

        public RecordingPage()
        {
            InitializeComponent();
            General.MultiLanguage.GetResource(ref _resourceManager);
            // Overrides the hidden state that the WizardPage constructor sets.
            Visible = true; // 启动时显示追踪页
        }

        /// <summary>
        /// 按定时录像的灵敏度与限制立即开始追踪，追踪中时不再开始
        /// </summary>
        public void RecordingBySchedule(RecordSchedule schedule)
        {
            // A run already going keeps its own schedule, and the new schedule is dropped.
            if (CaptureTimer.Enabled)
                return;

            if (!_camera.Connect())
            {
                StatusLabel.Text = _resourceManager.GetString("MSG_NO_CAMERA");
                return;
            }
            _schedule = schedule;
            // Options are read anew on each start, so changes apply from the next run.
            _regData.Load(out _optionData);
            _startTime = DateTime.Now;
            _bytesWritten = 0;
            _notified = false;
            StatusLabel.Text = "";
            WarningLabel.Visible = false;
            // With no previous frame, the first tick only sets a baseline and cannot report
            // motion.
            CameraPicture.Image = null;

            // GenitorForm must be set by this point, because its window handle receives the
            // monitor command.
            if (_optionData.TurnOffMonitor != 0)
                AVI.API.SendMessage(GenitorForm.Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2);
            CaptureTimer.Start();
        }

        // 手动开始：一般灵敏度，不限制
        private void StartButton_Click(object sender, EventArgs e)
        {
            RecordingBySchedule(new RecordSchedule() { Date = DateTime.Now });
        }

        /// <summary>
        /// 停止追踪并关闭录像文件
        /// </summary>
        public void StopButton_Click(object sender, EventArgs e)
        {
            CaptureTimer.Stop();
            if (_video != null)
                _video.Close();
            _video = null;
        }

        private void CaptureTimer_Tick(object sender, EventArgs e)
        {
            // The new frame is compared before it replaces the displayed one. The old bitmap is
            // disposed only after CameraPicture no longer holds it.
            Bitmap frame = _camera.GrabFrame();
            Bitmap lastFrame = (Bitmap)CameraPicture.Image;
            if (lastFrame != null && IsMotion(lastFrame, frame, _schedule.Sensitive))
                RecordMotion(frame);

            CameraPicture.Image = frame;
            if (lastFrame != null)
                lastFrame.Dispose();

            if (IsLimitReached())
                StopButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 比较前后两个画面，变化的比例超过灵敏度的门槛时为移动
        /// </summary>
        internal static bool IsMotion(Bitmap lastFrame, Bitmap frame, int sensitive)
        {
            int height = FrameSize * 3 / 4;
            int changed = 0;
            using (Bitmap last = new Bitmap(lastFrame, FrameSize, height))
            using (Bitmap current = new Bitmap(frame, FrameSize, height))
            {
                // A pixel counts as changed when its brightness, on the 0 to 1 scale of
                // GetBrightness, differs by more than 0.1.
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < FrameSize; x++)
                        if (Math.Abs(last.GetPixel(x, y).GetBrightness() - current.GetPixel(x, y).GetBrightness()) > 0.1f)
                            changed++;
            }
            return changed > _thresholds[sensitive] * FrameSize * height;
        }

        private bool IsLimitReached()
        {
            // Limits are checked after every frame. Example: a LimitValue of 30 stops the run on
            // the first tick 30 or more minutes after start.
            if (_schedule.LimitMode == LimitMode.Time)
                return DateTime.Now - _startTime >= TimeSpan.FromMinutes(_schedule.LimitValue);
            // LimitValue is in MB, and 1024L keeps the product in long, so 100 gives 104,857,600
            // bytes.
            if (_schedule.LimitMode == LimitMode.Space)
                return _bytesWritten >= _schedule.LimitValue * 1024L * 1024L;
            return false;
        }

        // 拍照、录像，首次移动时发出通知
        private void RecordMotion(Bitmap frame)
        {
            DateTime now = DateTime.Now;
            // Millisecond names keep 200 ms ticks from sharing a file name. The AVI takes its name
            // from the first motion of the run.
            string name = now.ToString("yyyyMMdd_HHmmss_fff");
            string photo = Path.Combine(MediaFile.SaveFolder, name + ".jpg");
            // The time stamp is drawn on a copy, so the frame added to the video and kept for the
            // next comparison stays unmarked.
            using (Bitmap picture = new Bitmap(frame))
            {
                if (_optionData.RecordTimeMark != 0)
                    using (Graphics graphics = Graphics.FromImage(picture))
                        graphics.DrawString(now.ToString("yyyy/MM/dd HH:mm:ss"), Font, Brushes.Yellow, 4, 4);
                picture.Save(photo, ImageFormat.Jpeg);
            }
            _bytesWritten += new FileInfo(photo).Length;

            if (_video == null)
                _video = new AVI.AviWriter(Path.Combine(MediaFile.AvSaveFolder, name + ".avi"), frame.Width, frame.Height, 1000 / CaptureTimer.Interval);
            _bytesWritten += _video.AddFrame(frame);

            string motion = string.Format(_resourceManager.GetString("MSG_MOTION"), now);
            if (_optionData.WarningMessage != 0)
            {
                WarningLabel.Text = motion;
                WarningLabel.Visible = true;
            }
            if (_notified)
                return;
            _notified = true;
            if (_optionData.eMailNotify != 0)
                SendMail(motion, photo);
            // An SMS failure only shows a status message, and recording goes on.
            if (_optionData.EnableSmsNotify != 0 &&
                !Sms.SmsGateway.Send(_optionData.SmsAccount, _optionData.SmsPassword, _optionData.PhoneNumber, motion))
                StatusLabel.Text = _resourceManager.GetString("MSG_SMS_FAIL");
        }

        private void SendMail(string motion, string photo)
        {
            // Any failure while building or sending the mail is shown in StatusLabel and does not
            // stop the run.
            try
            {
                using (MailMessage mail = new MailMessage(_optionData.Sender, _optionData.Receiver, motion, motion))
                using (SmtpClient client = new SmtpClient(_optionData.SmtpServer, Convert.ToInt32(_optionData.Port)))
                {
                    mail.Attachments.Add(new Attachment(photo));
                    client.EnableSsl = _optionData.RequireSSL != 0;
                    if (_optionData.LogonSmtpServer != 0)
                        client.Credentials = new NetworkCredential(_optionData.UserName, _optionData.Password);
                    client.Send(mail);
                }
            }
            catch (Exception err)
            {
                StatusLabel.Text = string.Format(_resourceManager.GetString("MSG_MAIL_FAIL"), err.Message);
            }
        }

        private void StartButton_MouseDown(object sender, MouseEventArgs e) { StartButton.Image = Properties.Resources.start_down; }
        private void StartButton_MouseUp(object sender, MouseEventArgs e) { StartButton.Image = Properties.Resources.start; }
        private void StopButton_MouseDown(object sender, MouseEventArgs e) { StopButton.Image = Properties.Resources.stop_down; }
        private void StopButton_MouseUp(object sender, MouseEventArgs e) { StopButton.Image = Properties.Resources.stop; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CameraPicture = new System.Windows.Forms.PictureBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.WarningLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.CaptureTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CameraPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // CameraPicture
            // 
            this.CameraPicture.BackColor = System.Drawing.Color.Black;
            this.CameraPicture.Location = new System.Drawing.Point(265, 111);
            this.CameraPicture.Name = "CameraPicture";
            this.CameraPicture.Size = new System.Drawing.Size(240, 180);
            this.CameraPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.CameraPicture.TabIndex = 0;
            this.CameraPicture.TabStop = false;
            // 
            // StartButton
            // 
            this.StartButton.BackColor = System.Drawing.Color.Transparent;
            this.StartButton.FlatAppearance.BorderSize = 0;
            this.StartButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.StartButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.StartButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartButton.Image = global::SafetyGuard.Properties.Resources.start;
            this.StartButton.Location = new System.Drawing.Point(353, 300);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(72, 27);
            this.StartButton.TabIndex = 1;
            this.StartButton.TabStop = false;
            this.StartButton.UseVisualStyleBackColor = false;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            this.StartButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StartButton_MouseDown);
            this.StartButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StartButton_MouseUp);
            // 
            // StopButton
            // 
            this.StopButton.BackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatAppearance.BorderSize = 0;
            this.StopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StopButton.Image = global::SafetyGuard.Properties.Resources.stop;
            this.StopButton.Location = new System.Drawing.Point(433, 300);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(72, 27);
            this.StopButton.TabIndex = 2;
            this.StopButton.TabStop = false;
            this.StopButton.UseVisualStyleBackColor = false;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            this.StopButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StopButton_MouseDown);
            this.StopButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StopButton_MouseUp);
            // 
            // WarningLabel
            // 
            this.WarningLabel.AutoSize = true;
            this.WarningLabel.BackColor = System.Drawing.Color.Transparent;
            this.WarningLabel.ForeColor = System.Drawing.Color.Red;
            this.WarningLabel.Location = new System.Drawing.Point(265, 335);
            this.WarningLabel.Name = "WarningLabel";
            this.WarningLabel.Size = new System.Drawing.Size(0, 13);
            this.WarningLabel.TabIndex = 3;
            this.WarningLabel.Visible = false;
            // 
            // StatusLabel
            // 
            this.StatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.StatusLabel.ForeColor = System.Drawing.Color.White;
            this.StatusLabel.Location = new System.Drawing.Point(265, 355);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(240, 60);
            this.StatusLabel.TabIndex = 4;
            // 
            // CaptureTimer
            // 
            this.CaptureTimer.Interval = 200;
            this.CaptureTimer.Tick += new System.EventHandler(this.CaptureTimer_Tick);
            // 
            // RecordingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.Controls.Add(this.CameraPicture);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.WarningLabel);
            this.Controls.Add(this.StatusLabel);
            this.Name = "RecordingPage";
            this.Size = new System.Drawing.Size(517, 492);
            ((System.ComponentModel.ISupportInitialize)(this.CameraPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private PictureBox CameraPicture;
        private Button StartButton;
        private Button StopButton;
        private Label WarningLabel;
        private Label StatusLabel;
        private Timer CaptureTimer;
    }
}
