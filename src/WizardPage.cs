using System.Windows.Forms;

namespace Smart.Windows.Page
{
    /// <summary>
    /// 向导页面基类，页面在切换到它之前隐藏
    /// </summary>
    public class WizardPage : UserControl
    {
        public WizardPage()
        {
            this.Visible = false;
        }

        /// <summary>
        /// 页面所在的主窗体
        /// </summary>
        public Form GenitorForm { get; set; }

        /// <summary>
        /// 下一页
        /// </summary>
        public WizardPage NextPage { get; set; }

        /// <summary>
        /// 背景窗体
        /// </summary>
        public Form BackForm { get; set; }
    }
}
