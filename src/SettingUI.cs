/*
 * Loads five Config fields into the controls after InitializeComponent has created them. Save
 * writes the values back and persists them with saveToFile before closing. Cancel closes without
 * touching CFG, so any edits are dropped.
 */
using System;
using System.Windows.Forms;


namespace GISdataDownloader
{
    /// <summary>
    /// 設定画面。渡された Config の値を表示し、保存で同じ Config に書き戻してファイルに保存する
    /// </summary>
    public partial class SettingUI : Form
    {
        //メイン画面と共有する設定
        Config CFG;

        public SettingUI(ref Config _cfg)
        {
            CFG = _cfg;
            InitializeComponent();

            // Setting Value throws ArgumentOutOfRangeException when the stored area lies outside
            // the designer's range of 0 to 1,000,000, so the constructor fails for such a config.
            numericUpDown_limitArea.Value = CFG.limitAreaSQkm;
            checkBox_noAreaLimit.Checked = CFG.NO_AREA_LIMIT;
            checkBox_noDelete.Checked = CFG.NO_DELETE_DOWNLOADED_TILES;
            checkBox_noMerge.Checked = CFG.NO_MERGE_INTO_ONE_RESULT;
            textBox_osgeo4w.Text = CFG.OSGEO4W_BAT_PATH;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            CFG.limitAreaSQkm = (int)numericUpDown_limitArea.Value;
            CFG.NO_AREA_LIMIT = checkBox_noAreaLimit.Checked;
            CFG.NO_DELETE_DOWNLOADED_TILES = checkBox_noDelete.Checked;
            CFG.NO_MERGE_INTO_ONE_RESULT = checkBox_noMerge.Checked;
            CFG.OSGEO4W_BAT_PATH = textBox_osgeo4w.Text;
            CFG.saveToFile();
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
