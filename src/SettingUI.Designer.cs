namespace GISdataDownloader
{
    partial class SettingUI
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
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_limitArea = new System.Windows.Forms.NumericUpDown();
            this.checkBox_noAreaLimit = new System.Windows.Forms.CheckBox();
            this.checkBox_noDelete = new System.Windows.Forms.CheckBox();
            this.checkBox_noMerge = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_osgeo4w = new System.Windows.Forms.TextBox();
            this.button_save = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_limitArea)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "取得可能面積(平方km)";
            // 
            // numericUpDown_limitArea
            // 
            this.numericUpDown_limitArea.Location = new System.Drawing.Point(180, 18);
            this.numericUpDown_limitArea.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_limitArea.Name = "numericUpDown_limitArea";
            this.numericUpDown_limitArea.Size = new System.Drawing.Size(120, 19);
            this.numericUpDown_limitArea.TabIndex = 1;
            // 
            // checkBox_noAreaLimit
            // 
            this.checkBox_noAreaLimit.AutoSize = true;
            this.checkBox_noAreaLimit.Location = new System.Drawing.Point(20, 50);
            this.checkBox_noAreaLimit.Name = "checkBox_noAreaLimit";
            this.checkBox_noAreaLimit.Size = new System.Drawing.Size(150, 16);
            this.checkBox_noAreaLimit.TabIndex = 2;
            this.checkBox_noAreaLimit.Text = "面積の制限をしない";
            this.checkBox_noAreaLimit.UseVisualStyleBackColor = true;
            // 
            // checkBox_noDelete
            // 
            this.checkBox_noDelete.AutoSize = true;
            this.checkBox_noDelete.Location = new System.Drawing.Point(20, 75);
            this.checkBox_noDelete.Name = "checkBox_noDelete";
            this.checkBox_noDelete.Size = new System.Drawing.Size(250, 16);
            this.checkBox_noDelete.TabIndex = 3;
            this.checkBox_noDelete.Text = "ダウンロードしたタイルを削除しない";
            this.checkBox_noDelete.UseVisualStyleBackColor = true;
            // 
            // checkBox_noMerge
            // 
            this.checkBox_noMerge.AutoSize = true;
            this.checkBox_noMerge.Location = new System.Drawing.Point(20, 100);
            this.checkBox_noMerge.Name = "checkBox_noMerge";
            this.checkBox_noMerge.Size = new System.Drawing.Size(250, 16);
            this.checkBox_noMerge.TabIndex = 4;
            this.checkBox_noMerge.Text = "タイルを一つのファイルに統合しない";
            this.checkBox_noMerge.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "OSGeo4W.batの場所";
            // 
            // textBox_osgeo4w
            // 
            this.textBox_osgeo4w.Location = new System.Drawing.Point(20, 150);
            this.textBox_osgeo4w.Name = "textBox_osgeo4w";
            this.textBox_osgeo4w.Size = new System.Drawing.Size(520, 19);
            this.textBox_osgeo4w.TabIndex = 6;
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(300, 190);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(115, 30);
            this.button_save.TabIndex = 7;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(425, 190);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(115, 30);
            this.button_cancel.TabIndex = 8;
            this.button_cancel.Text = "キャンセル";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // SettingUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 235);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.textBox_osgeo4w);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_noMerge);
            this.Controls.Add(this.checkBox_noDelete);
            this.Controls.Add(this.checkBox_noAreaLimit);
            this.Controls.Add(this.numericUpDown_limitArea);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingUI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_limitArea)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_limitArea;
        private System.Windows.Forms.CheckBox checkBox_noAreaLimit;
        private System.Windows.Forms.CheckBox checkBox_noDelete;
        private System.Windows.Forms.CheckBox checkBox_noMerge;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_osgeo4w;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_cancel;
    }
}
