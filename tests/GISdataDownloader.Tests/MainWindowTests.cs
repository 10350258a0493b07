/*
 * Drives the main window the way the map page does. Each test opens a fresh Form1 with the saved
 * config removed, then reports an extent through updateExtent or changes checkboxes. It then
 * checks the download list text, the area label, the download button's Enabled state and the
 * selection fields. The helpers find controls by name across nested containers and split the list
 * into lines.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GISdataDownloader.Tests
{
    /// <summary>
    /// 地図ページからの範囲通知(updateExtent)とデータセットの選択。Form1 を表示して、ページと同じ呼び方をする
    /// </summary>
    public class MainWindowTests
    {
        // 富士山付近の小さな範囲(約7平方km)
        const double N = 35.37, E = 138.75, S = 35.35, W = 138.72;

        /// <summary>
        /// Removing the .cfg first keeps settings saved by another test from changing the defaults.
        /// Show plus DoEvents lets the form finish loading before the test calls into it.
        /// </summary>
        internal static Form1 OpenMainWindow()
        {
            TestFiles.RemoveConfig();
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches child containers too. Single throws if the name is missing or
            // appears twice, so a renamed control fails the test instead of passing silently.
            return (T)form.Controls.Find(name, true).Single();
        }

        static string[] ListLines(Form1 form)
        {
            // Splitting on NewLine and dropping empty entries gives one array element per listed
            // dataset.
            return Find<TextBox>(form, "textBox_download_list").Text
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void SmallExtent_ListsDatasetsWithTileCountsAndEnablesDownload()
        {
            using (var form = OpenMainWindow())
            {
                // The arguments are north, east, south and west, the same order the constants are
                // declared in.
                form.updateExtent(N, E, S, W);

                var lines = ListLines(form);
                // With the defaults, three datasets are checked, so three lines are listed.
                Assert.Equal(3, lines.Length);
                // 各データセットの既定ズームレベルでの枚数 (z15, z18, z16)
                Assert.StartsWith("(1)  5m標高タイル(DEM)", lines[0]);
                Assert.EndsWith("ダウンロード対象枚数：12", lines[0]);
                Assert.StartsWith("(2)  全国最新写真", lines[1]);
                Assert.EndsWith("ダウンロード対象枚数：414", lines[1]);
                Assert.StartsWith("(3)  道路中心線ベクトルタイル", lines[2]);
                Assert.EndsWith("ダウンロード対象枚数：30", lines[2]);
                // This 0.02° by 0.03° extent is shown as 7 square km, which is under the default
                // limit, so the label has no over-limit suffix.
                Assert.Equal("取得対象エリア(7平方km)", Find<Label>(form, "label_limitover").Text);
                Assert.True(Find<Button>(form, "button_GetDEM").Enabled);
            }
        }

        [Fact]
        public void AreaLimit_NoExtentAndLargeExtentAreOver_UnlessNoAreaLimit()
        {
            using (var form = OpenMainWindow())
            {
                var button = Find<Button>(form, "button_GetDEM");
                var label = Find<Label>(form, "label_limitover");

                // まだ範囲が通知されていない(すべて0)
                form.updateExtent(0, 0, 0, 0);
                // An all-zero extent, meaning nothing has been reported yet, is treated as over
                // the limit and disables the button.
                Assert.EndsWith("制限オーバー", label.Text);
                Assert.False(button.Enabled);

                form.updateExtent(N, E, S, W);
                Assert.True(button.Enabled);

                // 約11km×9km = 100平方km超を、制限を50平方kmにして超えさせる
                form.CFG.limitAreaSQkm = 50;
                // This 0.1° by 0.1° extent is shown as 101 square km, which is over the limit of
                // 50 set just above.
                form.updateExtent(35.40, 138.80, 35.30, 138.70);
                Assert.Equal("取得対象エリア(101平方km) 制限オーバー", label.Text);
                Assert.False(button.Enabled);

                // NO_AREA_LIMIT ではボタンは無効にされない
                form.updateExtent(N, E, S, W);
                form.CFG.NO_AREA_LIMIT = true;
                form.updateExtent(35.40, 138.80, 35.30, 138.70);
                Assert.EndsWith("制限オーバー", label.Text);
                Assert.True(button.Enabled);
            }
        }

        [Fact]
        public void Download_RefusesAnEmptyFolderAndFullWidthOrSpaces()
        {
            using (var form = OpenMainWindow())
            using (var boxes = new MessageBoxWatcher())
            {
                form.updateExtent(N, E, S, W);
                var button = Find<Button>(form, "button_GetDEM");
                var folder = Find<TextBox>(form, "textBox_projectFolder");
                // The first click is made with the folder box as the form opened it. The next two
                // clicks try a path with full-width characters and then a path with a space.
                button.PerformClick();
                folder.Text = "/tmp/作業";
                button.PerformClick();
                folder.Text = "/tmp/gsi data";
                button.PerformClick();

                // Each refused click shows exactly one message box captioned エラー.
                Assert.Equal(new[] { "エラー", "エラー", "エラー" }, boxes.Captions);
                // projectFolderPath stays empty, so none of the three folders was accepted.
                Assert.Equal("", form.projectFolderPath);
            }
        }

        [Fact]
        public void DatasetChoice_KeepsDatasetOrderAndReportsNone()
        {
            using (var form = OpenMainWindow())
            {
                form.updateExtent(N, E, S, W);
                Find<CheckBox>(form, "checkBox3").Checked = false;
                Find<CheckBox>(form, "checkBox7").Checked = true;
                Find<CheckBox>(form, "checkBox2").Checked = true;

                // The indices come out in dataset order, not in the order the boxes were clicked.
                // Here checkBox2 gives 1 and checkBox7 gives 6.
                Assert.Equal(new[] { 0, 1, 5, 6 }, form.selectedTileIndeies);
                var lines = ListLines(form);
                Assert.Contains("10m標高タイル(DEM)", lines[1]);
                Assert.Contains("軌道中心線ベクトルタイル", lines[3]);

                foreach (var name in new[] { "checkBox1", "checkBox2", "checkBox6", "checkBox7" })
                    Find<CheckBox>(form, name).Checked = false;
                Assert.Empty(form.selectedTileIndeies);
                // With nothing selected, the whole list is replaced by this single message.
                Assert.Equal("タイルが選択されていません", Find<TextBox>(form, "textBox_download_list").Text);
            }
        }

        [Fact]
        public void FundamentalData_EnablesClassBoxesThatSetSubsetFlags()
        {
            using (var form = OpenMainWindow())
            {
                // The class boxes start disabled while checkBox9 is unchecked.
                Assert.False(Find<CheckBox>(form, "checkBox11").Enabled);

                Find<CheckBox>(form, "checkBox9").Checked = true;
                // Checking checkBox9 sets FQDset to 1 and adds dataset 8 to the selection.
                Assert.Equal(1, form.FQDset);
                Assert.Contains(8, form.selectedTileIndeies);
                for (int i = 11; i <= 16; i++)
                    Assert.True(Find<CheckBox>(form, "checkBox" + i).Enabled);

                // 河川構造物 = WStrL, 道路縁 = RdEdg
                Find<CheckBox>(form, "checkBox12").Checked = true;
                Find<CheckBox>(form, "checkBox14").Checked = true;
                // The two boxes set SubsetFQD positions 3 and 4; position 3 lines up with
                // FQDclass[3].
                Assert.Equal(new[] { 0, 0, 0, 1, 1, 0 }, form.SubsetFQD);
                Assert.Equal("WStrL", form.FQDclass[3]);

                Find<CheckBox>(form, "checkBox9").Checked = false;
                Assert.Equal(0, form.FQDset);
                // Unchecking checkBox9 clears FQDset and all six subset flags, and disables the
                // class boxes again.
                Assert.Equal(new int[6], form.SubsetFQD);
                Assert.False(Find<CheckBox>(form, "checkBox12").Enabled);
            }
        }
    }
}
