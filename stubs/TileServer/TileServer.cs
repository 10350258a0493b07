// Stand-in for GSI's tile server (cyberjapandata.gsi.go.jp), which can't be reached here.
// It serves /xyz/<layer>/{z}/{x}/{y}.<ext> on http://localhost:PORT/ and computes every tile from
// its z, x and y; nothing is stored:
//   .txt      elevation text: 256 lines of 256 comma-separated heights in metres, "e" for the sea
//   .png .jpg a 256 x 256 image drawn from the tile's coordinates
//   .geojson  lines (experimental_rdcl, experimental_railcl, experimental_fgd with a "class"
//             property) or points (cp), in longitude and latitude inside the tile
// Like the real server it serves Japan only: a tile outside Japan's bounds answers 404.
//   mono TileServer.exe PORT
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

static class TileServer
{
    // 日本の範囲 (緯度 20-46度, 経度 122-154度)
    const double JapanSouth = 20, JapanNorth = 46, JapanWest = 122, JapanEast = 154;
    static readonly string[] LineLayers = { "experimental_rdcl", "experimental_railcl", "experimental_fgd" };
    static readonly string[] FgdClasses = { "BldL", "Cstline", "WL", "WStrL", "RdEdg", "RdCompt" };
    static readonly Regex TilePath = new Regex(@"^/xyz/([A-Za-z0-9_]+)/(\d+)/(\d+)/(\d+)\.(txt|png|jpg|geojson)$");

    static void Main(string[] args)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + int.Parse(args[0]) + "/");
        listener.Start();
        Console.WriteLine("tile server on http://localhost:" + args[0] + "/xyz/");
        while (true)
        {
            var context = listener.GetContext();
            try { Answer(context); }
            catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
            finally { context.Response.Close(); }
        }
    }

    static void Answer(HttpListenerContext context)
    {
        Match m = TilePath.Match(context.Request.Url.AbsolutePath);
        string layer = m.Groups[1].Value, ext = m.Groups[5].Value;
        if (!m.Success || !Serves(layer, ext))
        {
            context.Response.StatusCode = 404;
            return;
        }
        int z = int.Parse(m.Groups[2].Value), x = int.Parse(m.Groups[3].Value), y = int.Parse(m.Groups[4].Value);
        double west = Lon(x, z), east = Lon(x + 1, z), north = Lat(y, z), south = Lat(y + 1, z);
        // Coverage here is one latitude-longitude rectangle, so every tile touching it is served
        // and its sea cells come back as "e", while the GSI server answers according to where it
        // actually holds data.
        if (east <= JapanWest || west >= JapanEast || north <= JapanSouth || south >= JapanNorth)
        {
            context.Response.StatusCode = 404;
            return;
        }
        byte[] body;
        switch (ext)
        {
            case "txt": body = Encoding.ASCII.GetBytes(DemText(x, y, z)); break;
            case "geojson": body = Encoding.UTF8.GetBytes(GeoJson(layer, west, south, east, north)); break;
            default: body = Picture(x, y, z, ext == "png" ? ImageFormat.Png : ImageFormat.Jpeg); break;
        }
        context.Response.ContentType = ext == "txt" ? "text/plain" : ext == "geojson" ? "application/json" : "image/" + (ext == "jpg" ? "jpeg" : "png");
        context.Response.ContentLength64 = body.Length;
        context.Response.OutputStream.Write(body, 0, body.Length);
    }

    /// <summary>
    /// Serves checks only the layer name and extension and accepts every zoom level, unlike the GSI
    /// server, which publishes each layer only at its own zoom levels (dem5a at z15 alone); the
    /// tests rely on this when they fetch dem5a text through the std dataset's z18 URI.
    /// </summary>
    static bool Serves(string layer, string ext)
    {
        switch (ext)
        {
            case "txt": return layer == "dem5a" || layer == "dem";
            case "png": return layer == "std";
            case "jpg": return layer == "seamlessphoto" || layer == "ort";
            default: return Array.IndexOf(LineLayers, layer) >= 0 || layer == "cp";
        }
    }

    // タイル番号(端)から経度・緯度 (Web メルカトル)
    static double Lon(double x, int z) { return x / Math.Pow(2, z) * 360.0 - 180.0; }
    static double Lat(double y, int z) { return Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / Math.Pow(2, z)))) * 180.0 / Math.PI; }

    /// <summary>
    /// 高さ(m): 富士山(35.3606N, 138.7274E)を頂点とする山と起伏。0以下は海(null)
    /// </summary>
    static double? Height(double lat, double lon)
    {
        double dx = (lon - 138.7274) * 91.0, dy = (lat - 35.3606) * 111.0;
        double h = 3776.0 * Math.Exp(-(dx * dx + dy * dy) / 64.0) + 150.0 * Math.Sin(lat * 40.0) * Math.Cos(lon * 40.0);
        return h > 0 ? h : (double?)null;
    }

    static string DemText(int x, int y, int z)
    {
        var sb = new StringBuilder();
        for (int row = 0; row < 256; row++)
        {
            double lat = Lat(y + (row + 0.5) / 256.0, z);
            for (int col = 0; col < 256; col++)
            {
                double? h = Height(lat, Lon(x + (col + 0.5) / 256.0, z));
                if (col > 0) sb.Append(',');
                sb.Append(h.HasValue ? h.Value.ToString("0.00", CultureInfo.InvariantCulture) : "e");
            }
            sb.Append('\n');
        }
        return sb.ToString();
    }

    static byte[] Picture(int x, int y, int z, ImageFormat format)
    {
        using (var bitmap = new Bitmap(256, 256, PixelFormat.Format24bppRgb))
        using (var g = Graphics.FromImage(bitmap))
        using (var stream = new MemoryStream())
        {
            g.Clear(Color.FromArgb(x * 37 % 256, y * 59 % 256, z * 17 % 256));
            using (var pen = new Pen(Color.White, 3))
            {
                g.DrawRectangle(pen, 1, 1, 253, 253);
                g.DrawLine(pen, 0, (x + y) % 256, 255, 255 - (x + y) % 256);
            }
            bitmap.Save(stream, format);
            return stream.ToArray();
        }
    }

    static string GeoJson(string layer, double west, double south, double east, double north)
    {
        var features = new StringBuilder();
        double w = west + (east - west) * 0.1, e = east - (east - west) * 0.1;
        if (layer == "cp")
        {
            for (int i = 1; i <= 2; i++)
            {
                double lat = south + (north - south) * i / 3.0, lon = west + (east - west) * i / 3.0;
                Feature(features, "Point", "[" + Num(lon) + "," + Num(lat) + "]", "\"name\":\"CP" + i + "\"");
            }
        }
        else
        {
            // 道路・鉄道は3本、基盤地図情報は6クラスで1本ずつ
            int count = layer == "experimental_fgd" ? FgdClasses.Length : 3;
            for (int i = 0; i < count; i++)
            {
                double lat = south + (north - south) * (i + 1) / (count + 1.0);
                string property = layer == "experimental_fgd" ? "\"class\":\"" + FgdClasses[i] + "\"" : "\"class\":\"" + layer.Substring(13) + "\"";
                Feature(features, "LineString", "[[" + Num(w) + "," + Num(lat) + "],[" + Num(e) + "," + Num(lat) + "]]", property);
            }
        }
        return "{\"type\":\"FeatureCollection\",\"features\":[" + features + "]}";
    }

    static void Feature(StringBuilder features, string type, string coordinates, string properties)
    {
        if (features.Length > 0) features.Append(',');
        features.Append("{\"type\":\"Feature\",\"geometry\":{\"type\":\"" + type + "\",\"coordinates\":" + coordinates + "},\"properties\":{" + properties + "}}");
    }

    static string Num(double value) { return value.ToString("R", CultureInfo.InvariantCulture); }
}
