/*
 * Shows download progress and drives the downloading of tiles for the area held by the owning
 * Form1. After the form loads, a one-second timer fires once and starts runAsBatch. runAsBatch
 * downloads each selected tile source into form1.projectFolderPath and passes this dialog to
 * downloadTiles together with its public progress bars, labels and abort flag. The Cancel button
 * either closes the dialog or, while a download is running, only sets abort. A separate manual
 * path validates a folder typed into the hidden text box before downloading the single tile at
 * form1.selectedTileIndex.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


namespace GISdataDownloader
{
    public partial class ConfirmDialogue : Form
    {


        /// <summary>
        /// Source of the configuration, tile selection, bounding coordinates (north, east, south,
        /// west) and project folder used for downloads.
        /// </summary>
        public Form1 form1;
        public bool abort = false;
        /// <summary>
        /// Decides what Cancel does: close the dialog when idle, or set abort while downloading.
        /// </summary>
        bool inprocess = false;

        public ConfirmDialogue(Form1 _f1)
        {
            form1 = _f1;
            InitializeComponent();
            alreadyRunFlag = false;
        }

        private void ConfirmDialogue_Load(object sender, EventArgs e)
        {

            // Deferring the batch to a timer lets the dialog become visible before the long loop,
            // which runs on the UI thread, starts.
            onetimetimer.Enabled = true;
            onetimetimer.Start();
        }

        private void button_projectFolderSelection_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.Description = " プロジェクトフォルダを指定してください。(十分な空き容量が必要です)";
            fd.RootFolder = Environment.SpecialFolder.MyComputer;
            fd.SelectedPath = Environment.SpecialFolder.MyComputer.ToString();
            fd.ShowNewFolderButton = true;
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                textBox_projectFolder.Text = fd.SelectedPath;
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            if (inprocess == false)
            {
                this.Close();
            }
            else
            {
                abort = true;
            }
        }

        private void button_proceed_Click(object sender, EventArgs e)
        {

            // A folder path is rejected when Program.isHankaku returns false for it or when it
            // contains a space.
            if ((Program.isHankaku(textBox_projectFolder.Text) == false) || (textBox_projectFolder.Text.IndexOf(" ") >= 0))
            {
                MessageBox.Show("フォルダ名に全角文字や半角スペースは含めないでください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (Directory.Exists(textBox_projectFolder.Text) == false)
            {
                DialogResult result;
                result = MessageBox.Show("選択したプロジェクトフォルダがありません。作成しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    MessageBox.Show("処理をキャンセルしました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Directory.CreateDirectory(textBox_projectFolder.Text);
            }


            inprocess = true;
            button_proceed.Enabled = false;

            abort = false;

            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;

            // This dialog is passed so the download can update its controls; on success the dialog
            // closes, and on failure it stays open with Proceed enabled again.
            if(form1.CFG.GSItiles[form1.selectedTileIndex].downloadTiles(textBox_projectFolder.Text,form1.north,form1.east,form1.south,form1.west,this, true))
            {
                this.progressBar1.Value = 100;
                MessageBox.Show("処理を終了しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.progressBar1.Visible = false;
                inprocess = false;
                button_proceed.Enabled = true;
                this.Close();
                return;
            }
            else
            {

                MessageBox.Show("ダウンロード処理中にエラーが発生しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.progressBar1.Visible = false;
                
            }
            button_proceed.Enabled = true;
            inprocess = false;
        }


        private void runAsBatch()
        {
            // Application.DoEvents is called throughout so the window repaints and a Cancel click
            // gets processed while this synchronous loop blocks the UI thread.
            Application.DoEvents();
            inprocess = true;
            this.progressBar1.Visible = true;
            this.progressBar2.Visible = true;
            Application.DoEvents();

            for (var i = 0; i < form1.selectedTileIndeies.Count; i++)
            {

                // Set before the tile is downloaded, using integer division: with 3 tiles the bar
                // shows 33, then 66, then 100.
                this.progressBar2.Value = 100 * (i + 1) / form1.selectedTileIndeies.Count;
                label_tile.Text = "処理中のタイル：" + form1.CFG.GSItiles[form1.selectedTileIndeies[i]].TileTile;
                Application.DoEvents();
                // Cleared for each tile, so a Cancel pressed during one tile does not carry over
                // to the next.
                abort = false;

                this.progressBar1.Value = 0;
                this.progressBar1.Visible = true;

                if (form1.CFG.GSItiles[form1.selectedTileIndeies[i]].downloadTiles(form1.projectFolderPath, form1.north, form1.east, form1.south, form1.west, this, true))
                {
                    this.progressBar1.Value = 100;
                    Application.DoEvents();
                }
                else
                {

                    // A failure caused by Cancel leaves abort set, so no error prompt is shown in
                    // that case.
                    if (!abort)
                    {
                        DialogResult rs = MessageBox.Show("ダウンロード処理中にエラーが発生しました。続けて次のタイルの処理をしますか？", "エラー", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (rs == DialogResult.No)
                        {
                            inprocess = false;
                            button_proceed.Enabled = true;
                            Application.DoEvents();
                            this.Close();
                            return;
                        }

                    }

                    
                }
            }

            // Reached after every selected tile has been attempted, including tiles that failed
            // and were skipped after the user chose to continue.
            button_proceed.Enabled = true;
            inprocess = false;
            Application.DoEvents();

            MessageBox.Show("処理を終了しました", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.progressBar1.Visible = false;
            inprocess = false;
            button_proceed.Enabled = true;
            this.Close();

        }

        bool alreadyRunFlag;
        private void onetimetimer_Tick(object sender, EventArgs e)
        {
            // The flag ensures the batch starts only once, even if another Tick is processed
            // during the DoEvents calls inside runAsBatch.
            if (alreadyRunFlag == false)
            {
                alreadyRunFlag = true;

                onetimetimer.Enabled = false;
                onetimetimer.Stop();

                runAsBatch();
            }
        }
    }
}
