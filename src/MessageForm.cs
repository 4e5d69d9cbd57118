/*
 * A topmost dialog that shows a prompt and a seconds countdown, and closes itself with OK when the
 * count reaches zero. The caller sets PromptText, the start count and, optionally, ParentForm
 * before showing it. Load centres the dialog over ParentForm and starts a one-second timer, and
 * each tick steps the count down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SafetyGuard
{
    /// <summary>
    /// 提示对话框：倒数秒数，到0时按确定关闭
    /// </summary>
    public class MessageForm : Form
    {
        /// <summary>
        /// Seconds left. It stays in step with CountLabel only through SetCountSecond.
        /// </summary>
        private int _countSecond;

        public MessageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 对话框居中的窗体
        /// </summary>
        public new Form ParentForm { get; set; }

        public string PromptText
        {
            get { return PromptLabel.Text; }
            set { PromptLabel.Text = value; }
        }

        public void SetCountSecond(int second)
        {
            _countSecond = second;
            CountLabel.Text = second.ToString();
        }

        private void MessageForm_Load(object sender, EventArgs e)
        {
            // StartPosition is Manual, so without a ParentForm the dialog keeps its default
            // location. Example: a parent with Left 100 and Width 600 and a dialog 300 wide give
            // Left 100 + (600 - 300) / 2 = 250.
            if (ParentForm != null)
                Location = new Point(ParentForm.Left + (ParentForm.Width - Width) / 2, ParentForm.Top + (ParentForm.Height - Height) / 2);
            CountTimer.Start();
        }

        private void CountTimer_Tick(object sender, EventArgs e)
        {
            SetCountSecond(_countSecond - 1);
            // The test is <= so that a count never set, or set to 0, still closes the dialog after
            // the first tick, at -1.
            if (_countSecond <= 0)
            {
                CountTimer.Stop();
                DialogResult = DialogResult.OK;
            }
        }

        private void OkButton_MouseDown(object sender, MouseEventArgs e) { OkButton.Image = Properties.Resources.ok_down; }
        private void OkButton_MouseUp(object sender, MouseEventArgs e) { OkButton.Image = Properties.Resources.ok; }
        private void NoButton_MouseDown(object sender, MouseEventArgs e) { NoButton.Image = Properties.Resources.close_down; }
        private void NoButton_MouseUp(object sender, MouseEventArgs e) { NoButton.Image = Properties.Resources.close; }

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
            this.PromptLabel = new System.Windows.Forms.Label();
            this.CountLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.CountTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // PromptLabel
            // 
            this.PromptLabel.ForeColor = System.Drawing.Color.White;
            this.PromptLabel.Location = new System.Drawing.Point(12, 12);
            this.PromptLabel.Name = "PromptLabel";
            this.PromptLabel.Size = new System.Drawing.Size(276, 48);
            this.PromptLabel.TabIndex = 0;
            // 
            // CountLabel
            // 
            this.CountLabel.ForeColor = System.Drawing.Color.White;
            this.CountLabel.Location = new System.Drawing.Point(12, 70);
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.Size = new System.Drawing.Size(40, 27);
            this.CountLabel.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatAppearance.BorderSize = 0;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::SafetyGuard.Properties.Resources.ok;
            this.OkButton.Location = new System.Drawing.Point(138, 70);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(72, 27);
            this.OkButton.TabIndex = 2;
            this.OkButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OkButton_MouseDown);
            this.OkButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OkButton_MouseUp);
            // 
            // NoButton
            // 
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.NoButton.FlatAppearance.BorderSize = 0;
            this.NoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NoButton.Image = global::SafetyGuard.Properties.Resources.close;
            this.NoButton.Location = new System.Drawing.Point(216, 70);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(72, 27);
            this.NoButton.TabIndex = 3;
            this.NoButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NoButton_MouseDown);
            this.NoButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NoButton_MouseUp);
            // 
            // CountTimer
            // 
            this.CountTimer.Interval = 1000;
            this.CountTimer.Tick += new System.EventHandler(this.CountTimer_Tick);
            // 
            // MessageForm
            // 
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.NoButton;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(65)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(300, 109);
            this.Controls.Add(this.PromptLabel);
            this.Controls.Add(this.CountLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.NoButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Safety Guard";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MessageForm_Load);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private Label PromptLabel;
        private Label CountLabel;
        private Button OkButton;
        private Button NoButton;
        private Timer CountTimer;
    }
}
