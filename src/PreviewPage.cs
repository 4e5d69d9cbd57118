/*
 * A wizard page that lists saved JPEG photos and AVI recordings, newest first, and shows the
 * chosen one. Photos go to a picture box and videos to a player that sits in the same spot. The
 * list is rebuilt each time the page becomes visible. Each item carries its full path in Tag,
 * which the selection handler reads back to pick the viewer by extension.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SafetyGuard.OCX;
using Smart.Windows.Page;

namespace SafetyGuard
{
    /// <summary>
    /// 回放页面：列出照片与录像，显示照片，播放录像
    /// </summary>
    public class PreviewPage : WizardPage
    {
        public PreviewPage()
        {
            InitializeComponent();
        }

        // 每次显示页面时重新列出记录，新的在前
        private void PreviewPage_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;

            RecordList.Items.Clear();
            // Both folders are merged into one sequence and sorted by LastWriteTime, so photos and
            // videos interleave by age.
            var records = new DirectoryInfo(MediaFile.SaveFolder).GetFiles("*.jpg")
                .Concat(new DirectoryInfo(MediaFile.AvSaveFolder).GetFiles("*.avi"))
                .OrderByDescending(f => f.LastWriteTime);
            foreach (FileInfo record in records)
                RecordList.Items.Add(new ListViewItem(record.Name) { Tag = record.FullName });
        }

        private void RecordList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection becomes empty; in that case the viewer is
            // left as it is.
            if (RecordList.SelectedItems.Count == 0)
                return;

            string file = (string)RecordList.SelectedItems[0].Tag;
            // Any playing video is stopped before switching, so selecting a photo does not leave a
            // hidden player running.
            StopButton_Click(this, EventArgs.Empty);
            bool isVideo = Path.GetExtension(file) == ".avi";
            PhotoPicture.Visible = !isVideo;
            Player.Visible = isVideo;
            if (isVideo)
                Player.Play(file);
            else
                PhotoPicture.Load(file);
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopButton_Click(object sender, EventArgs e)
        {
            Player.Stop();
        }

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
            this.RecordList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.PhotoPicture = new System.Windows.Forms.PictureBox();
            this.Player = new SafetyGuard.OCX.MoviePlayer();
            this.StopButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PhotoPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Player)).BeginInit();
            this.SuspendLayout();
            // 
            // RecordList
            // 
            this.RecordList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(65)))), ((int)(((byte)(75)))));
            this.RecordList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.RecordList.ForeColor = System.Drawing.Color.White;
            this.RecordList.FullRowSelect = true;
            this.RecordList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.RecordList.HideSelection = false;
            this.RecordList.Location = new System.Drawing.Point(17, 153);
            this.RecordList.MultiSelect = false;
            this.RecordList.Name = "RecordList";
            this.RecordList.Size = new System.Drawing.Size(200, 260);
            this.RecordList.TabIndex = 0;
            this.RecordList.UseCompatibleStateImageBehavior = false;
            this.RecordList.View = System.Windows.Forms.View.Details;
            this.RecordList.SelectedIndexChanged += new System.EventHandler(this.RecordList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Record";
            this.columnHeader1.Width = 180;
            // 
            // PhotoPicture
            // 
            this.PhotoPicture.BackColor = System.Drawing.Color.Black;
            this.PhotoPicture.Location = new System.Drawing.Point(225, 153);
            this.PhotoPicture.Name = "PhotoPicture";
            this.PhotoPicture.Size = new System.Drawing.Size(280, 210);
            this.PhotoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PhotoPicture.TabIndex = 1;
            this.PhotoPicture.TabStop = false;
            // 
            // Player
            // 
            this.Player.BackColor = System.Drawing.Color.Black;
            this.Player.Location = new System.Drawing.Point(225, 153);
            this.Player.Name = "Player";
            this.Player.Size = new System.Drawing.Size(280, 210);
            this.Player.TabIndex = 2;
            this.Player.TabStop = false;
            this.Player.Visible = false;
            // 
            // StopButton
            // 
            this.StopButton.BackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatAppearance.BorderSize = 0;
            this.StopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StopButton.Image = global::SafetyGuard.Properties.Resources.stop;
            this.StopButton.Location = new System.Drawing.Point(433, 370);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(72, 27);
            this.StopButton.TabIndex = 3;
            this.StopButton.TabStop = false;
            this.StopButton.UseVisualStyleBackColor = false;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            this.StopButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StopButton_MouseDown);
            this.StopButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StopButton_MouseUp);
            // 
            // PreviewPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.Controls.Add(this.RecordList);
            this.Controls.Add(this.PhotoPicture);
            this.Controls.Add(this.Player);
            this.Controls.Add(this.StopButton);
            this.Name = "PreviewPage";
            this.Size = new System.Drawing.Size(517, 492);
            this.VisibleChanged += new System.EventHandler(this.PreviewPage_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PhotoPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Player)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ListView RecordList;
        private ColumnHeader columnHeader1;
        private PictureBox PhotoPicture;
        private MoviePlayer Player;
        private Button StopButton;
    }
}
