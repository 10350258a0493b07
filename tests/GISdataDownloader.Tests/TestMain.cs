using System.Threading;

namespace GISdataDownloader.Tests
{
    /// <summary>
    /// xunit の実行プログラムの入口。終了時に xunit が後から始める待ち処理と Mono の終了処理が
    /// 重なると落ちるので、その処理が始まるまで少し待ってから終わる
    /// </summary>
    static class TestMain
    {
        static int Main(string[] args)
        {
            int rc = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Thread.Sleep(300);
            return rc;
        }
    }
}
