/*
 * Runs the downloader's dataset code end to end against the stubs folder's tile server, cmd and
 * OSGeo4W.bat. The StandIns fixture sets these up once for the whole DownloadTests class and
 * deletes every project folder when the class finishes. Each test opens the main window, points
 * its tile URIs at the local server, and runs downloadTiles on one dataset or drives the buttons.
 * It then checks the outputs with the GDAL command-line tools, the dataset's log and the
 * message-box captions recorded by MessageBoxWatcher. Because the server and Root are shared, each
 * test writes into its own folder under Root.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace GISdataDownloader.Tests
{
    /// <summary>
    /// タイルサーバ、cmd.exe、OSGeo4W の代わり(stubs/)を用意する。stubs/run と同じ準備
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        /// <summary>
        /// One port shared by the server's command line, the readiness probe below and the URI
        /// rewrite in MainWindowOnStandIn.
        /// </summary>
        public const int Port = 18181;
        /// <summary>テストのプロジェクトフォルダを置く場所。終わったら消す</summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "gsi-test-" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public StandIns()
        {
            string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
            // Walks five directories up from the running executable to a folder named stubs, so
            // the build output must sit at exactly that depth.
            string stubs = Path.GetFullPath(Path.Combine(exeDir, "..", "..", "..", "..", "..", "stubs"));
            // Anything that starts the command interpreter through ComSpec gets the stub cmd; the
            // variable is set for the whole test process and is not restored in Dispose.
            Environment.SetEnvironmentVariable("ComSpec", Path.Combine(stubs, "cmd"));
            // The third argument true overwrites any OSGeo4W.bat already beside the executable, so
            // each run uses the stub's copy.
            File.Copy(Path.Combine(stubs, "OSGeo4W.bat"), Path.Combine(exeDir, "OSGeo4W.bat"), true);
            // TileServer.exe must be built into the executable's folder, since mono is started
            // there with only the file name; the process is kept so Dispose can kill it.
            server = Process.Start(new ProcessStartInfo("mono", "TileServer.exe " + Port) { UseShellExecute = false, WorkingDirectory = exeDir });
            // Polls up to 100 times, 100 ms apart (about 10 seconds), until a TCP connection to
            // the port succeeds; the first success returns at once, and running out of attempts
            // throws, so no test starts before something is listening.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new InvalidOperationException("tile server did not start");
        }

        public void Dispose()
        {
            // The server is killed first; Root is then removed recursively together with every
            // project folder the tests created, if any test created one.
            server.Kill();
            server.Dispose();
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// 表示されたメッセージボックスの見出しを記録し、Answer で答えて閉じる
    /// </summary>
    sealed class MessageBoxWatcher : IDisposable
    {
        /// <summary>
        /// Captions are kept in the order the boxes were found; tests compare the whole list, so
        /// one extra or missing box fails them.
        /// </summary>
        public readonly System.Collections.Generic.List<string> Captions = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Read at every tick, so a test can switch to No to decline a prompt and back to Yes
        /// between calls.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while a message loop runs, which a
        /// modal dialog or message box provides; every 200 ms it looks for open boxes.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 200 };

        public MessageBoxWatcher()
        {
            timer.Tick += (s, e) =>
            {
                // Boxes are recognised only as open forms whose runtime type is named
                // MessageBoxForm; setting DialogResult on a modal form closes it with the current
                // Answer.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Captions.Add(box.Text);
                    box.DialogResult = Answer;
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>
    /// ConfirmDialogue と同じ呼び方で GSItile.downloadTiles を実行し、GDAL で結果を読む
    /// </summary>
    public class DownloadTests : IClassFixture<StandIns>, IDisposable
    {
        // 富士山付近: z15 で 4×3 枚, z16 で 30 枚
        const double N = 35.37, E = 138.75, S = 35.35, W = 138.72;

        // メッセージボックスが出ても止まらないように記録して閉じる
        readonly MessageBoxWatcher boxes = new MessageBoxWatcher();

        public void Dispose() { boxes.Dispose(); }

        static string NewProjectFolder()
        {
            // A fresh GUID folder under Root keeps each test's outputs and logs apart while all
            // tests share one server.
            string dir = Path.Combine(StandIns.Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static Form1 MainWindowOnStandIn()
        {
            // Only the tile URIs loaded in memory change: the https host becomes http on the
            // fixture port, and the rest of each URI template stays as configured.
            var form = MainWindowTests.OpenMainWindow();
            foreach (var tile in form.CFG.GSItiles)
                tile.URI = tile.URI.Replace("https://cyberjapandata.gsi.go.jp", "http://localhost:" + StandIns.Port);
            return form;
        }

        static string Run(string tool, string arguments)
        {
            // Standard output is read to the end before WaitForExit, so a tool that writes more
            // than the pipe buffer holds cannot block waiting for a reader; standard error is not
            // redirected.
            var info = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        static double[] Numbers(string json, string name)
        {
            // Takes the first two numbers of the first JSON array with this name; for example,
            // "size": [1024, 768] gives {1024, 768}. gdalinfo writes size as width then height and
            // corners as x then y.
            var m = Regex.Match(json, "\"" + name + "\":\\s*\\[\\s*([-0-9.e]+),\\s*([-0-9.e]+)");
            return new[] { double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) };
        }

        static int FeatureCount(string shp)
        {
            // -so prints only the summary and -al covers all layers; the first Feature Count line
            // is used, which is the single layer of a shapefile.
            string info = Run("ogrinfo", "-so -al \"" + shp + "\"");
            return int.Parse(Regex.Match(info, @"Feature Count: (\d+)").Groups[1].Value);
        }

        /// <summary>データセットのログ(Shift_JIS)。末尾の改行は除く</summary>
        static string Log(string project, string id)
        {
            // The runtime must provide the Shift_JIS code page; trimming lets EndsWith check the
            // final result line.
            return File.ReadAllText(Path.Combine(project, id + ".log"), Encoding.GetEncoding("shift_jis")).TrimEnd();
        }

        /// <summary>Web メルカトル(m)の GeoTIFF が範囲を含む</summary>
        static void AssertCovers(string json, double north, double east, double south, double west)
        {
            double[] upperLeft = Numbers(json, "upperLeft"), lowerRight = Numbers(json, "lowerRight");
            // mx and my are the spherical Web Mercator formulas with radius 6378137 m. For
            // example, west 138.72° gives 138.72·π/180·6378137 ≈ 15,442,000 m, and the raster's
            // upperLeft x must be no greater; the other three edges are checked the same way.
            Func<double, double> mx = lon => lon * Math.PI / 180 * 6378137;
            Func<double, double> my = lat => Math.Log(Math.Tan((90 + lat) * Math.PI / 360)) * 6378137;
            Assert.True(upperLeft[0] <= mx(west) && lowerRight[0] >= mx(east));
            Assert.True(upperLeft[1] >= my(north) && lowerRight[1] <= my(south));
        }

        [Fact]
        public void Elevation_MergesIntoOneGeoTiffCoveringTheExtent()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                // downloadTiles returns false on failure; the last argument true is the
                // overwriting run, and the no-merge test also runs it with false.
                Assert.True(form.CFG.GSItiles[0].downloadTiles(project, N, E, S, W, caller, true));

                string tif = Path.Combine(project, "GSIData", "dem5a.tif");
                string json = Run("gdalinfo", "-json \"" + tif + "\"");
                // 4×3 tiles of 256 pixels give 1024×768, so one merged raster holds all twelve
                // tiles.
                Assert.Equal(new[] { 256.0 * 4, 256.0 * 3 }, Numbers(json, "size"));
                AssertCovers(json, N, E, S, W);
                // 山頂(タイルサーバの高さ関数で約3800m)が正しい位置にある
                double summit = double.Parse(Run("gdallocationinfo", "-valonly -wgs84 \"" + tif + "\" 138.7274 35.3606"), CultureInfo.InvariantCulture);
                Assert.InRange(summit, 3700, 3900);

                Assert.EndsWith("結果＝正常終了", Log(project, "dem5a"));
                Assert.Empty(boxes.Captions);
            }
        }

        [Fact]
        public void MapImage_RedrawsPngTilesIntoOneRgbGeoTiff()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                // 標準地図(PNG) z18 で 2×2 枚
                Assert.True(form.CFG.GSItiles[4].downloadTiles(project, 35.3605, 138.7319, 35.3594, 138.7306, caller, true));

                string json = Run("gdalinfo", "-json \"" + Path.Combine(project, "GSIData", "std.tif") + "\"");
                Assert.Equal(new[] { 256.0 * 2, 256.0 * 2 }, Numbers(json, "size"));
                // Each band object in the gdalinfo JSON carries a "band" key, so exactly three
                // matches means red, green and blue with no alpha band.
                Assert.Equal(3, Regex.Matches(json, "\"band\":").Count);
                AssertCovers(json, 35.3605, 138.7319, 35.3594, 138.7306);
                Assert.EndsWith("結果＝正常終了", Log(project, "std"));
                Assert.Empty(boxes.Captions);
            }
        }

        [Fact]
        public void Elevation_NoMergeCopiesEachTileAndDeletesTheDownloads()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                // One GeoTIFF per tile with the downloads deleted afterwards: 12 files from the
                // 4×3 tiles at z15, while temp/dem5a must still exist but be empty.
                form.CFG.NO_MERGE_INTO_ONE_RESULT = true;
                form.CFG.NO_DELETE_DOWNLOADED_TILES = false;
                Assert.True(form.CFG.GSItiles[0].downloadTiles(project, N, E, S, W, caller, true));

                var tifs = Directory.GetFiles(Path.Combine(project, "GSIData")).Select(Path.GetFileName).ToArray();
                Assert.Equal(12, tifs.Length);
                Assert.Contains("dem5a_29010_12938.tif", tifs);
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(project, "temp", "dem5a")));

                // もう一度実行すると GSIData のタイルを上書きする。ダウンロードしたタイルは残す
                form.CFG.NO_DELETE_DOWNLOADED_TILES = true;
                Assert.True(form.CFG.GSItiles[0].downloadTiles(project, N, E, S, W, caller, true));
                // 上書きしない実行では、残したタイルを数えて変換する
                Assert.True(form.CFG.GSItiles[0].downloadTiles(project, N, E, S, W, caller, false));
                // Still 12 after two more runs: the per-tile files of the same names are replaced
                // rather than added to.
                Assert.Equal(12, Directory.GetFiles(Path.Combine(project, "GSIData")).Length);
                Assert.EndsWith("結果＝正常終了", Log(project, "dem5a"));
                Assert.Empty(boxes.Captions);
            }
        }

        [Fact]
        public void TilesOutsideJapan_AreReplacedByPlaceholdersWithAWarning()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                // 経度122度(日本の西端)をまたぐ範囲: z15 で西側の列は配信されない
                Assert.True(form.CFG.GSItiles[0].downloadTiles(project, 24.55, 122.04, 24.535, 121.99, caller, true));

                // A single 警告 box, and the run still returned true: missing tiles are a warning,
                // not a failure.
                Assert.Equal(new[] { "警告" }, boxes.Captions);
                Assert.Contains("警告＝一部のデータが欠損", Log(project, "dem5a"));
                string tif = Path.Combine(project, "GSIData", "dem5a.tif");
                // 代わりのタイル(e)は高さ0、配信されたタイルは値を持つ
                Assert.Equal("0", Run("gdallocationinfo", "-valonly -wgs84 \"" + tif + "\" 121.988 24.544").Trim());
                Assert.InRange(double.Parse(Run("gdallocationinfo", "-valonly -wgs84 \"" + tif + "\" 122.03 24.544"), CultureInfo.InvariantCulture), 50, 150);
            }
        }

        [Fact]
        public void Errors_StopWithAnErrorAndTheDatasetCanRunAgain()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                // 日本の外(北緯10度)
                Assert.False(form.CFG.GSItiles[0].downloadTiles(project, 10.01, 138.01, 10.0, 138.0, caller, true));
                Assert.Equal(new[] { "エラー" }, boxes.Captions);
                Assert.EndsWith("結果＝ダウンロード対象無しにより中止", Log(project, "dem5a"));

                // 配信されないタイルの代わりにする emptydem.txt が実行ファイルの横にない
                string emptydem = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "emptydem.txt");
                // Renamed rather than deleted, and restored in finally, because later runs in this
                // and other tests need the file even when the assertion fails.
                File.Move(emptydem, emptydem + ".moved");
                try
                {
                    Assert.False(form.CFG.GSItiles[0].downloadTiles(project, 24.55, 122.04, 24.535, 121.99, caller, true));
                }
                finally
                {
                    File.Move(emptydem + ".moved", emptydem);
                }
                Assert.EndsWith("結果＝エラーにより中止", Log(project, "dem5a"));
                // A normal run right after the failure succeeds, so a failed run leaves nothing
                // behind that blocks the dataset.
                Assert.True(form.CFG.GSItiles[0].downloadTiles(project, N, E, S, W, caller, true));

                // 画像として読めないタイル(標高テキスト)は変換でエラーになる
                var std = form.CFG.GSItiles[4];
                string uri = std.URI;
                // The server returns dem5a text at any zoom, so the std dataset downloads its z18
                // tiles as elevation text and fails only when converting them.
                std.URI = uri.Replace("std/{z}/{x}/{y}.png", "dem5a/{z}/{x}/{y}.txt");
                Assert.False(std.downloadTiles(project, 35.3605, 138.7319, 35.3594, 138.7306, caller, true));
                Assert.EndsWith("結果＝エラーにより中止", Log(project, "std"));
                // The URI is restored before the passing run, because the same CFG object serves
                // the rest of the test.
                std.URI = uri;
                Assert.True(std.downloadTiles(project, 35.3605, 138.7319, 35.3594, 138.7306, caller, true));
                // One box per failing run; the run without emptydem.txt shows only its error, with
                // no 警告 box like the partial run of the earlier test.
                Assert.Equal(new[] { "エラー", "エラー", "エラー" }, boxes.Captions);
            }
        }

        [Fact]
        public void Cancel_StopsTheRunningDatasetAndTheBatchGoesOn()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var dialog = new ConfirmDialogue(form))
            using (var clicker = new Timer { Interval = 50 })
            {
                // 全国最新写真(414枚)と道路中心線: 写真のダウンロード中にキャンセルを押す
                MainWindowTests.Find<CheckBox>(form, "checkBox1").Checked = false;
                // The extent and project folder are set directly on the form before ShowDialog
                // starts the batch.
                form.updateExtent(N, E, S, W);
                form.projectFolderPath = project;
                // Polls every 50 ms on the dialog's message loop; Stop comes before the click, so
                // only one cancel is sent, it reaches the photo dataset, and the roads dataset
                // after it runs uncancelled.
                clicker.Tick += (s, e) =>
                {
                    if (dialog.label_tile.Text.Contains("全国最新写真") && dialog.progressBar1.Value > 0)
                    {
                        clicker.Stop();
                        ((Button)dialog.Controls["button_cancel"]).PerformClick();
                    }
                };
                clicker.Start();
                // ShowDialog blocks until the batch ends; both timers tick inside its message
                // loop.
                dialog.ShowDialog();

                Assert.EndsWith("結果＝オペレーションにより中止", Log(project, "seamlessphoto"));
                // 90 = 30 z16 tiles × 3 lines, the full road set, so cancelling stopped only the
                // photo dataset.
                Assert.Equal(90, FeatureCount(Path.Combine(project, "experimental_rdcl_polylines.shp")));
                // エラーの確認はなく、最後に「処理を終了しました」
                Assert.Equal(new[] { "確認" }, boxes.Captions);
            }
        }

        [Fact]
        public void Lines_AppendEveryTileIntoOneShapefile()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                Assert.True(form.CFG.GSItiles[5].downloadTiles(project, N, E, S, W, caller, true));
                // 30 枚 × 3 本
                Assert.Equal(90, FeatureCount(Path.Combine(project, "experimental_rdcl_polylines.shp")));
                Assert.Empty(boxes.Captions);
            }
        }

        [Fact]
        public void Lines_ReplacingTheOutputKeepsOtherLayers_AndDecliningCanRunAgain()
        {
            string project = NewProjectFolder();
            // Empty files of another layer's output, which must survive the replacement of the
            // road output.
            File.WriteAllText(Path.Combine(project, "roads_polygons.shp"), "");
            File.WriteAllText(Path.Combine(project, "roads_polygons.dbf"), "");
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                var lines = form.CFG.GSItiles[5];
                // The first run creates the output without asking; the two 警告 captions at the end
                // come from the two later runs, which find it already present.
                Assert.True(lines.downloadTiles(project, 35.3605, 138.7319, 35.3594, 138.7306, caller, true));
                // 置き換えを断ると中止し、もう一度実行できる
                boxes.Answer = DialogResult.No;
                Assert.False(lines.downloadTiles(project, 35.3605, 138.7319, 35.3594, 138.7306, caller, true));
                boxes.Answer = DialogResult.Yes;
                Assert.True(lines.downloadTiles(project, 35.3605, 138.7319, 35.3594, 138.7306, caller, true));

                // 3 features, the lines of a single tile: the accepted run replaced the earlier
                // file rather than appending to it.
                Assert.Equal(3, FeatureCount(Path.Combine(project, "experimental_rdcl_polylines.shp")));
                Assert.True(File.Exists(Path.Combine(project, "roads_polygons.shp")));
                Assert.True(File.Exists(Path.Combine(project, "roads_polygons.dbf")));
                Assert.Equal(new[] { "警告", "警告" }, boxes.Captions);
            }
        }

        [Fact]
        public void DownloadButton_RemovesEarlierLineAndPointOutputsFirst()
        {
            string project = NewProjectFolder();
            // The test expects files whose names end in _polylines or _points, of any extension,
            // to be deleted, and keep.shp to stay.
            foreach (string name in new[] { "old_polylines.shp", "old_points.dbf", "experimental_rdcl_polylines.shp", "keep.shp" })
                File.WriteAllText(Path.Combine(project, name), "");
            using (var form = MainWindowOnStandIn())
            {
                // 道路中心線だけを選ぶ
                MainWindowTests.Find<CheckBox>(form, "checkBox1").Checked = false;
                MainWindowTests.Find<CheckBox>(form, "checkBox3").Checked = false;
                form.updateExtent(35.3605, 138.7319, 35.3594, 138.7306);
                MainWindowTests.Find<TextBox>(form, "textBox_projectFolder").Text = project;
                // The assertions right after rely on the click returning only once the whole batch
                // has finished.
                MainWindowTests.Find<Button>(form, "button_GetDEM").PerformClick();

                Assert.False(File.Exists(Path.Combine(project, "old_polylines.shp")));
                Assert.False(File.Exists(Path.Combine(project, "old_points.dbf")));
                Assert.True(File.Exists(Path.Combine(project, "keep.shp")));
                // 置き換えの確認はなく、作り直した道路中心線と「処理を終了しました」
                Assert.Equal(3, FeatureCount(Path.Combine(project, "experimental_rdcl_polylines.shp")));
                Assert.Equal(new[] { "確認" }, boxes.Captions);
            }
        }

        [Fact]
        public void FundamentalData_WritesTheTickedClassOnly()
        {
            string project = NewProjectFolder();
            using (var form = MainWindowOnStandIn())
            using (var caller = new ConfirmDialogue(form))
            {
                // The server's FgdClasses lists WL third (index 2), and the assertions below
                // expect ticking SubsetFQD[2] to produce a WL-only file.
                form.FQDset = 1;
                form.SubsetFQD[2] = 1;
                // z18 で 2×2 枚
                Assert.True(form.CFG.GSItiles[8].downloadTiles(project, 35.3605, 138.7319, 35.3594, 138.7306, caller, true));

                // 4 tiles × 6 classes per tile gives 24 lines in the combined file; the WL file
                // gets one line per tile, 4 in all.
                Assert.Equal(4 * 6, FeatureCount(Path.Combine(project, "fqd_polylines.shp")));
                string wl = Path.Combine(project, "fqd_WL.shp");
                Assert.Equal(4, FeatureCount(wl));
                // A query in the SQLite dialect for the distinct class values; exactly one "class
                // (String) =" line means every feature in fqd_WL has class WL.
                string classes = Run("ogrinfo", "-q -dialect SQLITE -sql \"SELECT DISTINCT class FROM fqd_WL\" \"" + wl + "\"");
                Assert.Contains("class (String) = WL", classes);
                Assert.Equal(1, Regex.Matches(classes, "class \\(String\\) =").Count);
                // BldL, index 0, was not ticked, so no file is written for it.
                Assert.False(File.Exists(Path.Combine(project, "fqd_BldL.shp")));
                Assert.Empty(boxes.Captions);
            }
        }
    }
}
