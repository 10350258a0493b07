namespace GISdataDownloader
{
    partial class ConfirmDialogue
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.button_proceed = new System.Windows.Forms.Button();
            this.textBox_projectFolder = new System.Windows.Forms.TextBox();
            this.button_projectFolderSelection = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label_status = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label_tile = new System.Windows.Forms.Label();
            this.onetimetimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 293);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "プロジェクト出力フォルダ";
            this.label1.Visible = false;
            // 
            // button_proceed
            // 
            this.button_proceed.BackColor = System.Drawing.SystemColors.HotTrack;
            this.button_proceed.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_proceed.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            this.button_proceed.ForeColor = System.Drawing.Color.White;
            this.button_proceed.Location = new System.Drawing.Point(20, 315);
            this.button_proceed.Name = "button_proceed";
            this.button_proceed.Size = new System.Drawing.Size(224, 37);
            this.button_proceed.TabIndex = 2;
            this.button_proceed.Text = "実行";
            this.button_proceed.UseVisualStyleBackColor = false;
            this.button_proceed.Visible = false;
            this.button_proceed.Click += new System.EventHandler(this.button_proceed_Click);
            // 
            // textBox_projectFolder
            // 
            this.textBox_projectFolder.Location = new System.Drawing.Point(139, 290);
            this.textBox_projectFolder.Name = "textBox_projectFolder";
            this.textBox_projectFolder.Size = new System.Drawing.Size(410, 19);
            this.textBox_projectFolder.TabIndex = 3;
            this.textBox_projectFolder.Visible = false;
            // 
            // button_projectFolderSelection
            // 
            this.button_projectFolderSelection.Location = new System.Drawing.Point(552, 288);
            this.button_projectFolderSelection.Name = "button_projectFolderSelection";
            this.button_projectFolderSelection.Size = new System.Drawing.Size(24, 23);
            this.button_projectFolderSelection.TabIndex = 4;
            this.button_projectFolderSelection.Text = "...";
            this.button_projectFolderSelection.UseVisualStyleBackColor = true;
            this.button_projectFolderSelection.Visible = false;
            this.button_projectFolderSelection.Click += new System.EventHandler(this.button_projectFolderSelection_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.SystemColors.HotTrack;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_cancel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            this.button_cancel.ForeColor = System.Drawing.Color.White;
            this.button_cancel.Location = new System.Drawing.Point(180, 146);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(224, 37);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "キャンセル";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 35);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(561, 23);
            this.progressBar1.TabIndex = 5;
            this.progressBar1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.label3.Location = new System.Drawing.Point(414, 312);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 11);
            this.label3.TabIndex = 6;
            this.label3.Text = "※（半角英数字、スペース無）";
            this.label3.Visible = false;
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Location = new System.Drawing.Point(13, 8);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(13, 12);
            this.label_status.TabIndex = 7;
            this.label_status.Text = "  ";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(15, 104);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(561, 23);
            this.progressBar2.TabIndex = 5;
            this.progressBar2.Visible = false;
            // 
            // label_tile
            // 
            this.label_tile.AutoSize = true;
            this.label_tile.Location = new System.Drawing.Point(13, 77);
            this.label_tile.Name = "label_tile";
            this.label_tile.Size = new System.Drawing.Size(13, 12);
            this.label_tile.TabIndex = 7;
            this.label_tile.Text = "  ";
            // 
            // onetimetimer
            // 
            this.onetimetimer.Interval = 1000;
            this.onetimetimer.Tick += new System.EventHandler(this.onetimetimer_Tick);
            // 
            // ConfirmDialogue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 203);
            this.Controls.Add(this.label_tile);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_projectFolderSelection);
            this.Controls.Add(this.textBox_projectFolder);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_proceed);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDialogue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ダウンロード処理中";
            this.Load += new System.EventHandler(this.ConfirmDialogue_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_proceed;
        private System.Windows.Forms.TextBox textBox_projectFolder;
        private System.Windows.Forms.Button button_projectFolderSelection;
        private System.Windows.Forms.Button button_cancel;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label_status;
        public System.Windows.Forms.ProgressBar progressBar2;
        public System.Windows.Forms.Label label_tile;
        private System.Windows.Forms.Timer onetimetimer;
    }
}
