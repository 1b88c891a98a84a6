// 求人検索サイトの代替サーバー (stand-in) の起動。
// 使い方: mono HelloWorkStub.exe [ポート番号]   (省略時は環境変数 HELLOWORK_STUB_PORT、それもなければ 8089)
using System;
using System.IO;
using System.Threading;

namespace HelloWorkStub
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("HELLOWORK_STUB_PORT") ?? "8089");
            var masterDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "master");
            using (var server = new StubServer(port, masterDir))
            {
                server.Start();
                Console.WriteLine($"代替サーバー: http://127.0.0.1:{port}/kensaku/ で待ち受けています。");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
