/*
 * Downloads the map tiles of one tile set for a latitude/longitude box from a z/x/y URL template.
 * It then converts them with GDAL command-line tools, typed into cmd.exe, and writes the result
 * into the project folder. A GSItile instance holds the set's id, URL template, zoom level and
 * kind, and downloadTiles uses these in a fixed order: folder and GDAL checks, the download into
 * temp\{id}\{z}\{x}\{y}, then a conversion chosen by Kind. Raster and DEM tiles become
 * georeferenced GeoTIFFs, which are either merged into GSIData\{id}.tif or copied one by one.
 * Vector tiles are appended into one GeoPackage and exported as shapefiles. Progress goes to the
 * ConfirmDialogue passed in, and a Shift_JIS log records each run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace GISdataDownloader
{
    /// <summary>
    /// Each instance describes one downloadable tile set. downloadTiles reads the public fields
    /// directly, so they must be filled, through the seven-argument constructor or one by one,
    /// before it is called.
    /// </summary>
    public class GSItile
    {
        /// <summary>
        /// Names the work folder under temp, the log file, the output GeoTIFF or shapefile, and
        /// every per-tile layer. Its value is also compared with "fqd" to turn on the per-class
        /// vector export.
        /// </summary>
        public string id;
        /// <summary>
        /// Display title, shown with trailing blanks trimmed in the overwrite prompt and written to
        /// the log as TargetTile.
        /// </summary>
        public string TileTile;
        public string Description;
        /// <summary>
        /// URL template holding {z}, {x} and {y}; the upper-case forms {Z}, {X} and {Y} are
        /// accepted as well. The text from its last dot onward becomes the saved tile's file
        /// extension.
        /// </summary>
        public string URI;
        /// <summary>
        /// Zoom level used for the tile-number formulas and for fetching. It also names the zoom
        /// folder between temp\{id} and the column folders.
        /// </summary>
        public int DefaultZoomLevel;
        /// <summary>
        /// Chooses the conversion: IMAGE and DEM become GeoTIFFs, VECTOR becomes shapefiles. It
        /// also decides which blank file, if any, stands in for a tile whose download throws.
        /// </summary>
        public GSI_TILE_TYPE Kind;
        /// <summary>
        /// Read only for VECTOR sets. "Point" and "Polyline" change the shapefile suffix and
        /// geometry type; any other value keeps the line-string defaults.
        /// </summary>
        public string ITYPE;
        public bool CombileIntoOne;

        public GSItile(string v)
        {
        }

        public GSItile()
        {
        }

        /// <summary>
        /// Copies every descriptive argument into its field and sets CombileIntoOne to true.
        /// </summary>
        public GSItile( string _id, string _TileTile, string _Description, string _URI, int _DefaultZoomLevel, GSI_TILE_TYPE _Kind, string _ITYPE)
        {
            id = _id;
            TileTile = _TileTile;
            Description = _Description;
            URI = _URI;
            DefaultZoomLevel = _DefaultZoomLevel;
            Kind = _Kind;
            ITYPE = _ITYPE;
            CombileIntoOne = true;
        }

        /// <summary>
        /// コマンドラインに渡すパスを引用符で囲む
        /// </summary>
        static string QuotePath(string path)
        {
            // Wrapping in double quotes keeps a path with spaces as one argument when the command
            // is typed into cmd.exe; C:\My Project\temp becomes "C:\My Project\temp".
            return "\"" + path + "\"";
        }

        /// <summary>
        /// GSIタイルダウンロード本体
        /// </summary>
        /// <param name="projectPath">プロジェクトフォルダ</param>
        /// <param name="north">北端の緯度</param>
        /// <param name="east">東端の経度</param>
        /// <param name="south">南端の緯度</param>
        /// <param name="west">西端の経度</param>
        /// <param name="caller">進捗を表示するダイアログ</param>
        /// <param name="overwrite">既存のタイルを再ダウンロードするか</param>
        /// <returns>成功した場合true</returns>
        /// <remarks>
        /// GSIタイル情報の物理ダウンロードを行う
        /// projectPathでフォルダチェック、作成
        /// 同じファイルが存在すれば、ユーザーに確認する
        /// http://maps.gsi.go.jp/development/siyou.html　にしたがってファイルをダウンロードする
        /// 座標系はEPSG:3785　　Web Mercator projection
        /// ダウンロードできた数(files_downloaded)と総数(all_num)を比較して警告を出す。
        /// </remarks>
        public bool downloadTiles(string projectPath, double north, double east, double south, double west, ConfirmDialogue caller, Boolean overwrite= true)
        {
             // Stays false until the download loop completes. Either catch block sets it false
             // again, and every early exit returns false directly.
             bool result = false;

            // プロジェクトフォルダが存在するか。
            if (!Directory.Exists(projectPath))
            {        
                // Nothing is created or logged when the project folder is missing. The run log is
                // opened inside this folder, so it cannot be written before this check passes.
                System.Windows.Forms.MessageBox.Show("指定したプロジェクトフォルダが存在しません。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // プロジェクトフォルダの直下に作業用フォルダ＝temp　があるか
            if (!Directory.Exists(projectPath + @"\temp"))
            {
                // The existence check after CreateDirectory turns a creation that left no folder
                // into the error dialog below. An exception thrown by CreateDirectory is not
                // caught at this point and leaves the method.
                Directory.CreateDirectory(projectPath + @"\temp");
                if (!Directory.Exists(projectPath + @"\temp"))
                {
                    System.Windows.Forms.MessageBox.Show("作業フォルダが作成できません。", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // tempフォルダの直下に、指定タイルのIDのフォルダがあるか。
            if (!Directory.Exists(projectPath + @"\temp\" + id))
            {
                // Per-set folder temp\{id}. The zoom, column, geotiffWork, geotiffs and geotiff1
                // folders are all created inside it later.
                Directory.CreateDirectory(projectPath + @"\temp\" + id);
                if (!Directory.Exists(projectPath + @"\temp\" + id))
                {
                    System.Windows.Forms.MessageBox.Show("作業フォルダが作成できません。", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // gdal関係のファイルがあるか
            if (!File.Exists(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\OSGeo4W.bat"))
            {
                // Only the presence of OSGeo4W.bat beside the executable is checked here. The GDAL
                // shells later run the batch path taken from caller.form1.CFG.OSGEO4W_BAT_PATH.
                System.Windows.Forms.MessageBox.Show("GDAL関係のファイルがありません。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Every derived name (the log, the output tif and the shapefile) uses this value
            // without its extension, so all of them follow id.
            string logfilename = id;
            // 出力tifの存在チェック

            if (File.Exists(projectPath + @"\GSIData\" + Path.GetFileNameWithoutExtension(logfilename) + @".tif"))
            {
                // Answering No keeps the existing GeoTIFF and ends the method before any log is
                // opened. Answering Yes deletes both the output and the whole temp\{id} tree, so
                // cached tiles from earlier runs are fetched again. VECTOR sets never produce this
                // tif; their existing shapefiles are checked later instead.
                if (System.Windows.Forms.MessageBox.Show("既に " + TileTile.TrimEnd() + " のデータが存在します。削除して再ダウンロードしますか？", "警告",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
                try
                {
                    if(File.Exists(projectPath + @"\GSIData\" + Path.GetFileNameWithoutExtension(logfilename) + @".tif"))
                    {
                        File.Delete(projectPath + @"\GSIData\" + Path.GetFileNameWithoutExtension(logfilename) + @".tif");
                    }
                    if(Directory.Exists(projectPath + @"\temp\" + Path.GetFileNameWithoutExtension(logfilename)))
                    {
                        Directory.Delete(projectPath + @"\temp\" + Path.GetFileNameWithoutExtension(logfilename), true);
                    }
                
                }
                catch(Exception e)
                {
                    // Any exception from either delete ends here. The tif may already be deleted
                    // while temp\{id} still remains.
                    System.Windows.Forms.MessageBox.Show("既存データが削除できませんでした", "エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // ログファイル起動
            string logfilepath = projectPath + @"\" + Path.GetFileNameWithoutExtension(logfilename) + ".log";
            // Opened in append mode, so successive runs for the same id accumulate in one {id}.log
            // in the project folder. Every return from here on closes both this writer and gdalsw.
            StreamWriter sw = new StreamWriter(logfilepath, true, System.Text.Encoding.GetEncoding("shift_jis"));
            sw.WriteLine("Project= " + projectPath);
            sw.WriteLine("FileName=" + logfilename);
            sw.WriteLine("TargetTile = " + this.TileTile);
            sw.WriteLine("TargetURL = " + this.URI);
            sw.WriteLine("north, east, south, west = " + north.ToString() + ", " + east.ToString() + ", " + south.ToString() + ", " + west.ToString());
            sw.WriteLine("overWrite=" + ((overwrite) ? "true" : "false"));

            // gdalログファイルの格納先は作業用フォルダ内
            string gdallogfilepath = projectPath + @"\temp\" + Path.GetFileNameWithoutExtension(logfilename) + "_gdal.log";
            // The standard output of every GDAL shell is appended here, one block per process. The
            // file sits directly in temp, not in temp\{id}, so the cleanup of temp\{id} leaves it
            // in place.
            StreamWriter gdalsw = new StreamWriter(gdallogfilepath, true, System.Text.Encoding.GetEncoding("shift_jis"));

            // マージ時に使う縦横のタイル数
            int mergedColumns = 1;
            int mergedRows = 1;
            // all_num is the expected tile count and the divisor of every progress value.
            // files_downloaded counts only tiles fetched or reused, never blank placeholders.
            long all_num = 0;
            long files_downloaded = 0;


            // Every tile path in column-major order (x outer, y inner), whether fetched, reused or
            // a placeholder. The conversion stages read only this list, not the folders.
            List<string> tileFiles = new List<string>();
            try
            {
                string tileFolder = projectPath + @"\temp\" + this.id;
                string z = DefaultZoomLevel.ToString();
                if (!Directory.Exists(tileFolder + "\\" + z))
                {
                    Directory.CreateDirectory(tileFolder + "\\" + z);
                }
                // Counts every tile attempted, successful or not, for the progress bar and the
                // status text.
                long progress = 0;

                // 主となるズームレベル
                double zoomlevel = DefaultZoomLevel;

                // 主となるズームレベルのタイル一式を取る
                int west_lot = (int)Math.Floor((west / 180.0 + 1.0) * Math.Pow(2.0, zoomlevel) / 2.0);
                // Longitude to tile column: the world is 2^zoom columns wide, starting at -180°.
                // At zoom 10, east = 135 gives (135/180 + 1) × 1024 / 2 = 1.75 × 512 = 896.
                int east_lot = (int)Math.Floor((east / 180.0 + 1.0) * Math.Pow(2.0, zoomlevel) / 2.0);
                // Latitude to tile row on Web Mercator, counted from the top. At zoom 10, north =
                // 0 gives tan(45°) = 1 and log 1 = 0, so the row is π × 1024 / (2π) = 512. Rows
                // grow southward, so north_lot is the smaller number and the y loop runs from
                // north_lot up to south_lot.
                int north_lot = (int)Math.Floor( (-Math.Log( Math.Tan((45+north/2.0) * Math.PI / 180.0)) + Math.PI) * Math.Pow(2.0, zoomlevel) / (2*Math.PI));
                int south_lot = (int)Math.Floor(( -Math.Log(Math.Tan((45 + south / 2.0) * Math.PI / 180.0)) + Math.PI)* Math.Pow(2.0, zoomlevel) / (2 * Math.PI));
                // Example: columns 896 to 898 and rows 510 to 511 give mergedColumns 3, mergedRows
                // 2 and all_num 3 × 2 = 6.
                mergedColumns = Math.Abs(east_lot - west_lot) + 1;
                mergedRows = Math.Abs(north_lot- south_lot) + 1;
                // Unlike the merge counts, all_num uses no absolute value. A box whose east is
                // less than its west, or whose south lies north of its north, leaves a loop range
                // empty. Nothing is then downloaded, and the zero-download exit below is taken.
                all_num = (east_lot - west_lot + 1) * (south_lot - north_lot + 1);

                // プログレスバーを0表示
                caller.progressBar1.Value = 0;
                caller.progressBar1.Visible = true;
                caller.label_status.Text = "ダウンロードしています (0/"+all_num.ToString()+")";
                // DoEvents processes pending window messages. That repaints the dialog and lets
                // caller.abort change while this loop keeps the thread busy.
                System.Windows.Forms.Application.DoEvents();

                for (int x = west_lot; x <= east_lot; x++)
                {
                    string xstr = x.ToString();
                    // Sets the process-wide protocol choice for later HTTPS requests to TLS 1.0,
                    // 1.1 and 1.2. It is assigned again for every column.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // A new WebClient is created for each column and disposed after that column's
                    // rows, or on abort.
                    System.Net.WebClient wc = new System.Net.WebClient();                     
                    // One folder per column, named by the x number, holds that column's rows as
                    // {y}.ext.
                    if (!Directory.Exists(tileFolder + "\\" + z + "\\" + xstr))
                    {
                        Directory.CreateDirectory(tileFolder + "\\" + z + "\\" + xstr);
                    }

                    // Rows from north to south inside the current column; each iteration handles
                    // exactly one tile.
                    for (int y = north_lot; y <= south_lot; y++)
                    {
                        // //cyberjapandata.gsi.go.jp/xyz/std/{z}/{x}/{y}.png
                        // {z} 利用するズームレベル
                        // {x} 利用するXタイル番号
                        // {y} 利用するYタイル番号

                        // URIのプレースホルダを実際の値に書き換える
                        string tileUrl = URI.Replace("{Z}", "{z}").Replace("{X}", "{x}").Replace("{Y}", "{y}")
                            .Replace("{z}",DefaultZoomLevel.ToString()).Replace("{x}",x.ToString()).Replace("{y}",y.ToString());
                        // Upper-case placeholders are first lowered so that one set of
                        // replacements covers both forms. A template ending in /{z}/{x}/{y}.png
                        // gives /10/896/512.png and the extension .png. The saved file keeps that
                        // extension, which the IMAGE conversion checks.
                        string extension = tileUrl.Substring(tileUrl.LastIndexOf("."));

                        // The later stages depend on this layout, ...\{z}\{x}\{y}.ext: they
                        // recover z, x and y from the last three path segments.
                        string filename = tileFolder + "\\" + z + "\\" + xstr + "\\" + y.ToString() + extension;
                        if (File.Exists(filename))
                        {
                            // An existing tile is re-fetched only when overwrite is true.
                            // Otherwise the cached tile is counted and converted as it is.
                            if (overwrite)
                            {
                                try
                                {
                                    // DownloadFile writes straight over the cached file. The tile
                                    // is counted only when the call returns without throwing.
                                    wc.DownloadFile(tileUrl, filename);
                                    tileFiles.Add(filename);
                                    files_downloaded++;
                                }
                                catch (Exception ex)
                                {
                                    // 配信していないタイルはDL不可。ただしその様なタイルでもgdal_retileコマンドを恙なく処理するため代用する意味で、
                                    // 無地のタイルイメージを作る。
                                    if (this.Kind == GSI_TILE_TYPE.IMAGE)
                                    {
                                        // The blank placeholder is added to tileFiles but
                                        // not to files_downloaded. It is converted like a real
                                        // tile but does not count toward the completeness check.
                                        System.IO.File.Copy(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\emptytile.png", filename);
                                    }
                                    else if (this.Kind == GSI_TILE_TYPE.DEM)
                                    {
                                        // The DEM blank is a text file copied under the tile's own
                                        // name and extension, so the DEM conversion reads it like
                                        // a real tile.
                                        System.IO.File.Copy(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\emptydem.txt", filename);
                                    }
                                    
                                    tileFiles.Add(filename);
                                }
                            }
                            else
                            {
                                // A cached tile is reused without any network access and counts as
                                // downloaded.
                                tileFiles.Add(filename);
                                files_downloaded++;
                            }
                        }
                        else
                        {

                            try
                            {
                                // A tile not yet on disk is fetched into its final path; on
                                // success it is both listed and counted.
                                wc.DownloadFile(tileUrl, filename);
                                tileFiles.Add(filename);
                                files_downloaded++;
                            }
                            catch (Exception ex)
                            {
                                // 配信していないタイルはDL不可。ただしその様なタイルでもgdal_retileコマンドを恙なく処理するため代用する意味で、
                                // 無地のタイルイメージを作る。
                                if (this.Kind == GSI_TILE_TYPE.IMAGE)
                                {
                                    System.IO.File.Copy(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\emptytile.png", filename);
                                }
                                else if (this.Kind == GSI_TILE_TYPE.DEM)
                                {
                                    System.IO.File.Copy(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\emptydem.txt", filename);
                                }

                                // The path is listed for every kind. VECTOR gets no blank copy, so
                                // its path may have no file, and the vector stage skips such paths
                                // through its File.Exists check.
                                tileFiles.Add(filename);
                            }
                           }

                        // Example: with all_num 6 and progress 3 the bar shows 3 × 50 / 6 = 25.
                        // The multiplication happens in long arithmetic before the division, so
                        // the value is not truncated to zero early.
                        progress++;
                        caller.progressBar1.Value = (int)(progress * 50 / all_num);
                        System.Windows.Forms.Application.DoEvents();

                        caller.label_status.Text = "ダウンロードしています (" + progress.ToString() + "/"+ all_num.ToString()+")";
                        System.Windows.Forms.Application.DoEvents();

                        // 中止が指示された場合
                        if (caller.abort)
                        {
                            // The check comes right after DoEvents, so no further tile is
                            // requested once abort is set. Files already fetched stay in temp,
                            // where a later run with overwrite false can reuse them.
                            sw.WriteLine("結果＝オペレーションにより中止");
                            sw.Close();
                            gdalsw.Close();
                            // Disposed here because this return skips the per-column Dispose
                            // below.
                            wc.Dispose();
                            return false;
                        }
                    }
                    wc.Dispose();

                    // 中止が指示された場合
                    if (caller.abort)
                    {
                        System.Windows.Forms.MessageBox.Show("ダウンロード中にエラーが発生しました。", "エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sw.WriteLine("結果＝オペレーションにより中止");
                        sw.Close();
                        gdalsw.Close();
                        return false;
                    }

                }

                // Reached only when every column has finished. An exception from outside the
                // per-tile catch, including a failing placeholder copy, goes to the catch below
                // instead.
                result = true;
            }
            catch (Exception e)
            {
                // Any unexpected error during the download ends the run with both writers closed
                // and nothing converted.
                System.Windows.Forms.MessageBox.Show("ダウンロード中にエラーが発生しました。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                sw.WriteLine("結果＝エラーにより中止");
                sw.Close();
                gdalsw.Close();
                result = false;
                return result;
            }

            // ダウンロードしたファイルが一つもなかった場合は抜ける。
            if (files_downloaded == 0)
            {
                // Zero means that no tile was fetched or reused. A run made only of blank
                // placeholders ends here instead of converting them.
                System.Windows.Forms.MessageBox.Show("データがダウンロードできませんでした。" + Environment.NewLine+@"（提供範囲外の可能性もあります）", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                sw.WriteLine("結果＝ダウンロード対象無しにより中止");
                sw.Close();
                gdalsw.Close();
                return false;
            }else if(files_downloaded< all_num)
            {
                // A partial download only warns. The missing IMAGE and DEM cells are covered by
                // placeholders, and the conversion goes on.
                System.Windows.Forms.MessageBox.Show("一部または全部ののデータがダウンロードできません。" + Environment.NewLine+
                "（提供範囲外の可能性もあります）", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                sw.WriteLine("警告＝一部のデータが欠損");
            }
            // ここまできたら、国土地理院のデータをダウンロード出来たという前提で変換に移る

            // 画像作成用タイルのサイズ
            int tile_h = 256;
            // Defaults for the merge size. The IMAGE conversion replaces them with each tile's
            // actual size, and the DEM conversion sets 256.
            int tile_w = 256;

            try
            {
                // Three stages: geotiffWork holds the intermediate TIFF, TFW and GRD files,
                // geotiffs holds the converted GeoTIFFs (and merged.gpkg for vector sets), and
                // geotiff1 receives the merged raster.
                string geotifWorkFolder = projectPath + @"\temp\" + id + "\\geotiffWork";
                string geotifFolder = projectPath + @"\temp\" + id + "\\geotiffs";
                string geotifMergedFolder = projectPath + @"\temp\" + id + "\\geotiff1";
                if (!Directory.Exists(geotifWorkFolder))
                {
                    Directory.CreateDirectory(geotifWorkFolder);
                }
                if (!Directory.Exists(geotifFolder))
                {
                    Directory.CreateDirectory(geotifFolder);
                }
                else
                {
                    // 前回のマージ結果を削除する
                    try
                    {
                        // A GeoPackage left over from an earlier run would receive the new
                        // features as well, because the vector stage appends with -update -append.
                        // A failed delete is ignored.
                        if (File.Exists(geotifFolder + @"\merged.gpkg"))
                        {
                            File.Delete(geotifFolder + @"\merged.gpkg");
                        }
                    }catch(Exception e) { }
                }
                if (!Directory.Exists(geotifMergedFolder))
                {
                    Directory.CreateDirectory(geotifMergedFolder);
                }


                switch (this.Kind)
                {
                    case GSI_TILE_TYPE.IMAGE:
                    case GSI_TILE_TYPE.DEM:

                        ProjectionUtil projection = new ProjectionUtil(256);

                        int im_w = 0;
                        int im_h = 0;
                        // Every expected GeoTIFF path is collected here, and the list becomes
                        // gdal_retile2's input.
                        List<string> convertedTifs = new List<string>();

                        // GSIから獲得したタイル群に対し、座標を割り振る作業
                        int i2 = 0;
                        // Processes tiles in download order. A GDAL failure on any single tile
                        // stops the whole run.
                        foreach (string gf in tileFiles)
                        {
                            if(this.Kind==GSI_TILE_TYPE.IMAGE) // PNG
                            {
                                // A placeholder copied from emptytile.png loads like any
                                // downloaded tile.
                                Image im = Image.FromFile(gf);

                                im_w = im.Width;
                                im_h = im.Height;
                                // Each tile sets tile_w and tile_h, so the merge size follows the
                                // last tile converted.
                                tile_w = im.Width;
                                tile_h = im.Height;

                                // ファイル名からタイルの名前を割り出す。
                                string[] tilenames = gf.Split('\\');
                                // A path with fewer than four segments cannot hold z\x\y. It is
                                // skipped and not counted in the conversion progress.
                                if (tilenames.Length < 4)
                                {
                                    continue;
                                }
                                // The tile path ends in z\x\y.ext, so segment Length-3 is the zoom
                                // folder, Length-2 the column folder and the file name the row.
                                int tile_z = int.Parse(tilenames[tilenames.Length - 3]);
                                int tile_x = int.Parse(tilenames[tilenames.Length - 2]);
                                string[] tilename = tilenames[tilenames.Length - 1].Split('.');
                                int tile_y = int.Parse(tilename[0]);

                                // タイルの範囲を求める
                                double b_west, b_east, b_north, b_south;
                                // The out arguments come back in the order west, south, east,
                                // north, and all of them are used below for the georeference.
                                projection.TileBounds(tile_x, tile_y, tile_z, out b_west, out b_south, out b_east, out b_north);

                                // Example: id std, x 896 and y 512 give std_896_512. This name
                                // ties together the work TIFF, its world file and the output
                                // GeoTIFF.
                                string layerName = id+"_" + tile_x.ToString() + "_" + tile_y.ToString();


                                // ここからgdal_translate用のファイルを作る

                                // 画像作成用のビットマップ。
                                if (Path.GetExtension(gf).ToLower() == ".png")
                                {
                                    // PNG tiles are redrawn onto a 24-bit RGB bitmap before saving
                                    // as TIFF, so any alpha channel or palette is flattened into
                                    // plain RGB. Other formats are saved as TIFF directly.
                                    Bitmap newim = new Bitmap(im.Width, im.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                                    Graphics g = Graphics.FromImage(newim);
                                    g.DrawImage(im, 0, 0);
                                    newim.Save(geotifWorkFolder + "\\" + layerName + @".tif", System.Drawing.Imaging.ImageFormat.Tiff);
                                    g.Dispose();
                                    newim.Dispose();
                                }

                                else
                                {
                                    im.Save(geotifWorkFolder + "\\" + layerName + @".tif", System.Drawing.Imaging.ImageFormat.Tiff);
                                }

                                im.Dispose();

                                // 座標定義ファイルを作る
                                StreamWriter tfw = new StreamWriter(geotifWorkFolder + "\\" + layerName + @".tfw", false, System.Text.Encoding.GetEncoding("shift_jis"));
                                // The world file sits beside the TIFF with the same base name,
                                // which is how GDAL finds its georeference. The first value is the
                                // pixel width: bounds 2000 units wide over 256 pixels give 7.8125.
                                tfw.WriteLine(((b_east - b_west) / im_w).ToString());
                                // The two zeros are the rotation terms. The next value is the
                                // negative pixel height, because image rows run downward. The last
                                // two values place the upper-left corner.
                                tfw.WriteLine("0");
                                tfw.WriteLine("0");
                                tfw.WriteLine((-1.0 * (b_north - b_south) / im_h).ToString());
                                tfw.WriteLine(b_west.ToString());
                                tfw.WriteLine((-1.0 * b_south).ToString());
                                tfw.Close();

                                // gdal_translateでGeoTIFFに変換する
                                Process proc = new System.Diagnostics.Process();
                                proc.StartInfo.UseShellExecute = false;
                                proc.StartInfo.RedirectStandardInput = true;
                                proc.StartInfo.RedirectStandardOutput = true;
                                // Each conversion starts its own cmd.exe and types commands into
                                // its standard input: the OSGeo4W batch first, so the GDAL tools
                                // and their environment are set up, then the tool, then exit.
                                proc.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                                proc.StartInfo.CreateNoWindow = true;
                                proc.Start();
                                StreamWriter sr = proc.StandardInput;
                                if (sr.BaseStream.CanWrite)
                                {
                                    sr.WriteLine(caller.form1.CFG.OSGEO4W_BAT_PATH);

                                    System.Threading.Thread.Sleep(50);
                                    // -a_srs only labels the output as EPSG:3785 and does not
                                    // reproject. The pixel grid and coordinates come from the
                                    // world file.
                                    sr.WriteLine(@"gdal_translate  -a_srs EPSG:3785 " + QuotePath(geotifWorkFolder + "\\" + layerName + @".tif") + " " + QuotePath(geotifFolder + "\\" + layerName + @".tif"));

                                    System.Threading.Thread.Sleep(50);
                                    sr.WriteLine("exit");
                                }
                                // Closing standard input after exit ends the command stream for
                                // this shell.
                                sr.Close();
                                convertedTifs.Add(geotifFolder + "\\" + layerName + @".tif");

                                // Standard output is read to the end before WaitForExit, so a full
                                // output pipe cannot block the child while this thread waits for
                                // it.
                                gdalsw.WriteLine(proc.StandardOutput.ReadToEnd());
                                proc.WaitForExit();
                                proc.Close();
                                proc.Dispose();

                                // The only success test is whether the output GeoTIFF exists;
                                // GDAL's own messages go only to the gdal log.
                                if (!File.Exists(geotifFolder + "\\" + layerName + @".tif"))
                                {
                                    System.Windows.Forms.MessageBox.Show("gdal_translateでエラーが発生しました。", "エラー",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    sw.WriteLine("結果＝gdal_translateエラーにより中止");
                                    sw.Close();
                                    gdalsw.Close();
                                    result = false;
                                    return result;
                                }

                            }else if (this.Kind == GSI_TILE_TYPE.DEM) // TXT
                            {
           
                                // DEMは256×256のテキストなので縦横を直接設定する。

                                im_w = 256;
                                // The chained assignment also sets tile_w to 256.
                                im_h = tile_w = 256;
                                tile_h = 256;

                                string[] tilenames = gf.Split('\\');
                                if (tilenames.Length < 4)
                                {
                                    continue;
                                }
                                int tile_z = int.Parse(tilenames[tilenames.Length - 3]);
                                int tile_x = int.Parse(tilenames[tilenames.Length - 2]);
                                string[] tilename = tilenames[tilenames.Length - 1].Split('.');
                                int tile_y = int.Parse(tilename[0]);

                                // タイルの範囲を求める
                                double b_west, b_east, b_north, b_south;
                                projection.TileBounds(tile_x, tile_y, tile_z, out b_west, out b_south, out b_east, out b_north);

                                string layerName = id + "_" + tile_x.ToString() + "_" + tile_y.ToString();

                                // Each DEM tile is a comma-separated text grid. It is rewritten as
                                // an ESRI ASCII grid (.grd) with a six-line header, which
                                // gdal_translate can read.
                                StreamReader txt=new StreamReader(gf, System.Text.Encoding.GetEncoding("shift_jis"));
                                StreamWriter grd = new StreamWriter(geotifWorkFolder + "\\" + layerName + @".grd", false, System.Text.Encoding.GetEncoding("shift_jis"));
                                grd.WriteLine("ncols 256");
                                grd.WriteLine("nrows 256");
                                grd.WriteLine("xllcorner " + b_west.ToString());
                                grd.WriteLine("yllcorner " + (-1d*b_north).ToString());
                                // The cell size is the tile width divided by 256 columns, and the
                                // same value serves for rows. Bounds 2000 units wide give 7.8125.
                                grd.WriteLine("cellsize "+((b_east-b_west)/im_w).ToString());
                                grd.WriteLine("NODATA_value -9999");

                                while(txt.Peek() > -1)
                                {
                                    string line = txt.ReadLine();
                                    // Each letter e becomes 0 and each comma a space, so
                                    // 12.3,e,14.1 is written as 12.3 0 14.1, the space-separated
                                    // form that the grid header expects.
                                    line = line.Replace("e", "0");
                                    line = line.Replace(",", " ");
                                    grd.WriteLine(line);
                                }
                                txt.Close();
                                grd.Close();

                                // gdal_translateでGeoTIFFに変換する
                                Process proc = new System.Diagnostics.Process();
                                proc.StartInfo.UseShellExecute = false;
                                proc.StartInfo.RedirectStandardInput = true;
                                proc.StartInfo.RedirectStandardOutput = true;
                                proc.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                                proc.StartInfo.CreateNoWindow = true;
                                proc.Start();
                                StreamWriter sr = proc.StandardInput;
                                if (sr.BaseStream.CanWrite)
                                {
                                    sr.WriteLine(caller.form1.CFG.OSGEO4W_BAT_PATH);
                                    System.Threading.Thread.Sleep(50);
                                    // The .grd header supplies the georeference, so no world file
                                    // is needed for DEM tiles.
                                    sr.WriteLine(@"gdal_translate -a_srs EPSG:3785 " + QuotePath(geotifWorkFolder + "\\" + layerName + @".grd") + " " + QuotePath(geotifFolder + "\\" + layerName + @".tif"));

                                    System.Threading.Thread.Sleep(50);
                                    sr.WriteLine("exit");
                                }
                                sr.Close();

                                convertedTifs.Add(geotifFolder + "\\" + layerName + @".tif");
                                gdalsw.WriteLine(proc.StandardOutput.ReadToEnd());
                                proc.WaitForExit();
                                proc.Close();
                                proc.Dispose();
                                if (!File.Exists(geotifFolder + "\\" + layerName + @".tif"))
                                {
                                    System.Windows.Forms.MessageBox.Show("gdal_translateでエラーが発生しました。", "エラー",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    sw.WriteLine("結果＝gdal_translateエラーにより中止");
                                    sw.Close();
                                    gdalsw.Close();
                                    result = false;
                                    return result;
                                }
                            }
                                i2++;
                                // Progress is divided by all_num, but this loop counts only the
                                // entries in tileFiles, so the bar can stop below 90 before
                                // it jumps to 100.
                                caller.progressBar1.Value = (int)(50 + i2 * 40 / all_num);
                                System.Windows.Forms.Application.DoEvents();
                                caller.label_status.Text = "形式を変換しています (" + i2.ToString() + "/" + all_num.ToString() + ")";
                                System.Windows.Forms.Application.DoEvents();
                        }// foreach
                        
                        System.Threading.Thread.Sleep(1000);

                        // 変換したタイルを一つのファイルに統合する
                        if (!caller.form1.CFG.NO_MERGE_INTO_ONE_RESULT)
                        {
                            // The merge runs only when the configuration allows it. Otherwise the
                            // per-tile GeoTIFFs are copied out one by one.
                            System.Diagnostics.Process proc = new System.Diagnostics.Process();
                            proc.StartInfo.UseShellExecute = false;
                            proc.StartInfo.RedirectStandardInput = true;
                            proc.StartInfo.RedirectStandardOutput = true;
                            proc.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                            proc.StartInfo.CreateNoWindow = true;
                            proc.Start();
                            StreamWriter sr2 = proc.StandardInput;
                            if (sr2.BaseStream.CanWrite)
                            {
                                // gdalバッチファイルの起動を試みる

                                sr2.WriteLine(caller.form1.CFG.OSGEO4W_BAT_PATH);

                                // 移動→処理の２命令が必要。
                                string driveChange = Path.GetPathRoot(geotifFolder).TrimEnd('\\');
                                // cd in cmd does not change drives, so the drive is switched
                                // first. For D:\proj\temp\std\geotiffs, GetPathRoot gives D:\,
                                // which is trimmed to D:.
                                sr2.WriteLine(driveChange);
                                System.Threading.Thread.Sleep(50);
                                sr2.WriteLine(@"cd " + QuotePath(geotifFolder));

                                // マージ元ファイルの一覧
                                System.Threading.Thread.Sleep(50);
                                // The list file sits inside geotiffs and names one converted
                                // GeoTIFF per line, in tile order.
                                string listFile = geotifFolder + "\\geotiflist";
                                // The list is written after the shell has started but before the
                                // retile command is sent, so it is complete when gdal_retile2
                                // reads it.
                                StreamWriter listWriter = new StreamWriter(listFile, false, System.Text.Encoding.GetEncoding("shift_jis"));
                                foreach (string file in convertedTifs)
                                {
                                    listWriter.WriteLine(file);
                                }
                                listWriter.Close();

                                caller.label_status.Text = "統合しています";
                                System.Windows.Forms.Application.DoEvents();
                                // -ps is sized to the whole area: 3 columns and 2 rows of
                                // 256-pixel tiles give 768 512. -optfile passes the list of
                                // inputs.
                                string retileCommand = @"gdal_retile2 -targetDir " + QuotePath(geotifMergedFolder) + @" -ps  " + (tile_w * mergedColumns).ToString() + @" " + (tile_h * mergedRows).ToString()  + @" -optfile " + QuotePath(listFile);
                                System.Threading.Thread.Sleep(50);
                                sr2.WriteLine(retileCommand);

                                System.Threading.Thread.Sleep(50);
                                sr2.WriteLine("exit");
                            }
                            sr2.Close();

                            // The merge output is appended to the gdal log. Reading to the end
                            // also holds this thread until the shell closes its output.
                            gdalsw.WriteLine(proc.StandardOutput.ReadToEnd());

                            proc.Close();
                            proc.Dispose();

                            // 統合結果の最初のファイルを出力フォルダにコピーする
                            if (!Directory.Exists(projectPath + @"\GSIData"))
                            {
                                Directory.CreateDirectory(projectPath + @"\GSIData");
                            }
                            // Only the first file listed in geotiff1 is copied, and it is renamed
                            // {id}.tif. This File.Copy does not overwrite; the earlier prompt has
                            // already removed any old GSIData\{id}.tif.
                            string[] files = Directory.GetFiles(geotifMergedFolder);
                            for (int i = 0; i < files.Length; i++)
                            {
                                string file = files[i];
                                System.IO.File.Copy(file, projectPath + @"\GSIData\" + Path.GetFileNameWithoutExtension(logfilename) + ".tif");
                                break;
                            }

                            // The copied result's existence is the merge's only success test.
                            if (!File.Exists(projectPath + @"\GSIData\" + Path.GetFileNameWithoutExtension(logfilename) + ".tif"))
                            {
                                System.Windows.Forms.MessageBox.Show("gdal_retile2でエラーが発生しました。", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sw.WriteLine("結果＝gdal_retile2エラーにより中止");
                                sw.Close();
                                gdalsw.Close();
                                result = false;
                                return result;
                            }
                        }
                        else
                        {
                            if (!Directory.Exists(projectPath + @"\GSIData"))
                            {
                                Directory.CreateDirectory(projectPath + @"\GSIData");
                            }
                            // Without merging, every file in geotiffs is copied under its own
                            // name, such as std_896_512.tif, instead of producing one {id}.tif.
                            string[] files = Directory.GetFiles(geotifFolder);
                            for (int i = 0; i < files.Length; i++)
                            {
                                string file = files[i];
                                // A same-named file already in GSIData, from an earlier run, is
                                // overwritten.
                                System.IO.File.Copy(file, projectPath + @"\GSIData\" + Path.GetFileName(file), true);
                            }

                        }
                        
                        
                        // The bar jumps to 100 here, whatever value the conversion loop reached.
                        caller.progressBar1.Value = 100;
                        System.Windows.Forms.Application.DoEvents();
                        caller.label_status.Text = "";
                        System.Windows.Forms.Application.DoEvents();

                        // 変換が終わったので、要らないファイルを削除
                        if (caller.form1.CFG.NO_DELETE_DOWNLOADED_TILES == false)
                        {
                            try
                            {
                                // Now points at temp\{id} itself, so this cleanup covers the tile
                                // folders as well as every geotiff stage.
                                geotifWorkFolder = projectPath + @"\temp\" + id;
                                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(geotifWorkFolder);
                                foreach (System.IO.FileInfo file in dir.GetFiles())
                                {
                                    file.Delete();
                                }
                                foreach (System.IO.DirectoryInfo subDir in dir.GetDirectories())
                                {
                                    subDir.Delete(true);
                                }

                                dir = new System.IO.DirectoryInfo(projectPath + @"\temp\");
                                System.IO.FileInfo[] tempFiles = dir.GetFiles();
                                if (tempFiles.Length == 0)
                                {
                                    Directory.Delete(projectPath + @"\temp\");
                                }
                            }
                            catch (Exception e)
                            {
                                // A failed cleanup only warns; the run still counts as successful.
                                System.Windows.Forms.MessageBox.Show("ワークファイルの削除に失敗しました", "警告",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        
                        break;

                    case GSI_TILE_TYPE.VECTOR: // pbf
                        // These defaults apply unless ITYPE is one of the two values checked
                        // below.
                        string shpSuffix = "_polylines";
                        string geometryType = "LINESTRING";
                        if (ITYPE== "Point")
                        {
                            shpSuffix = "_points";
                            geometryType = "POINT";
                        }
                        else if (ITYPE == "Polyline")
                        {
                            shpSuffix = "_polygons";
                            geometryType = "POLYGON";
                        }
                        // 出力ファイルの名前を決定する。
                        string userFileName = projectPath + @"\" + id  + shpSuffix + ".shp";

                        // 出力ファイルが存在しているか。
                        if (File.Exists(userFileName))
                        {
                            // Answering Yes removes every shapefile starting with {id}_ in the
                            // project folder, not only the one with this suffix.
                            if (System.Windows.Forms.MessageBox.Show("既に " + id +shpSuffix + ".shp のデータが存在します。削除しますか？", "警告",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                sw.Close();
                                gdalsw.Close();
                                return false;
                            }
                            try
                            {
                                // SHPFileDelete removes this id's .shp, .shx, .dbf, .cpg and .prj
                                // directly in the project folder, fqd_ class outputs included. It
                                // catches its own exceptions and signals failure only by returning
                                // false, which is turned into the exception caught below.
                                if (!SHPFileDelete(projectPath, id + "_*"))
                                {
                                    // The IOException sends a false return into the same dialog
                                    // and exit as a thrown exception.
                                    throw new IOException();
                                }
                            }
                            catch (Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show("既存データが削除できませんでした", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                sw.Close();
                                gdalsw.Close();
                                return false;
                            }
                        }

                        // Counts only tiles whose file exists, so missing tiles make the bar end
                        // below 100 before it is reset.
                        int i1 = 0;
                        // すべてのタイルに対して処理を行う。
                        foreach (string gf in tileFiles)
                        {
                            // Paths without a file, meaning failed vector downloads that got no
                            // placeholder, are skipped without starting a shell.
                            if (File.Exists(gf))
                            {
                                if (Kind == GSI_TILE_TYPE.VECTOR) // pbf
                                {
                                    // ファイル名からタイルの名前を割り出す。
                                    string[] tilenames = gf.Split('\\');
                                    if (tilenames.Length < 4)
                                    {
                                        continue;
                                    }
                                    int tile_z = int.Parse(tilenames[tilenames.Length - 3]);
                                    int tile_x = int.Parse(tilenames[tilenames.Length - 2]);
                                    string[] tilename = tilenames[tilenames.Length - 1].Split('.');
                                    int tile_y = int.Parse(tilename[0]);

                                    // Built the same way as in the raster branch, std_896_512 for
                                    // example.
                                    string layerName = id + "_" + tile_x.ToString() + "_" + tile_y.ToString() ;

                                    // ogr2ogrでGeoPackageに追記する
                                    Process proc = new System.Diagnostics.Process();
                                    proc.StartInfo.UseShellExecute = false;
                                    proc.StartInfo.RedirectStandardInput = true;
                                    proc.StartInfo.RedirectStandardOutput = true;
                                    proc.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                                    proc.StartInfo.CreateNoWindow = true;
                                    proc.Start();
                                    StreamWriter sr = proc.StandardInput;
                                    if (sr.BaseStream.CanWrite)
                                    {
                                        sr.WriteLine(caller.form1.CFG.OSGEO4W_BAT_PATH);
                                        sr.WriteLine("cd " + QuotePath(geotifWorkFolder));
                                        // -update -append adds each tile's features to a single
                                        // layer named OGRGeoJSON in merged.gpkg. -skipfailures
                                        // moves past features that fail. The FQD queries below
                                        // read that fixed layer name.
                                        string command = "ogr2ogr -f GPKG -update -append -skipfailures " + QuotePath(geotifFolder + @"\merged.gpkg") + " " + QuotePath(gf) +  " -nln OGRGeoJSON";
                                        sr.WriteLine(command);

                                        sr.WriteLine("exit");
                                    }
                                    sr.Close();

                                    gdalsw.WriteLine(proc.StandardOutput.ReadToEnd());

                                    proc.WaitForExit();
                                    proc.Close();
                                    proc.Dispose();
                                }

                                i1++;
                                // Example: all_num 6 and i1 3 give 50 + 3 × 50 / 6 = 75.
                                caller.progressBar1.Value = (int)(50 + i1 * 50 / all_num);
                                System.Windows.Forms.Application.DoEvents();
                                caller.label_status.Text = "形式を変換しています (" + i1.ToString() + "/" + all_num.ToString() + ")";
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                        
                        // シェープファイルに出力
                        string ogrCommand = "";
                        // One shell exports the whole GeoPackage to the final shapefile after all
                        // tiles have been appended.
                        Process proc1 = new System.Diagnostics.Process();
                        proc1.StartInfo.UseShellExecute = false;
                        proc1.StartInfo.RedirectStandardInput = true;
                        proc1.StartInfo.RedirectStandardOutput = true;
                        proc1.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                        proc1.StartInfo.CreateNoWindow = true;
                        proc1.Start();
                        StreamWriter sr1 = proc1.StandardInput;
                        if (sr1.BaseStream.CanWrite)
                        {
                            sr1.WriteLine(caller.form1.CFG.OSGEO4W_BAT_PATH);
                            sr1.WriteLine("cd " + QuotePath(geotifWorkFolder));
                            // The driver name contains a space, so it is quoted.
                            string quote = @"""";
                            // The driver name contains a space, so it is wrapped in double quotes
                            // to stay one argument in cmd.
                            string format = "-f " + quote + "ESRI Shapefile" + quote;

                            // Forces every geometry to geometryType, writes attributes as UTF-8
                            // and reprojects to EPSG:3857. The output path matches userFileName,
                            // which was checked above.
                            ogrCommand = "ogr2ogr " + format + " -nlt " + geometryType + " -skipfailures -lco " +
                                                      "ENCODING=UTF-8 -t_srs EPSG:3857 "
                                                      + QuotePath(projectPath + "\\" + Path.GetFileNameWithoutExtension(logfilename) + shpSuffix + ".shp") + " "
                                                    + QuotePath(geotifFolder + @"\merged.gpkg");
                            sr1.WriteLine(ogrCommand);
                            // Standard input is closed without an exit command, so the shell ends
                            // when its input runs out.
                            sr1.Close();
                            gdalsw.WriteLine(proc1.StandardOutput.ReadToEnd());

                            proc1.WaitForExit();
                            proc1.Close();
                            proc1.Dispose();
                        }

                        // fqdはクラスごとにも出力する
                        if (id == "fqd" && caller.form1.FQDset == 1)
                        {
                            // Six class slots, 0 to 5. Each slot flagged 1 in SubsetFQD gets its
                            // own shapefile, fqd_{class}.shp, holding only rows whose class
                            // attribute matches.
                            for (int i = 0; i <= 5; i++)
                            {
                                if (caller.form1.SubsetFQD[i] == 1)
                                {
                                    Process proc = new System.Diagnostics.Process();
                                    proc.StartInfo.UseShellExecute = false;
                                    proc.StartInfo.RedirectStandardInput = true;
                                    proc.StartInfo.RedirectStandardOutput = true;
                                    proc.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                                    proc.StartInfo.CreateNoWindow = true;
                                    proc.Start();
                                    StreamWriter sr2 = proc.StandardInput;
                                    if (sr2.BaseStream.CanWrite)
                                    {
                                        sr2.WriteLine(caller.form1.CFG.OSGEO4W_BAT_PATH);

                                        sr2.WriteLine("cd " + QuotePath(geotifWorkFolder));

                                        string quote = @"""";
                                        string format = "-f " + quote + "ESRI Shapefile" + quote;

                                        // Single quotes in the class name are doubled for the
                                        // SQLite string literal, so O'a becomes 'O''a', and a null
                                        // class becomes an empty string. The whole statement is
                                        // wrapped in double quotes so that cmd passes it as one
                                        // argument.
                                        string sql = quote + "SELECT * FROM OGRGeoJSON WHERE class='" + (caller.form1.FQDclass[i] ?? "").Replace("'", "''") + "'" + quote;

                                        ogrCommand = "ogr2ogr " + format + " -nlt " + geometryType + " -skipfailures -lco " +
                                                  "ENCODING=UTF-8 -t_srs EPSG:3857 -dialect SQLITE -sql " + sql + " " 
                                                  + QuotePath(projectPath + @"\fqd_" + caller.form1.FQDclass[i] + ".shp") + " "
                                                + QuotePath(geotifFolder + @"\merged.gpkg");
                                        // Each class gets its own shell and its own full pass over
                                        // merged.gpkg.
                                        sr2.WriteLine(ogrCommand);
                                        sr2.Close();
                                        gdalsw.WriteLine(proc.StandardOutput.ReadToEnd());

                                        proc.WaitForExit();
                                        proc.Close();
                                        proc.Dispose();
                                    }
                                }
                            }
                        }


                        // 変換が終わったので、要らないファイルを削除
                        if (caller.form1.CFG.NO_DELETE_DOWNLOADED_TILES == false)
                        {
                            // The same cleanup as for rasters, which also removes merged.gpkg with
                            // the rest of temp\{id}.
                            try
                            {
                                geotifWorkFolder = projectPath + @"\temp\" + id;
                                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(geotifWorkFolder);
                                foreach (System.IO.FileInfo file in dir.GetFiles())
                                {
                                    file.Delete();
                                }
                                foreach (System.IO.DirectoryInfo subDir in dir.GetDirectories())
                                {
                                    subDir.Delete(true);
                                }

                                dir = new System.IO.DirectoryInfo(projectPath + @"\temp\");
                                System.IO.FileInfo[] tempFiles = dir.GetFiles();
                                if (tempFiles.Length == 0)
                                {
                                    Directory.Delete(projectPath + @"\temp\");
                                }
                            }
                            catch (Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show("ワークファイルの削除に失敗しました", "警告",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        break;

                }

                //残りの処理を行い正常終了する。

                sw.WriteLine("結果＝正常終了");
                // Both writers are closed only on this success path; the failure paths above have
                // closed them before returning.
                sw.Close();
                gdalsw.Close();
                caller.label_status.Text = "";
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("ダウンロード中にエラーが発生しました。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                try
                {
                    // Logging has its own try, so an error while writing the log still lets the
                    // method return false.
                    sw.WriteLine("結果＝エラーにより中止");
                    sw.Close();
                    gdalsw.Close();
                }
                catch(Exception e2)
                {

                }

                result = false;
            }

            // True only when the download and the chosen conversion both finished without an error
            // return or exception.
            return result;
        }


        /// <summary>
        /// Deletes the shapefile component files named name (a pattern such as fqd_*) directly in
        /// SHPFolder, without subfolders. It returns false on the first exception, which can leave
        /// some extensions already deleted and others still present.
        /// </summary>
        public bool SHPFileDelete( string SHPFolder, string name)
        {
            try
            {
                // The pattern matches only the top folder; std_*.shp matches both std_points.shp
                // and std_polylines.shp. Each extension is searched and deleted in turn.
                foreach (var path in Directory.EnumerateFiles(SHPFolder, name + ".shp"))
                {
                    File.Delete(path);
                }

                foreach (var path in Directory.EnumerateFiles(SHPFolder, name + ".shx"))
                {
                    File.Delete(path);
                }
                foreach (var path in Directory.EnumerateFiles(SHPFolder, name + ".dbf"))
                {
                    File.Delete(path);
                }
                foreach (var path in Directory.EnumerateFiles(SHPFolder, name + ".cpg"))
                {
                    File.Delete(path);
                }
                foreach (var path in Directory.EnumerateFiles(SHPFolder, name + ".prj"))
                {
                    File.Delete(path);
                }
                // Also true when no file matched at all.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



    }
}
