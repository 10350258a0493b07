/*
 * Locates the .cfg named after the running test executable and deletes it. All tests share that
 * one file, so the attribute puts every test in one collection, where they never run in parallel.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace GISdataDownloader.Tests
{
    /// <summary>
    /// 実行ファイル(このテストプログラム)の横に置かれる .cfg の場所
    /// </summary>
    static class TestFiles
    {
        public static string ConfigPath =>
            Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".cfg");

        public static void RemoveConfig()
        {
            if (File.Exists(ConfigPath)) File.Delete(ConfigPath);
        }
    }
}
