// Stand-in for the browser engine of the map page (CONTENT.HTML). Mono's WebBrowser has no
// engine here, so the page never loads, never raises DocumentCompleted and never reports its
// extent. This program starts the real program through its entry point (Program.Main, with its
// path check) and, once the main window is up, does what the engine and the page do: raises
// DocumentCompleted on the main window's WebBrowser with the page's address (CONTENT.HTML beside
// the executable), then makes the one call the page makes: Form1.updateExtent(north, east, south,
// west) with the four numbers given on its command line.
//   mono MapPage.exe NORTH EAST SOUTH WEST
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GISdataDownloader;

static class MapPage
{
    static double[] extent;

    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length != 4)
        {
            Console.Error.WriteLine("usage: mono MapPage.exe NORTH EAST SOUTH WEST");
            Environment.Exit(2);
        }
        extent = Array.ConvertAll(args, a => double.Parse(a, CultureInfo.InvariantCulture));
        Application.Idle += ReportExtent;
        typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
    }

    static void ReportExtent(object sender, EventArgs e)
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form is Form1 form1 && form1.Visible)
            {
                Application.Idle -= ReportExtent;
                // 読み込み完了(エンジンが起こすイベント)
                var browser = (WebBrowser)form1.Controls.Find("webBrowser1", true)[0];
                var page = new Uri(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "CONTENT.HTML"));
                typeof(WebBrowser).GetMethod("OnDocumentCompleted", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(browser, new object[] { new WebBrowserDocumentCompletedEventArgs(page) });
                form1.updateExtent(extent[0], extent[1], extent[2], extent[3]);
                return;
            }
        }
    }
}
