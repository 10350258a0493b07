/*
 * Tests the startup path check and the settings round trip. SettingUI copies its controls into the
 * Config it was given by ref and writes the .cfg beside the executable, and a later Config(true)
 * reads that file back. Cancelling writes nothing, and a file that cannot be parsed falls back to
 * the nine default tile sets and the default limit. Each test removes the .cfg so files never leak
 * between tests.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GISdataDownloader.Tests
{
    /// <summary>
    /// 起動時のパス確認と設定画面(SettingUI)から .cfg への保存・読み戻し
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void isHankaku_AcceptsPlainPathAndRefusesFullWidth()
        {
            Assert.True(Program.isHankaku(@"C:\work\GSI\project1"));
            Assert.False(Program.isHankaku(@"C:\作業\project1"));
            // Full-width Latin letters are refused just like kanji.
            Assert.False(Program.isHankaku(@"C:\work\ＧＳＩ"));
        }

        [Fact]
        public void SettingUI_SaveIsReadBackAtNextStart()
        {
            TestFiles.RemoveConfig();
            try
            {
                var cfg = new Config(true);
                // Because the Config is passed by ref, saving updates the same cfg object the test
                // holds.
                var ui = new SettingUI(ref cfg);
                ui.Show();
                ((NumericUpDown)ui.Controls["numericUpDown_limitArea"]).Value = 321;
                ((CheckBox)ui.Controls["checkBox_noAreaLimit"]).Checked = true;
                ((CheckBox)ui.Controls["checkBox_noDelete"]).Checked = false;
                ((CheckBox)ui.Controls["checkBox_noMerge"]).Checked = true;
                ui.Controls["textBox_osgeo4w"].Text = @"C:\OSGeo4W\OSGeo4W.bat";
                ((Button)ui.Controls["button_save"]).PerformClick();

                // 同じ Config に書き戻されている
                Assert.Equal(321, cfg.limitAreaSQkm);
                Assert.True(File.Exists(TestFiles.ConfigPath));

                // A new Config(true) here reads the file written by the save click.
                var next = new Config(true);
                Assert.Equal(321, next.limitAreaSQkm);
                Assert.True(next.NO_AREA_LIMIT);
                Assert.False(next.NO_DELETE_DOWNLOADED_TILES);
                Assert.True(next.NO_MERGE_INTO_ONE_RESULT);
                Assert.Equal(@"C:\OSGeo4W\OSGeo4W.bat", next.OSGEO4W_BAT_PATH);
                // The saved file also carries the tile list: nine entries, with the ninth being a
                // vector tile set.
                Assert.Equal(9, next.GSItiles.Count);
                Assert.Equal(GSI_TILE_TYPE.VECTOR, next.GSItiles[8].Kind);
            }
            finally
            {
                TestFiles.RemoveConfig();
            }
        }

        [Fact]
        public void SettingUI_CancelLeavesConfigAsItWas()
        {
            TestFiles.RemoveConfig();
            var cfg = new Config(true);
            var ui = new SettingUI(ref cfg);
            ui.Show();
            ((NumericUpDown)ui.Controls["numericUpDown_limitArea"]).Value = 5;
            ((Button)ui.Controls["button_cancel"]).PerformClick();
            // 150 is the default limit, so cancel did not copy the value 5 into cfg.
            Assert.Equal(150, cfg.limitAreaSQkm);
            // Cancel also creates no .cfg.
            Assert.False(File.Exists(TestFiles.ConfigPath));
        }

        [Fact]
        public void Config_InvalidXmlFallsBackToNineDefaults()
        {
            try
            {
                // This XML is cut off mid-tag and cannot be parsed.
                File.WriteAllText(TestFiles.ConfigPath, "<Config><limitAreaSQkm>9</");
                var cfg = new Config(true);
                Assert.Equal(9, cfg.GSItiles.Count);
                Assert.Equal("dem5a", cfg.GSItiles[0].id);
                // The partial value 9 is not used; the limit stays at the default 150.
                Assert.Equal(150, cfg.limitAreaSQkm);
            }
            finally
            {
                TestFiles.RemoveConfig();
            }
        }
    }
}
