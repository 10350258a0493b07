/*
 * Starts the Windows Forms app only when the executable path passes a Shift_JIS single-byte check
 * and has no spaces. It also supplies spherical Mercator math: per-zoom resolution drives
 * PixelsToMeters, which TileBounds applies to a tile's corner pixels.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;


namespace GISdataDownloader
{
    static class Program
    {
        static System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // When the path fails either check, only the error dialog appears and Form1 is never
            // created.
            if (!isHankaku(Application.ExecutablePath) || !(Application.ExecutablePath.IndexOf(" ") < 0))
            {
                MessageBox.Show("実行ファイルが日本語または半角スペースのフォルダ名を含む場所にあります", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Application.Run(new Form1());
            }
        }

        public static bool isHankaku(string str)
        {
            // True only when every character takes one Shift_JIS byte; a full-width character adds
            // a byte, so the counts differ.
            return sjisEnc.GetByteCount(str) == str.Length;
        }
    }

    /// <summary>
    /// Googleマップの座標演算処理が実装されている Project.js の C# 版。
    /// 参考: http://gdal.osgeo.org/frmt_tiles.html から引用、一部変数のみ修正
    /// </summary>
    class ProjectionUtil
    {
        private int tileSize;
        private double initialResolution;
        private double originShift;

        public ProjectionUtil(int _tileSize = 256)
        {
            tileSize = _tileSize;
            // Equatorial circumference over tile size, about 156543.03 m per pixel at zoom 0 with
            // 256-pixel tiles.
            initialResolution = 2 * Math.PI * 6378137 / tileSize;
            // Half the circumference, about 20037508.34 m.
            originShift = 2 * Math.PI * 6378137 / 2.0;
        }

        /// <summary>
        /// Converts image pixel coordinates to meters
        /// </summary>
        public void PixelsToMeters(double px, double py, int zoom, out double mx, out double my)
        {
            double res = Resolution(zoom);
            // At zoom 0, pixel 0 maps to -originShift and pixel 256 to +originShift; y uses the
            // same formula.
            mx = px * res - originShift;
            my = py * res - originShift;
        }

        // Returns bounds of the given tile in EPSG:900913 coordinates
        public void TileBounds(double tx, double ty, int zoom, out double minx, out double miny, out double maxx, out double maxy)
        {
            PixelsToMeters(tx * tileSize, ty * tileSize, zoom, out minx, out miny);
            // Tile (0,0) at zoom 0 spans the full extent.
            PixelsToMeters((tx + 1) * tileSize, (ty + 1) * tileSize, zoom, out maxx, out maxy);
        }

        // Resolution (meters/pixel) for given zoom level (measured at Equator)
        public double Resolution(int zoom)
        {
            // Each zoom step halves meters per pixel.
            return initialResolution / Math.Pow(2, zoom);
        }
    }
}
