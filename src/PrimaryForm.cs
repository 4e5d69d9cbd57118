/*
 * A base form holding five protected menu buttons. It sets only their names and tab order, 0 to 4,
 * and adds them to Controls.
 */
using System.Windows.Forms;

namespace SmartWizard
{
    /// <summary>
    /// 主窗体基类：菜单按钮
    /// </summary>
    public class PrimaryForm : Form
    {
        protected Button ExitButton;
        protected Button ScheduleButton;
        protected Button PreviewButton;
        protected Button RecordButton;
        protected Button OptionButton;

        public PrimaryForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ExitButton = new System.Windows.Forms.Button();
            this.ScheduleButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.RecordButton = new System.Windows.Forms.Button();
            this.OptionButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ExitButton
            // 
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.TabIndex = 0;
            // 
            // ScheduleButton
            // 
            this.ScheduleButton.Name = "ScheduleButton";
            this.ScheduleButton.TabIndex = 1;
            // 
            // PreviewButton
            // 
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.TabIndex = 2;
            // 
            // RecordButton
            // 
            this.RecordButton.Name = "RecordButton";
            this.RecordButton.TabIndex = 3;
            // 
            // OptionButton
            // 
            this.OptionButton.Name = "OptionButton";
            this.OptionButton.TabIndex = 4;
            // 
            // PrimaryForm
            // 
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.ScheduleButton);
            this.Controls.Add(this.PreviewButton);
            this.Controls.Add(this.RecordButton);
            this.Controls.Add(this.OptionButton);
            this.Name = "PrimaryForm";
            this.ResumeLayout(false);
        }
    }
}
