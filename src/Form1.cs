/*
 * Main window of a map dataset downloader. An embedded browser shows a local CONTENT.HTML map
 * page; because the form is COM-visible and set as ObjectForScripting, the page's script can call
 * updateExtent with the visible bounds. Check boxes and picture boxes toggle dataset indices in
 * the shared sorted list selectedTileIndeies. Every toggle or extent change goes through
 * UpdateDownloadList, which lists each selected dataset with its tile count at that dataset's
 * default zoom, checks the visible area against CFG.limitAreaSQkm, and sets areaSizeLimitOver and
 * the download button state. The download click validates the output folder, clears earlier
 * outputs and opens ConfirmDialogue with this form, whose public fields hold the bounds, selection
 * and vector subset flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Net.NetworkInformation;

namespace GISdataDownloader
{
    /// <summary>
    /// 地理院タイル画像取得ツール(改)
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]  //必ずつけること
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts true, so a download click is refused (unless CFG.NO_AREA_LIMIT) until
        /// UpdateDownloadList has computed an area within the limit; it is also set by
        /// estimateTileNum.
        /// </summary>
        bool areaSizeLimitOver = true;

        /// <summary>
        /// Scratch tile-grid bounds at the last zoom computed; both estimateTileNum and each loop
        /// pass of UpdateDownloadList overwrite them, so they reflect only the most recent dataset.
        /// </summary>
        private int top, bottom, left, right;
        /// <summary>
        /// Tile count for the last computed dataset, kept as long because the product of column and
        /// row counts can exceed the int range at high zoom.
        /// </summary>
        private long estimatedNumberOftile;

        /// <summary>
        /// Visible map bounds in degrees, written only by updateExtent; all four stay 0 until the
        /// page script first reports an extent.
        /// </summary>
        public double north, east, south, west;

        string workFolder = "";


        //選択されたタイルタイプのインデックス番号
        public int selectedTileIndex = 0;
        /// <summary>
        /// Selected dataset indices into CFG.GSItiles, kept sorted and without duplicates because
        /// every writer toggles membership rather than appending blindly.
        /// </summary>
        public List<int> selectedTileIndeies = new List<int>();

        /// <summary>
        /// Assigned from the folder text box just before ConfirmDialogue is opened, after the
        /// folder has been validated or created.
        /// </summary>
        public string projectFolderPath = "";   //プロジェクト名に相当する文字列



        /// <summary>
        /// Set to 1 while checkBox9 (index 8) is checked and back to 0 when it is cleared.
        /// </summary>
        public int FQDset = 0;     //1であれば基盤地図情報詳細項目
        //サブセットフラグ…1に設定すると該当分をフィルタリングする
        /// <summary>
        /// サブセットフラグ…1であればそれを絞り込む
        /// index = 0: 建物
        /// index = 1: 海岸線
        /// index = 2: 水涯線(河川)
        /// index = 3: 河川構造物
        /// index = 4: 道路縁
        /// index = 5: 道路構造物
        /// </summary>
        public int[] SubsetFQD = new int[6];

        /// <summary>
        /// Six entries, matching the six SubsetFQD slots by position.
        /// </summary>
        public string[] FQDclass = { "BldL", "Cstline", "WL", "WStrL", "RdEdg", "RdCompt" };







        //アプリケーション設定ファイルに相当するもの
        public Config CFG;

        /// <summary>
        /// The order matters: browserInit touches webBrowser1, label_noconnection and
        /// button_GetDEM, which exist only after InitializeComponent.
        /// </summary>
        public Form1()
        {



            InitializeComponent();
            browserInit();

        }



        /// <summary>
        /// Runs after the constructor, so the browser may already be loading while CFG is created
        /// here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The assembly version is appended to the title designed in InitializeComponent, so
            // repeated loads would append it again.
            Assembly asm = Assembly.GetExecutingAssembly();
            AssemblyName name = asm.GetName();
            this.Text += " " + name.Version?.ToString() + " " + "©Kumo Mapworks";
            // CFG must be assigned before the three onTileSelectedCheckBox calls below, because
            // each call reaches UpdateDownloadList, which reads CFG.GSItiles.
            CFG = new Config(true);
            // Replaces the designer's tooltip with a new one registered in the same components
            // container, so the form's Dispose still releases it.
            toolTip1 = new ToolTip(components);
            // The three calls below only add their indices because the list starts empty; the
            // designer set those boxes' Checked before wiring CheckedChanged, so no event added
            // them already.
            selectedTileIndex = 0;

            //checkBox1に対応する「5mメッシュ標高」は規定で選択しておく
            onTileSelectedCheckBox(checkBox1, 0);
            //checkBox3に対応する「全国最新写真」も標準で選択しておく
            onTileSelectedCheckBox(checkBox3, 2);
            //checkBox6に対応する「道路中心線形」も規定で選択しておく
            onTileSelectedCheckBox(checkBox6, 5);

            //→写真データセット以下のチェックボックスの文字列にタイトルを挿入しておく
            checkBox1.Text = CFG.GSItiles[0].TileTile;
            // Text comes from CFG.GSItiles by position: checkBox n shows entry n-1, matching the
            // index each box's handler toggles.
            checkBox2.Text = CFG.GSItiles[1].TileTile;
            checkBox3.Text = CFG.GSItiles[2].TileTile;
            checkBox4.Text = CFG.GSItiles[3].TileTile;
            checkBox5.Text = CFG.GSItiles[4].TileTile;
            checkBox6.Text = CFG.GSItiles[5].TileTile;
            checkBox7.Text = CFG.GSItiles[6].TileTile;
            // checkBox8 shows entry 7 and its CheckedChanged is wired to checkBox7_CheckedChanged,
            // which toggles index 7, so its label and its selection agree.
            checkBox8.Text = CFG.GSItiles[7].TileTile;
            checkBox9.Text = CFG.GSItiles[8].TileTile;

            //「基盤地図情報詳細項目」が選択されるまでサブセットのチェックボックスは無効にしておく
            checkBox11.Enabled = false;
            checkBox12.Enabled = false;
            checkBox13.Enabled = false;
            checkBox14.Enabled = false;
            checkBox15.Enabled = false;
            checkBox16.Enabled = false;

            toolTip1.InitialDelay = 10;     //カーソル合わせてから説明表示までの時間
            toolTip1.ReshowDelay = 500;     //一度表示してアクティブじゃなくなったものが再表示される時間
            toolTip1.AutoPopDelay = 500;    //説明文が表示された状態から消えるまでの時間
            toolTip1.ShowAlways = true;     // ToolTip をコントロールがアクティブでなくても表示するかどうか


            // Tooltips use the same indices that the matching picture-box click handlers pass to
            // onTileSelected.
            toolTip1.SetToolTip(pictureBox_DEM, CFG.GSItiles[0].TileTile);
            toolTip1.SetToolTip(pictureBox_StdMap, CFG.GSItiles[1].TileTile);
            toolTip1.SetToolTip(pictureBox_OrthoImage, CFG.GSItiles[2].TileTile);
            toolTip1.SetToolTip(pictureBox_Past1, CFG.GSItiles[3].TileTile);
            toolTip1.SetToolTip(pictureBox_Past2, CFG.GSItiles[4].TileTile);
            toolTip1.SetToolTip(pictureBox_Past3, CFG.GSItiles[5].TileTile);
            toolTip1.SetToolTip(pictureBox_Past4, CFG.GSItiles[6].TileTile);
            toolTip1.SetToolTip(pictureBox_disasterPlan, CFG.GSItiles[7].TileTile);
            toolTip1.SetToolTip(pictureBox_disasterImage1, CFG.GSItiles[8].TileTile);


        }






        /// <summary>
        /// Exposing the form to page script only works because the class carries the ComVisible
        /// attribute.
        /// </summary>
        private void browserInit()
        {
            //地図データ記載部分
            webBrowser1.ObjectForScripting = this;
            // Without a network the map page is not loaded, so DocumentCompleted never fires and
            // the download button stays disabled.
            if (NetworkInterface.GetIsNetworkAvailable())
            {//ネットワークに接続している
                webBrowser1.Visible = true;
                label_noconnection.Visible = false;
                Cursor.Current = Cursors.WaitCursor;
                // The page is loaded from the executable's folder, not from the working directory.
                string navigateTo = Path.GetDirectoryName(Application.ExecutablePath) + "\\CONTENT.HTML";
                webBrowser1.Navigate(navigateTo);
            }
            else
            { //ネットワーク未接続
                webBrowser1.Visible = false;
                label_noconnection.Visible = true;
                button_GetDEM.Enabled = false;
            }
        }


        /// <summary>
        /// This is the only place the download button is enabled before any extent or selection
        /// update; UpdateDownloadList or estimateTileNum may disable it again later.
        /// </summary>
        private void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowser1.Visible = true;
            button_GetDEM.Enabled = true;
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// JavaScriptから叩く対象となっているメソッド
        /// 現在の描画範囲を通知するのに使う
        /// </summary>
        /// <param name="_north"></param>
        /// <param name="_east"></param>
        /// <param name="_south"></param>
        /// <param name="_west"></param>
        public void updateExtent(double _north, double _east, double _south, double _west)
        {
            //表示領域(検索領域)を記録する
            north = _north;
            // No ordering check is made; north is expected to be greater than south and east
            // greater than west.
            east = _east;
            south = _south;
            west = _west;

            // Recomputing here keeps the tile counts and area label in step with every pan or zoom
            // reported by the page.
            UpdateDownloadList();
        }


        /// <summary>
        /// 領域から入手するタイル面数を推定する
        /// ここで、緯度1°=60海里=約111.1km = 111194.926646m
        /// </summary>
        private void estimateTileNum()
        {
            // If GSItiles is null or selectedTileIndex is out of range, nothing is recalculated
            // and the button and label keep their previous state.
            if (CFG.GSItiles != null) {
                if (CFG.GSItiles.Count() > selectedTileIndex) {
                    // The x index is floor((lon/180 + 1) * 2^z / 2). For example, at z = 14 (2^14
                    // = 16384), west 139.0 gives floor(1.7722 * 8192) = 14518 and east 139.1 gives
                    // 14522, so there are 5 columns.
                    double deflv = CFG.GSItiles[selectedTileIndex].DefaultZoomLevel;

                    //↓Mashup.jsを参考に

                    left = (int)Math.Floor(((west / 180.0 + 1.0) * Math.Pow(2.0, deflv) / 2.0));
                    right = (int)Math.Floor(((east / 180.0 + 1.0) * Math.Pow(2.0, deflv) / 2.0));
                    // The y index uses the Web Mercator formula and grows southward, so top comes
                    // from north, bottom comes from south, and bottom is at least top when south
                    // is less than north.
                    top = (int)Math.Floor((-Math.Log(Math.Tan((45.0 + north / 2.0) * Math.PI / 180.0)) + (Math.PI)) * Math.Pow(2.0, deflv) / (2.0 * Math.PI));
                    bottom = (int)Math.Floor((-Math.Log(Math.Tan((45.0 + south / 2.0) * Math.PI / 180.0)) + (Math.PI)) * Math.Pow(2.0, deflv) / (2.0 * Math.PI));
                    estimatedNumberOftile = (long)(right - left + 1) * (long)(bottom - top + 1);
                    // The area is the north-south distance along the west meridian times the
                    // west-east distance along the south parallel, both in km; it is a rectangle
                    // approximation of the view.
                    double estarea_km = (calcDistHubeny(north, west, south, west) / 1000) * (calcDistHubeny(south, west, south, east) / 1000);
                    if (estarea_km > CFG.limitAreaSQkm)
                    {
                        areaSizeLimitOver = true;
                        label_limitover.Text = "制限オーバー(" + ((int)(Math.Ceiling(estarea_km))).ToString() + "平方km)";
                        if (!CFG.NO_AREA_LIMIT) {
                            button_GetDEM.Enabled = false;
                        }
                    }
                    else
                    {
                        label_limitover.Text = "(" + ((int)(Math.Ceiling(estarea_km))).ToString() + "平方km)";
                        areaSizeLimitOver = false;
                        // This path enables the button without checking whether any dataset is
                        // selected.
                        button_GetDEM.Enabled = true;
                    }
                }    
            }

            return;
        }

        double deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        /// <summary>
        /// ヒューベニの公式
        /// 疑似距離を計算
        /// </summary>
        /// <param name="lat1">緯度1</param>
        /// <param name="lng1">経度1</param>
        /// <param name="lat2">緯度2</param>
        /// <param name="lng2">経度2</param>
        /// <returns></returns>
        double calcDistHubeny(double lat1, double lng1, double lat2, double lng2)
        {//直接計測範囲(=表示範囲≠取得範囲)から概略算出する
            //ここではGRS80楕円体の定数を用いる
            double a = 6378137.000;              //赤道半径
            // c equals a * (1 - e2), the meridian radius of curvature at the equator: 6378137 *
            // 0.993306 ≈ 6335439.
            double e2 = 0.00669438002301188;     //離心率自乗
            double c = 6335439.32708317;         //赤道上の子午線曲率半径
            //緯度・経度をラジアンに変換
            double rad_lat1 = deg2rad(lat1);
            double rad_lng1 = deg2rad(lng1);
            double rad_lat2 = deg2rad(lat2);
            double rad_lng2 = deg2rad(lng2);
            //差異計算
            double latDifference = rad_lat1 - rad_lat2; //緯度差
            double lngDifference = rad_lng1 - rad_lng2; //経度差
            // Both radii are taken at the mean latitude, so the result is a local planar
            // approximation best suited to short distances.
            double latAverage = deg2rad((lat1 + lat2) / 2.0);
            double sinLat = Math.Sin(latAverage);
            // For example, at 35°: sin² ≈ 0.329 and W ≈ 0.99890, so the prime vertical radius is
            // about 6385174 m and the meridian radius is about 6356400 m.
            double w = Math.Sqrt(1.0 - e2 * sinLat * sinLat);
            double meridianRadius = c / (w * w * w);  //子午線方向の曲線半径
            double primeVerticalRadius = a / w;
            double meridianDistance = latDifference * meridianRadius;
            // Continuing the 35° example, 0.1° of longitude gives 0.0017453 * 6385174 * cos35° ≈
            // 9130 m, and 0.1° of latitude gives about 11090 m, which is about 101 square km for a
            // 0.1° cell.
            double parallelDistance = lngDifference * primeVerticalRadius * Math.Cos(latAverage);
            // The result is in metres and never negative, because both differences are squared.
            return Math.Sqrt(meridianDistance * meridianDistance + parallelDistance * parallelDistance);
        }


        private void button_GetDEM_Click(object sender, EventArgs e)
        {
            // The area check comes first, so nothing on disk is touched when the area is over the
            // limit.
            if (!CFG.NO_AREA_LIMIT && areaSizeLimitOver)
            {
                MessageBox.Show("取得可能範囲を超えています。表示領域を絞ってください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //プロジェクトフォルダが選択されていない(textBox_projectFolderが空文字の)時はスルー
            if (textBox_projectFolder.Text.Trim() == "")
            {
                MessageBox.Show("プロジェクト出力フォルダを選択してください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Program.isHankaku is applied to the whole path, and spaces are rejected separately.
            if(!Program.isHankaku(textBox_projectFolder.Text) || textBox_projectFolder.Text.IndexOf(" ") >= 0)
            {
                MessageBox.Show("フォルダ名に全角文字や半角スペースは含めないでください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //プロジェクトフォルダの存在確認と場合により作成
            if (!Directory.Exists(textBox_projectFolder.Text))
            {
                if (MessageBox.Show("選択したプロジェクトフォルダがありません。作成しますか？", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    MessageBox.Show("処理をキャンセルしました", "確認",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // CreateDirectory also creates any missing parent folders in the path.
                Directory.CreateDirectory(textBox_projectFolder.Text);
            }

            projectFolderPath = textBox_projectFolder.Text;

            //次回実行時はエラーが発生するので前の成果物を削除する
            string prevFiles = "";
            try
            {
                prevFiles = projectFolderPath + @"\temp\";
                // Each cleanup step swallows its own exception, such as a missing temp folder, so
                // one failure does not skip the others.
                Directory.Delete(prevFiles, true);
            }
            catch (Exception)
            { }

            try
            {
                prevFiles = @"*_polylines.*";
                // Only files directly in the project folder that match the pattern are removed;
                // subfolders are not searched.
                foreach (string f in Directory.GetFiles(projectFolderPath, prevFiles)) File.Delete(f);
            }
            catch (Exception)
            { }

            try
            {
                prevFiles = @"*_points.*";
                foreach (string f in Directory.GetFiles(projectFolderPath, prevFiles)) File.Delete(f);
            }
            catch (Exception)
            { }

            // The form passes itself, so the dialog gets access to the public bounds, selection
            // list, FQDset and SubsetFQD as they stand right now.
            ConfirmDialogue dialogue = new ConfirmDialogue(this);

            dialogue.ShowDialog();
        }



        /// <summary>
        /// 各設定画面を呼び出すボタンのイベント指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_settingUI_Click(object sender, EventArgs e)
        {
            // Passing CFG by ref lets the SettingUI constructor assign a new Config to this form's
            // field. Show is modeless, so the main form stays usable while settings are open.
            SettingUI settUI = new SettingUI(ref CFG);
            settUI.Show();
        }



        private void pictureBox_DEM_Click(object sender, EventArgs e)
        {
            // Picture-box handlers pass indices 0 to 11. Several of these match check-box indices,
            // and both paths toggle the same list entry, so clicking pictureBox_DEM and checking
            // checkBox1 would cancel each other out.
            onTileSelected(sender, 0);
        }

        private void pictureBox_StdMap_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 1);
        }

        private void pictureBox_OrthoImage_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 2);
        }

        private void pictureBox_Past1_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 3);
        }

        private void pictureBox_Past2_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 4);
        }

        private void pictureBox_Past3_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 5);
        }

        private void pictureBox_Past4_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 6);
        }

        private void pictureBox_disasterPlan_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 7);
        }

        private void pictureBox_disasterImage1_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 8);
        }

        private void pictureBox_disasterImage2_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 9);
        }

        private void pictureBox_disasterImage3_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 10);
        }

        private void pictureBox_vector_Click(object sender, EventArgs e)
        {
            onTileSelected(sender, 11);
        }






        /// <summary>
        /// クリックされたピクチャーボックス
        /// これは写真をクリックして処理対象を選別するものだが停止しておく
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="tileNum"></param>
        private void onTileSelected(object obj, int tileNum)
        {
            //ピクチャーボックスの枠線を太にして選択しているか分かりやすく示す機能
            bool bMatched = false;
            // A linear search is enough because the list holds only a few indices.
            int numMatched = -1;
            for (int i = 0; i < selectedTileIndeies.Count; i++)
            {
                if (selectedTileIndeies[i] == tileNum)
                {
                    bMatched = true;
                    numMatched = i;
                    break;
                }
            }

            if (bMatched)
            {
                // The sender is cast to PictureBox without a check, so this method must only be
                // wired to picture-box events.
                PictureBox pictureBox = (PictureBox)obj;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                selectedTileIndeies.RemoveAt(numMatched);
            }
            else
            {
                PictureBox pictureBox = (PictureBox)obj;
                // The Fixed3D border marks a selected box, and FixedSingle, the designer default,
                // marks an unselected one.
                pictureBox.BorderStyle = BorderStyle.Fixed3D;
                selectedTileIndeies.Add(tileNum);
            }

            // Sorting keeps the numbered download list in dataset order no matter what order the
            // user clicks in.
            selectedTileIndeies.Sort();

            UpdateDownloadList();
        }


        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {
        }



        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            onTileSelectedCheckBox(sender, 0);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            onTileSelectedCheckBox(sender, 1);
        }


        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            onTileSelectedCheckBox(sender, 2);
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            onTileSelectedCheckBox(sender, 3);
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            onTileSelectedCheckBox(sender, 4);
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            onTileSelectedCheckBox(sender, 5);
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to checkBox8 in the designer, so checkBox8 toggles index 7.
            onTileSelectedCheckBox(sender, 7);
        }

        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to checkBox7 in the designer, so checkBox7 toggles index 6, matching its label
            // from GSItiles[6].
            onTileSelectedCheckBox(sender, 6);
        }

        private void checkBox9_CheckedChanged_1(object sender, EventArgs e)
        {
            //ベクトルデータを選択したら各サブセットのフィルターがかけれるようにする
            if (checkBox9.Checked) {
                checkBox11.Enabled = true;
                checkBox12.Enabled = true;
                checkBox13.Enabled = true;
                checkBox14.Enabled = true;
                checkBox15.Enabled = true;
                checkBox16.Enabled = true;
                // The subset check boxes and FQDset are switched before index 8 is toggled below,
                // so the download list is refreshed with the new state.
                FQDset = 1;
            }
            else
            {
                checkBox11.Enabled = false;
                checkBox12.Enabled = false;
                checkBox13.Enabled = false;
                checkBox14.Enabled = false;
                checkBox15.Enabled = false;
                checkBox16.Enabled = false;
                FQDset = 0;

                // Clearing the flags keeps no subset filter active while the vector dataset is
                // deselected, even though the disabled boxes keep their Checked state.
                SubsetFQD[0] = 0;          //  フィルタ建物を非活性へ
                SubsetFQD[1] = 0;          //  フィルタ海岸線を非活性へ
                SubsetFQD[2] = 0;          //  フィルタ水涯線(河川)を非活性へ
                SubsetFQD[3] = 0;          //  フィルタ河川構造物を非活性へ
                SubsetFQD[4] = 0;          //  フィルタ道路縁を非活性へ
                SubsetFQD[5] = 0;          //  フィルタ道路構造物を非活性へ
            }


            onTileSelectedCheckBox(sender, 8);
        }


        private void checkBox10_CheckedChanged_1(object sender, EventArgs e)
        {
            // checkBox10 is hidden in the designer but still toggles index 9 if its state changes.
            onTileSelectedCheckBox(sender, 9);
        }



        /// <summary>
        /// データセットの情報をチェックボックスから読み取るイベント振り分け
        /// </summary>
        /// <param name="obj">各データセットのチェックボックス(CheckBox)が入る</param>
        /// <param name="tileNum">0から順にデータセットを数える。上から順。</param>
        private void onTileSelectedCheckBox(object obj, int tileNum)
        {
            //チェックボックス選択状態の指標に応じて選択対象を追加し、所定の形態で表示する
            bool bMatched = false;
            // The list entry is toggled rather than set from the box's Checked value, so the list
            // stays correct only if each check change raises exactly one event.
            int numMatched = -1;

            for (int i = 0; i < selectedTileIndeies.Count; i++)
            {
                if (selectedTileIndeies[i] == tileNum)
                {
                    bMatched = true;
                    numMatched = i;
                    break;
                }
            }

            if (bMatched)
            {
                selectedTileIndeies.RemoveAt(numMatched);
            }
            else
            {
                selectedTileIndeies.Add(tileNum);
            }

            selectedTileIndeies.Sort();

            UpdateDownloadList();
        }

        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {

            if (checkBox11.Checked)
            {
                // SubsetFQD slots follow the documented class order, not the check-box numbering:
                // checkBox11 maps to 0, 13 to 1, 15 to 2, 12 to 3, 14 to 4 and 16 to 5.
                SubsetFQD[0] = 1;
            }
            else
            {
                SubsetFQD[0] = 0;
            }
        }

        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox12.Checked)
            {
                SubsetFQD[3] = 1;
            }
            else
            {
                SubsetFQD[3] = 0;
            }
        }

        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox13.Checked)
            {
                SubsetFQD[1] = 1;
            }
            else
            {
                SubsetFQD[1] = 0;
            }
        }

        private void checkBox16_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox16.Checked)
            {
                SubsetFQD[5] = 1;
            }
            else
            {
                SubsetFQD[5] = 0;
            }
        }

        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox15.Checked)
            {
                SubsetFQD[2] = 1;
            }
            else
            {
                SubsetFQD[2] = 0;
            }
        }

        private void checkBox14_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox14.Checked)
            {
                SubsetFQD[4] = 1;
            }
            else
            {
                SubsetFQD[4] = 0;
            }
        }

        private void webBrowser1_DocumentCompleted_1(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void UpdateExplanation(int index)
        {
            try
            {
                // Any failure here, such as an index beyond GSItiles, is swallowed, which also
                // skips estimateTileNum.
                label_TileDescription.Text = CFG.GSItiles[index].Description;
                estimateTileNum();
            }
            catch (Exception) { }
        }

        private void UpdateDownloadList()
        {
            try
            {
                //タイルが選択されていない状態はボタンを押してもスルーするように
                if (selectedTileIndeies.Count == 0)
                {
                    textBox_download_list.Text = "タイルが選択されていません";
                    // With nothing selected the loop below does not run, so the else branch
                    // further down reports 0 square km and keeps the button disabled.
                    button_GetDEM.Enabled = false;
                }
                else
                {
                    // The text is rebuilt from scratch on every call, so the list always shows the
                    // current selection only.
                    textBox_download_list.Text = "";
                }

                //取得しようとしているタイルを列挙する
                bool bAreaLimitOver = false;
                int areaSqKm = 0;
                for (int i = 0; i < selectedTileIndeies.Count; i++)
                {
                    textBox_download_list.Text += "(" + (i + 1).ToString() + ") ";
                    textBox_download_list.Text += " " + CFG.GSItiles[selectedTileIndeies[i]].TileTile;
                    // Each dataset uses its own default zoom, so the same extent gives different
                    // tile counts. Each zoom step up roughly doubles both the column and row
                    // counts.
                    double deflv = CFG.GSItiles[selectedTileIndeies[i]].DefaultZoomLevel;
                    //↓Mashup.jsを参考に
                    left = (int)Math.Floor(((west / 180.0 + 1.0) * Math.Pow(2.0, deflv) / 2.0));
                    right = (int)Math.Floor(((east / 180.0 + 1.0) * Math.Pow(2.0, deflv) / 2.0));
                    top = (int)Math.Floor((-Math.Log(Math.Tan((45.0 + north / 2.0) * Math.PI / 180.0)) + (Math.PI)) * Math.Pow(2.0, deflv) / (2.0 * Math.PI));
                    bottom = (int)Math.Floor((-Math.Log(Math.Tan((45.0 + south / 2.0) * Math.PI / 180.0)) + (Math.PI)) * Math.Pow(2.0, deflv) / (2.0 * Math.PI));
                    estimatedNumberOftile = (long)(right - left + 1) * (long)(bottom - top + 1);
                    textBox_download_list.Text += " ダウンロード対象枚数：" 
                        + string.Format("{0:#,0}", estimatedNumberOftile) 
                        + System.Environment.NewLine;
                    //各タイルエリアについて取得面数が制限を超えているか調べる
                    double estarea_km = (calcDistHubeny(north, west, south, west) / 1000) * (calcDistHubeny(south, west, south, east) / 1000);
                    // The area depends only on the bounds, so every pass computes the same value,
                    // and the label uses the last one.
                    areaSqKm = (int)Math.Ceiling(estarea_km);
                    // A zero area, as before the page first reports an extent, counts as over the
                    // limit, so downloads are blocked until real bounds arrive.
                    if (estarea_km > CFG.limitAreaSQkm || estarea_km == 0)
                    {
                        bAreaLimitOver = true;
                        areaSizeLimitOver = true;
                    }
                }
                textBox_download_list.SelectionLength = 0;  //表示域の最初に文字列カーソルを移しておく

                if (bAreaLimitOver)
                {
                    areaSizeLimitOver = true;
                    label_limitover.Text = "取得対象エリア(" + areaSqKm.ToString() 
                        + "平方km) 制限オーバー";
                    // When CFG.NO_AREA_LIMIT is set, the button keeps its current state and the
                    // click handler skips the area check as well.
                    if (!CFG.NO_AREA_LIMIT) {
                        button_GetDEM.Enabled = false;
                    }
                }
                else
                {
                    label_limitover.Text = "取得対象エリア(" + areaSqKm.ToString() + "平方km)";
                    areaSizeLimitOver = false;
                    // Any exception in the loop, such as a selected index with no GSItiles entry,
                    // jumps past this line, leaving the text box partly written and the button
                    // unchanged.
                    button_GetDEM.Enabled = selectedTileIndeies.Count > 0;
                }
            }
            catch (Exception) { }
        }

        private void button_projectFolderSelection_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click instead of using the designer's
            // folderBrowserDialog1 or folderBrowserDialog2.
            FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            //上部に表示する説明テキストを指定する
            fbd.Description = " プロジェクトフォルダを指定してください。(十分な空き容量が必要です)";
            //ルートフォルダを指定する
            //デフォルトでDesktop
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;
            //最初に選択するフォルダを指定する
            //RootFolder以下にあるフォルダである必要がある
            fbd.SelectedPath = Environment.SpecialFolder.MyComputer.ToString();

            //ユーザーが新しいフォルダを作成できるようにする
            //デフォルトでTrue
            fbd.ShowNewFolderButton = true;

            //ダイアログを表示する
            if (fbd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                //選択されたフォルダを表示する
                textBox_projectFolder.Text = fbd.SelectedPath;

            }
        }


    }

}
