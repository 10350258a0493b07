using System.Windows.Forms;

namespace GISdataDownloader
{
    partial class Form1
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label_noconnection = new System.Windows.Forms.Label();
            this.button_GetDEM = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pictureBox_Past2 = new System.Windows.Forms.PictureBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.pictureBox_Past3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_disasterImage1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Past4 = new System.Windows.Forms.PictureBox();
            this.pictureBox_disasterPlan = new System.Windows.Forms.PictureBox();
            this.pictureBox_OrthoImage = new System.Windows.Forms.PictureBox();
            this.pictureBox_Past1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_StdMap = new System.Windows.Forms.PictureBox();
            this.pictureBox_settingUI = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.pictureBox_disasterImage3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_vector = new System.Windows.Forms.PictureBox();
            this.pictureBox_disasterImage2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.pictureBox_DEM = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.button_projectFolderSelection = new System.Windows.Forms.Button();
            this.textBox_projectFolder = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_download_list = new System.Windows.Forms.TextBox();
            this.label_limitover = new System.Windows.Forms.Label();
            this.label_TileDescription = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OrthoImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_StdMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_settingUI)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_vector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterImage2)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DEM)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_noconnection
            // 
            this.label_noconnection.AutoSize = true;
            this.label_noconnection.BackColor = System.Drawing.Color.White;
            this.label_noconnection.Font = new System.Drawing.Font("MS UI Gothic", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_noconnection.ForeColor = System.Drawing.Color.Red;
            this.label_noconnection.Location = new System.Drawing.Point(364, 404);
            this.label_noconnection.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_noconnection.Name = "label_noconnection";
            this.label_noconnection.Size = new System.Drawing.Size(748, 70);
            this.label_noconnection.TabIndex = 1;
            this.label_noconnection.Text = "エラー。接続がありません。";
            this.label_noconnection.Visible = false;
            // 
            // button_GetDEM
            // 
            this.button_GetDEM.BackColor = System.Drawing.SystemColors.HotTrack;
            this.button_GetDEM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_GetDEM.Enabled = false;
            this.button_GetDEM.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_GetDEM.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_GetDEM.ForeColor = System.Drawing.Color.White;
            this.button_GetDEM.Location = new System.Drawing.Point(35, 244);
            this.button_GetDEM.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_GetDEM.Name = "button_GetDEM";
            this.button_GetDEM.Size = new System.Drawing.Size(485, 74);
            this.button_GetDEM.TabIndex = 1;
            this.button_GetDEM.Text = "ダウンロード";
            this.button_GetDEM.UseVisualStyleBackColor = false;
            this.button_GetDEM.Click += new System.EventHandler(this.button_GetDEM_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(-2, -13);
            this.webBrowser1.Margin = new System.Windows.Forms.Padding(22, 20, 22, 20);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(43, 40);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(1521, 968);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser1_DocumentCompleted);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(24, 500);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1047, 46);
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.pictureBox_settingUI);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2043, 1296);
            this.panel1.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel8.Controls.Add(this.checkBox16);
            this.panel8.Controls.Add(this.checkBox15);
            this.panel8.Controls.Add(this.checkBox14);
            this.panel8.Controls.Add(this.checkBox13);
            this.panel8.Controls.Add(this.checkBox12);
            this.panel8.Controls.Add(this.checkBox11);
            this.panel8.Controls.Add(this.checkBox10);
            this.panel8.Controls.Add(this.checkBox9);
            this.panel8.Location = new System.Drawing.Point(-2, 609);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(524, 215);
            this.panel8.TabIndex = 4;
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(279, 169);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(162, 28);
            this.checkBox16.TabIndex = 13;
            this.checkBox16.Text = "道路構造物";
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.CheckedChanged += new System.EventHandler(this.checkBox16_CheckedChanged);
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(82, 120);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(176, 28);
            this.checkBox15.TabIndex = 12;
            this.checkBox15.Text = "水涯線(河川)";
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(82, 169);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(114, 28);
            this.checkBox14.TabIndex = 11;
            this.checkBox14.Text = "道路縁";
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox14_CheckedChanged);
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(281, 76);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(114, 28);
            this.checkBox13.TabIndex = 10;
            this.checkBox13.Text = "海岸線";
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.CheckedChanged += new System.EventHandler(this.checkBox13_CheckedChanged);
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(281, 120);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(162, 28);
            this.checkBox12.TabIndex = 9;
            this.checkBox12.Text = "河川構造物";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(82, 76);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(90, 28);
            this.checkBox11.TabIndex = 8;
            this.checkBox11.Text = "建物";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox10.Location = new System.Drawing.Point(30, 217);
            this.checkBox10.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(431, 37);
            this.checkBox10.TabIndex = 7;
            this.checkBox10.Text = "⑩数値地図（国土基本情報）";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.Visible = false;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged_1);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox9.Location = new System.Drawing.Point(32, 23);
            this.checkBox9.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(409, 37);
            this.checkBox9.TabIndex = 6;
            this.checkBox9.Text = "⑨基盤地図情報_基本項目";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged_1);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(234)))));
            this.panel7.Controls.Add(this.pictureBox_Past2);
            this.panel7.Controls.Add(this.checkBox3);
            this.panel7.Controls.Add(this.checkBox4);
            this.panel7.Controls.Add(this.checkBox5);
            this.panel7.Controls.Add(this.pictureBox_Past3);
            this.panel7.Controls.Add(this.pictureBox_disasterImage1);
            this.panel7.Controls.Add(this.pictureBox_Past4);
            this.panel7.Controls.Add(this.pictureBox_disasterPlan);
            this.panel7.Controls.Add(this.pictureBox_OrthoImage);
            this.panel7.Controls.Add(this.pictureBox_Past1);
            this.panel7.Controls.Add(this.pictureBox_StdMap);
            this.panel7.Location = new System.Drawing.Point(0, 212);
            this.panel7.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(522, 173);
            this.panel7.TabIndex = 3;
            // 
            // pictureBox_Past2
            // 
            this.pictureBox_Past2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Past2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past2.Image")));
            this.pictureBox_Past2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past2.InitialImage")));
            this.pictureBox_Past2.Location = new System.Drawing.Point(425, 240);
            this.pictureBox_Past2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_Past2.Name = "pictureBox_Past2";
            this.pictureBox_Past2.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_Past2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Past2.TabIndex = 1;
            this.pictureBox_Past2.TabStop = false;
            this.pictureBox_Past2.Visible = false;
            this.pictureBox_Past2.Click += new System.EventHandler(this.pictureBox_Past2_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox3.Location = new System.Drawing.Point(31, 13);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(430, 37);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "③全国最新写真（シームレス）";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox4.Location = new System.Drawing.Point(31, 66);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(474, 37);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "④電子国土基本図（オルソ画像）";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox5.Location = new System.Drawing.Point(31, 121);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(207, 37);
            this.checkBox5.TabIndex = 4;
            this.checkBox5.Text = "⑤標準地図";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // pictureBox_Past3
            // 
            this.pictureBox_Past3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Past3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past3.Image")));
            this.pictureBox_Past3.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past3.InitialImage")));
            this.pictureBox_Past3.Location = new System.Drawing.Point(130, 350);
            this.pictureBox_Past3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_Past3.Name = "pictureBox_Past3";
            this.pictureBox_Past3.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_Past3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Past3.TabIndex = 1;
            this.pictureBox_Past3.TabStop = false;
            this.pictureBox_Past3.Visible = false;
            this.pictureBox_Past3.Click += new System.EventHandler(this.pictureBox_Past3_Click);
            // 
            // pictureBox_disasterImage1
            // 
            this.pictureBox_disasterImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_disasterImage1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterImage1.Image")));
            this.pictureBox_disasterImage1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterImage1.InitialImage")));
            this.pictureBox_disasterImage1.Location = new System.Drawing.Point(440, 88);
            this.pictureBox_disasterImage1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_disasterImage1.Name = "pictureBox_disasterImage1";
            this.pictureBox_disasterImage1.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_disasterImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_disasterImage1.TabIndex = 1;
            this.pictureBox_disasterImage1.TabStop = false;
            this.pictureBox_disasterImage1.Visible = false;
            this.pictureBox_disasterImage1.Click += new System.EventHandler(this.pictureBox_disasterImage1_Click);
            // 
            // pictureBox_Past4
            // 
            this.pictureBox_Past4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Past4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past4.Image")));
            this.pictureBox_Past4.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past4.InitialImage")));
            this.pictureBox_Past4.Location = new System.Drawing.Point(230, 350);
            this.pictureBox_Past4.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_Past4.Name = "pictureBox_Past4";
            this.pictureBox_Past4.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_Past4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Past4.TabIndex = 1;
            this.pictureBox_Past4.TabStop = false;
            this.pictureBox_Past4.Visible = false;
            this.pictureBox_Past4.Click += new System.EventHandler(this.pictureBox_Past4_Click);
            // 
            // pictureBox_disasterPlan
            // 
            this.pictureBox_disasterPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_disasterPlan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterPlan.Image")));
            this.pictureBox_disasterPlan.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterPlan.InitialImage")));
            this.pictureBox_disasterPlan.Location = new System.Drawing.Point(327, 336);
            this.pictureBox_disasterPlan.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_disasterPlan.Name = "pictureBox_disasterPlan";
            this.pictureBox_disasterPlan.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_disasterPlan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_disasterPlan.TabIndex = 1;
            this.pictureBox_disasterPlan.TabStop = false;
            this.pictureBox_disasterPlan.Visible = false;
            this.pictureBox_disasterPlan.Click += new System.EventHandler(this.pictureBox_disasterPlan_Click);
            // 
            // pictureBox_OrthoImage
            // 
            this.pictureBox_OrthoImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_OrthoImage.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_OrthoImage.Image")));
            this.pictureBox_OrthoImage.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_OrthoImage.InitialImage")));
            this.pictureBox_OrthoImage.Location = new System.Drawing.Point(327, 226);
            this.pictureBox_OrthoImage.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_OrthoImage.Name = "pictureBox_OrthoImage";
            this.pictureBox_OrthoImage.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_OrthoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_OrthoImage.TabIndex = 1;
            this.pictureBox_OrthoImage.TabStop = false;
            this.pictureBox_OrthoImage.Visible = false;
            this.pictureBox_OrthoImage.Click += new System.EventHandler(this.pictureBox_OrthoImage_Click);
            // 
            // pictureBox_Past1
            // 
            this.pictureBox_Past1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Past1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past1.Image")));
            this.pictureBox_Past1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Past1.InitialImage")));
            this.pictureBox_Past1.Location = new System.Drawing.Point(230, 240);
            this.pictureBox_Past1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_Past1.Name = "pictureBox_Past1";
            this.pictureBox_Past1.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_Past1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Past1.TabIndex = 1;
            this.pictureBox_Past1.TabStop = false;
            this.pictureBox_Past1.Visible = false;
            this.pictureBox_Past1.Click += new System.EventHandler(this.pictureBox_Past1_Click);
            // 
            // pictureBox_StdMap
            // 
            this.pictureBox_StdMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_StdMap.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_StdMap.Image")));
            this.pictureBox_StdMap.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_StdMap.InitialImage")));
            this.pictureBox_StdMap.Location = new System.Drawing.Point(357, 88);
            this.pictureBox_StdMap.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_StdMap.Name = "pictureBox_StdMap";
            this.pictureBox_StdMap.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_StdMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_StdMap.TabIndex = 1;
            this.pictureBox_StdMap.TabStop = false;
            this.pictureBox_StdMap.Visible = false;
            this.pictureBox_StdMap.Click += new System.EventHandler(this.pictureBox_StdMap_Click);
            // 
            // pictureBox_settingUI
            // 
            this.pictureBox_settingUI.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox_settingUI.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_settingUI.Image")));
            this.pictureBox_settingUI.Location = new System.Drawing.Point(436, 857);
            this.pictureBox_settingUI.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_settingUI.Name = "pictureBox_settingUI";
            this.pictureBox_settingUI.Size = new System.Drawing.Size(63, 60);
            this.pictureBox_settingUI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_settingUI.TabIndex = 1;
            this.pictureBox_settingUI.TabStop = false;
            this.pictureBox_settingUI.Click += new System.EventHandler(this.pictureBox_settingUI_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel6.Controls.Add(this.checkBox8);
            this.panel6.Controls.Add(this.checkBox7);
            this.panel6.Controls.Add(this.checkBox6);
            this.panel6.Controls.Add(this.pictureBox_disasterImage3);
            this.panel6.Controls.Add(this.pictureBox_vector);
            this.panel6.Controls.Add(this.pictureBox_disasterImage2);
            this.panel6.Location = new System.Drawing.Point(-2, 403);
            this.panel6.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(522, 189);
            this.panel6.TabIndex = 3;
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox8.Location = new System.Drawing.Point(30, 126);
            this.checkBox8.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(175, 37);
            this.checkBox8.TabIndex = 3;
            this.checkBox8.Text = "⑧基準点";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox7.Location = new System.Drawing.Point(30, 71);
            this.checkBox7.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(271, 37);
            this.checkBox7.TabIndex = 4;
            this.checkBox7.Text = "⑦軌道中心線形";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox6.Location = new System.Drawing.Point(30, 16);
            this.checkBox6.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(271, 37);
            this.checkBox6.TabIndex = 2;
            this.checkBox6.Text = "⑥道路中心線形";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // pictureBox_disasterImage3
            // 
            this.pictureBox_disasterImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_disasterImage3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterImage3.Image")));
            this.pictureBox_disasterImage3.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterImage3.InitialImage")));
            this.pictureBox_disasterImage3.Location = new System.Drawing.Point(438, 56);
            this.pictureBox_disasterImage3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_disasterImage3.Name = "pictureBox_disasterImage3";
            this.pictureBox_disasterImage3.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_disasterImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_disasterImage3.TabIndex = 1;
            this.pictureBox_disasterImage3.TabStop = false;
            this.pictureBox_disasterImage3.Visible = false;
            this.pictureBox_disasterImage3.Click += new System.EventHandler(this.pictureBox_disasterImage3_Click);
            // 
            // pictureBox_vector
            // 
            this.pictureBox_vector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_vector.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_vector.Image")));
            this.pictureBox_vector.Location = new System.Drawing.Point(438, 132);
            this.pictureBox_vector.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_vector.Name = "pictureBox_vector";
            this.pictureBox_vector.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_vector.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_vector.TabIndex = 1;
            this.pictureBox_vector.TabStop = false;
            this.pictureBox_vector.Visible = false;
            this.pictureBox_vector.Click += new System.EventHandler(this.pictureBox_vector_Click);
            // 
            // pictureBox_disasterImage2
            // 
            this.pictureBox_disasterImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_disasterImage2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterImage2.Image")));
            this.pictureBox_disasterImage2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_disasterImage2.InitialImage")));
            this.pictureBox_disasterImage2.Location = new System.Drawing.Point(438, 6);
            this.pictureBox_disasterImage2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_disasterImage2.Name = "pictureBox_disasterImage2";
            this.pictureBox_disasterImage2.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_disasterImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_disasterImage2.TabIndex = 1;
            this.pictureBox_disasterImage2.TabStop = false;
            this.pictureBox_disasterImage2.Visible = false;
            this.pictureBox_disasterImage2.Click += new System.EventHandler(this.pictureBox_disasterImage2_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.panel5.Controls.Add(this.checkBox2);
            this.panel5.Controls.Add(this.checkBox1);
            this.panel5.Controls.Add(this.pictureBox_DEM);
            this.panel5.Location = new System.Drawing.Point(1, 73);
            this.panel5.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(522, 121);
            this.panel5.TabIndex = 3;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.checkBox2.Location = new System.Drawing.Point(31, 71);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(287, 37);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "②10mメッシュ標高";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBox1.Location = new System.Drawing.Point(31, 16);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(368, 37);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "①5mメッシュ標高(レーザ)";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // pictureBox_DEM
            // 
            this.pictureBox_DEM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_DEM.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_DEM.Image")));
            this.pictureBox_DEM.Location = new System.Drawing.Point(426, 30);
            this.pictureBox_DEM.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_DEM.Name = "pictureBox_DEM";
            this.pictureBox_DEM.Size = new System.Drawing.Size(84, 78);
            this.pictureBox_DEM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_DEM.TabIndex = 1;
            this.pictureBox_DEM.TabStop = false;
            this.pictureBox_DEM.Visible = false;
            this.pictureBox_DEM.Click += new System.EventHandler(this.pictureBox_DEM_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel4.BackColor = System.Drawing.Color.DimGray;
            this.panel4.Controls.Add(this.label1);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(522, 61);
            this.panel4.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(24, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(292, 38);
            this.label1.TabIndex = 0;
            this.label1.Text = "データセットの選択";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Snow;
            this.panel2.Controls.Add(this.label_noconnection);
            this.panel2.Controls.Add(this.webBrowser1);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Location = new System.Drawing.Point(531, 4);
            this.panel2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1464, 1168);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.button_projectFolderSelection);
            this.panel3.Controls.Add(this.textBox_projectFolder);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.textBox_download_list);
            this.panel3.Controls.Add(this.label_limitover);
            this.panel3.Controls.Add(this.label_TileDescription);
            this.panel3.Controls.Add(this.button_GetDEM);
            this.panel3.Location = new System.Drawing.Point(-3, 954);
            this.panel3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2069, 440);
            this.panel3.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(191, 184);
            this.label5.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(271, 22);
            this.label5.TabIndex = 10;
            this.label5.Text = "※（半角英数字、スペース無）";
            // 
            // button_projectFolderSelection
            // 
            this.button_projectFolderSelection.Location = new System.Drawing.Point(468, 117);
            this.button_projectFolderSelection.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_projectFolderSelection.Name = "button_projectFolderSelection";
            this.button_projectFolderSelection.Size = new System.Drawing.Size(52, 56);
            this.button_projectFolderSelection.TabIndex = 9;
            this.button_projectFolderSelection.Text = "...";
            this.button_projectFolderSelection.UseVisualStyleBackColor = true;
            this.button_projectFolderSelection.Click += new System.EventHandler(this.button_projectFolderSelection_Click);
            // 
            // textBox_projectFolder
            // 
            this.textBox_projectFolder.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_projectFolder.Location = new System.Drawing.Point(35, 118);
            this.textBox_projectFolder.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.textBox_projectFolder.Name = "textBox_projectFolder";
            this.textBox_projectFolder.Size = new System.Drawing.Size(427, 45);
            this.textBox_projectFolder.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(35, 74);
            this.label6.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(366, 38);
            this.label6.TabIndex = 7;
            this.label6.Text = "プロジェクト出力フォルダ";
            // 
            // textBox_download_list
            // 
            this.textBox_download_list.BackColor = System.Drawing.Color.White;
            this.textBox_download_list.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_download_list.Location = new System.Drawing.Point(545, 55);
            this.textBox_download_list.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.textBox_download_list.Multiline = true;
            this.textBox_download_list.Name = "textBox_download_list";
            this.textBox_download_list.ReadOnly = true;
            this.textBox_download_list.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_download_list.Size = new System.Drawing.Size(1501, 231);
            this.textBox_download_list.TabIndex = 5;
            // 
            // label_limitover
            // 
            this.label_limitover.AutoSize = true;
            this.label_limitover.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_limitover.Location = new System.Drawing.Point(543, 292);
            this.label_limitover.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_limitover.Name = "label_limitover";
            this.label_limitover.Size = new System.Drawing.Size(400, 38);
            this.label_limitover.TabIndex = 4;
            this.label_limitover.Text = "制限オーバー(50000km2)";
            // 
            // label_TileDescription
            // 
            this.label_TileDescription.AutoSize = true;
            this.label_TileDescription.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_TileDescription.Location = new System.Drawing.Point(538, 11);
            this.label_TileDescription.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_TileDescription.Name = "label_TileDescription";
            this.label_TileDescription.Size = new System.Drawing.Size(246, 38);
            this.label_TileDescription.TabIndex = 3;
            this.label_TileDescription.Text = "選択中のタイル";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = global::GISdataDownloader.Properties.Settings.Default.MySize2;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::GISdataDownloader.Properties.Settings.Default, "MyLOcation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::GISdataDownloader.Properties.Settings.Default.MyLOcation;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(2069, 1367);
            this.MinimumSize = new System.Drawing.Size(1486, 967);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "地理院データ収集プログラム";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OrthoImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Past1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_StdMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_settingUI)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_vector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_disasterImage2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DEM)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WebBrowser webBrowser1;
        private Label label_noconnection;
        private Button button_GetDEM;
        private FolderBrowserDialog folderBrowserDialog1;
        private ProgressBar progressBar1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel7;
        private PictureBox pictureBox_Past3;
        private PictureBox pictureBox_Past2;
        private PictureBox pictureBox_disasterImage1;
        private PictureBox pictureBox_Past1;
        private PictureBox pictureBox_disasterPlan;
        private PictureBox pictureBox_OrthoImage;
        private PictureBox pictureBox_Past4;
        private PictureBox pictureBox_StdMap;
        private PictureBox pictureBox_settingUI;
        private Panel panel5;
        private PictureBox pictureBox_DEM;
        private Panel panel4;
        private Label label1;
        private ToolTip toolTip1;
        private Label label_TileDescription;
        private Label label_limitover;
        private TextBox textBox_download_list;
        private Label label5;
        private Button button_projectFolderSelection;
        private TextBox textBox_projectFolder;
        private Label label6;
        private CheckBox checkBox6;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private CheckBox checkBox8;
        private CheckBox checkBox7;
        private Panel panel6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private PictureBox pictureBox_disasterImage3;
        private PictureBox pictureBox_vector;
        private PictureBox pictureBox_disasterImage2;
        private Panel panel8;
        private CheckBox checkBox11;
        private CheckBox checkBox10;
        private CheckBox checkBox9;
        private CheckBox checkBox15;
        private CheckBox checkBox14;
        private CheckBox checkBox13;
        private CheckBox checkBox12;
        private CheckBox checkBox16;
        private FolderBrowserDialog folderBrowserDialog2;
    }
}
