// Stand-in for the browser engine of the map page (CONTENT.HTML). Mono's WebBrowser has no
// engine here, so the page never runs and never reports its extent. This program starts the
// real program through its entry point (Program.Main, with its path check) and, once the main
// window is up, makes the one call the page makes: Form1.updateExtent(north, east, south, west)
// with the four numbers given on its command line.
//   mono MapPage.exe NORTH EAST SOUTH WEST
using System;
using System.Globalization;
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
                form1.updateExtent(extent[0], extent[1], extent[2], extent[3]);
                return;
            }
        }
    }
}
