// 求人検索サイトの代替サーバー (stand-in)。127.0.0.1 で HTTP を受け、Gecado.Accessor が送る
// 初期表示 → 詳細入力 → 条件保存 → 検索 → 次ページ → 詳細表示 の流れに、自前の求人データで答える。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace HelloWorkStub
{
    /// <summary>
    /// Cookie で結び付けた検索の手順と、詳細入力・条件保存で受けた条件。
    /// </summary>
    internal class Session
    {
        internal bool Entered;
        internal bool Saved;
        internal Dictionary<string, List<string>> Detail = new Dictionary<string, List<string>>();
    }

    public class StubServer : IDisposable
    {
        private const string CookieName = "JSESSIONID";
        internal const string MsgNoMatch = "条件に該当する求人はありませんでした。検索条件を変更して、再度検索してください。";
        internal const string MsgBadStep = "検索条件の入力手順が正しくありません。最初から操作をやり直してください。";

        private readonly HttpListener Listener = new HttpListener();
        private readonly JobData Data;
        private readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        private Thread Worker;

        public int Port { get; }

        public StubServer(int port, string masterDir)
        {
            Port = port;
            Data = new JobData(masterDir);
            Listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            Listener.Start();
            Worker = new Thread(Loop) { IsBackground = true };
            Worker.Start();
        }

        public void Dispose()
        {
            Listener.Close();
        }

        private void Loop()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = Listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                var req = ctx.Request;
                var path = req.Url.AbsolutePath;
                var query = ParseUrlEncoded(req.Url.Query.TrimStart('?'));
                string body;
                using (var reader = new StreamReader(req.InputStream, Encoding.UTF8)) { body = reader.ReadToEnd(); }
                var form = (req.ContentType ?? "").StartsWith("multipart/form-data") ? ParseMultipart(body, req.ContentType) : ParseUrlEncoded(body);

                string html;
                if (req.HttpMethod == "GET" && path == "/kensaku/GECA110010.do" && Get(query, "action") == "initDisp")
                {
                    var id = Guid.NewGuid().ToString("N");
                    lock (Sessions) { Sessions[id] = new Session(); }
                    ctx.Response.Headers.Add("Set-Cookie", $"{CookieName}={id}; Path=/");
                    html = Page("求人情報検索", "<form id=\"ID_form_1\" method=\"post\" action=\"./GECA110010.do\"></form>");
                }
                else if (req.HttpMethod == "GET" && path == "/kensaku/GECA110030.do" && Get(query, "action") == "dispDetailBtn")
                {
                    var job = Data.Jobs.FirstOrDefault(x => x.No == Get(query, "kJNo"));
                    if (job == null) { ctx.Response.StatusCode = 404; html = Page("エラー", "求人が見つかりません。"); }
                    else { html = DetailPage(job); }
                }
                else if (req.HttpMethod == "POST" && path == "/kensaku/GECA110010.do" && Get(form, "action") == "searchShosaiBtn")
                {
                    WithSession(req, s => { s.Entered = true; s.Saved = false; });
                    html = Page("詳細検索条件", "<form id=\"ID_form_1\" method=\"post\" action=\"./GECA110030.do\"></form>");
                }
                else if (req.HttpMethod == "POST" && path == "/kensaku/GECA110030.do" && Get(form, "action") == "saveCondBtn")
                {
                    WithSession(req, s => { if (s.Entered) { s.Saved = true; s.Detail = form; } });
                    html = Page("求人情報検索", "<form id=\"ID_form_1\" method=\"post\" action=\"./GECA110010.do\"></form>");
                }
                else if (req.HttpMethod == "POST" && path == "/kensaku/GECA110010.do")
                {
                    Session session = null;
                    WithSession(req, s => session = s);
                    html = (session == null || !session.Saved) ? MessagePage(MsgBadStep) : ListPage(form, session);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                    html = Page("エラー", "ページが見つかりません。");
                }

                var bytes = Encoding.UTF8.GetBytes(html);
                ctx.Response.ContentType = "text/html; charset=UTF-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
            }
        }

        private void WithSession(HttpListenerRequest req, Action<Session> action)
        {
            var cookie = req.Cookies[CookieName];
            lock (Sessions)
            {
                if (cookie != null && Sessions.TryGetValue(cookie.Value, out var session)) { action(session); }
            }
        }

        #region 検索

        /// <summary>
        /// 送られた条件と、セッションに保存した詳細条件 (産業・免許資格) で絞り込む。
        /// </summary>
        internal IEnumerable<Job> Filter(Dictionary<string, List<string>> form, Dictionary<string, List<string>> detail)
        {
            var kjKbn = Get(form, "kjKbnRadioBtn");
            var times = All(form, "ippanCKBox").Concat(All(form, "sGSYACKBox")).Select(int.Parse).ToList();
            var places = Enumerable.Range(1, 3)
                .Select(i => new { Pref = Get(form, $"tDFK{i}CmbBox"), Muni = Get(form, $"siku{i}Hidden") })
                .Where(x => x.Pref != "").ToList();
            var koyo = All(form, "koyoFltmCKBox").Concat(All(form, "koyoPartCKBox")).Select(int.Parse).ToList();
            var words = SplitWords(Get(form, "freeWordInput"));
            var orMode = Get(form, "freeWordRadioBtn") == "0";
            var notWords = SplitWords(Get(form, "nOTKNSKFreeWordInput"));
            var industries = Enumerable.Range(1, 3).Select(i => Get(detail, $"kiboSuruSngBrui{i}In")).Where(x => x != "").ToList();
            var licenses = Enumerable.Range(1, 3).Select(i => new { Code = Get(detail, $"menkyoSkku{i}In"), Exclude = Get(detail, $"menkyoSkkuNo{i}CKBox") == "1" })
                .Where(x => x.Code != "").ToList();

            foreach (var job in Data.Jobs)
            {
                if (kjKbn != "" && job.KjKbn.ToString() != kjKbn) { continue; }
                if (times.Count > 0 && !times.Contains(job.Time)) { continue; }
                if (places.Count > 0 && !places.Any(p => job.Places.Any(x => x.PrefCode == p.Pref && (p.Muni == "" || x.MuniCode == p.Muni)))) { continue; }
                if (koyo.Count > 0 && !koyo.Contains(job.Koyo)) { continue; }
                if (words.Count > 0 && !(orMode ? words.Any(w => job.SearchText.Contains(w)) : words.All(w => job.SearchText.Contains(w)))) { continue; }
                if (notWords.Any(w => job.SearchText.Contains(w))) { continue; }
                if (industries.Count > 0 && !industries.Contains(job.Industry)) { continue; }
                if (licenses.Any(l => l.Exclude == job.Licenses.Contains(l.Code))) { continue; }
                yield return job;
            }
        }

        private static List<string> SplitWords(string text)
        {
            return JobData.Normalize(text).Split(new[] { '\u3000' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private string ListPage(Dictionary<string, List<string>> form, Session session)
        {
            var found = Filter(form, session.Detail).ToList();
            if (found.Count == 0) { return MessagePage(MsgNoMatch); }

            int size = int.TryParse(Get(form, "fwListNaviDisp"), out var s) && s > 0 ? s : 30;
            int page = form.ContainsKey("searchBtn") ? 1 : (int.TryParse(Get(form, "fwListNowPage"), out var p) && p > 0 ? p : 1);
            var jobs = found.Skip((page - 1) * size).Take(size).ToList();
            bool last = page * size >= found.Count;

            var sb = new StringBuilder();
            sb.Append("<form id=\"ID_form_1\" method=\"post\" action=\"./GECA110010.do\">\n");
            sb.Append($"<input type=\"hidden\" name=\"kyujinkensu\" id=\"ID_kyujinkensu\" value=\"{found.Count}\">\n");
            sb.Append($"<div class=\"flex\">{found.Count}件中 {(page - 1) * size + 1}\u301C{(page - 1) * size + jobs.Count}件を表示\n");
            sb.Append($"<input type=\"submit\" name=\"fwListNaviBtnNext\" value=\"次へ＞\"{(last ? " disabled" : "")}></div>\n");
            foreach (var job in jobs)
            {
                sb.Append("<table class=\"kyujin mt1 noborder\">\n");
                sb.Append($"<tr class=\"kyujin_head\"><td class=\"m13 fs1\"><div>{H(job.Occupation)}</div></td></tr>\n");
                Row(sb, "求人区分", job.Kubun);
                Row(sb, "事業所名", job.Company);
                Row(sb, "就業場所", string.Join("\n", job.Places.Select(x => x.Text)));
                Row(sb, "仕事の内容", job.Content);
                Row(sb, "雇用形態", JobData.KoyoName(job.Koyo));
                Row(sb, "賃金<div>（手当等を含む）</div>", job.Salary, false);
                Row(sb, "就業時間", job.Hours);
                Row(sb, "休日", job.Holiday);
                Row(sb, "年齢", job.Age);
                Row(sb, "求人番号", job.No);
                Row(sb, "公開範囲", "1.事業所名等を含む求人情報を公開する");
                sb.Append($"<tr><td colspan=\"2\"><a id=\"ID_dispDetailBtn\" href=\"./GECA110030.do?screenId=GECA110030&amp;action=dispDetailBtn&amp;kJNo={job.No}\">詳細を表示</a></td></tr>\n");
                sb.Append("</table>\n");
            }
            sb.Append("</form>");
            return Page("求人情報一覧", sb.ToString());
        }

        private static void Row(StringBuilder sb, string label, string value, bool escapeLabel = true)
        {
            sb.Append($"<tr class=\"border_new\"><td class=\"fb\">{(escapeLabel ? H(label) : label)}</td>\n<td class=\"fs13\">\n\t{H(value)}\n</td></tr>\n");
        }

        private static string DetailPage(Job job)
        {
            var sb = new StringBuilder();
            void D(string id, string value) { sb.Append($"<div id=\"{id}\">{H(value)}</div>\n"); }
            sb.Append($"<div class=\"m13\">{H(job.Occupation)}</div>\n");
            D("ID_szci", job.Address);
            D("ID_FutsuMenkyo", job.FutsuMenkyo);
            foreach (var code in job.Licenses)
            {
                sb.Append($"<div class=\"flex\"><div id=\"ID_MenkyoSkkuMeisho\">{H(JobData.LicenseNames[code])}</div><div id=\"ID_MenkyoSkkuSel\">必須</div></div>\n");
            }
            D("ID_MenkyoSkkuNyuryoku", job.Licenses.Count > 0 ? "資格取得支援制度あり" : "");
            bool full = job.Time == 1;
            D("ID_thkinRodoNissu", full ? "20.5日" : "16.0日");
            D("ID_tsknTat", "実費支給（上限あり）");
            D("ID_tsknTatTsuki", "月額");
            D("ID_tsknTatKingaku", string.Format("{0:N0}円", 10000 + (job.Seq % 3) * 10000));
            D("ID_shokyuSd", full ? "あり" : "なし");
            D("ID_shokyuMaeNendoJisseki", full ? "あり" : "なし");
            D("ID_sokkgSkrt", full ? "月額 3,000円\u301C8,000円（前年度実績）" : "");
            D("ID_shoyoSdNoUmu", full ? "あり" : "なし");
            D("ID_shoyoMaeNendoUmu", full ? "あり" : "なし");
            D("ID_jkgiRodoJn", full ? "あり" : "なし");
            D("ID_thkinJkgiRodoJn", full ? $"{job.Seq % 20 + 1}時間" : "0時間");
            D("ID_sanrokuKyotei", "なし");
            D("ID_kyukeiJn", full ? "60分" : "45分");
            D("ID_nenkanKjsu", $"{105 + job.Seq % 20}日");
            D("ID_kyjs", job.Holiday.Split('\n')[0]);
            D("ID_shukFtskSei", full ? "毎週" : "その他");
            D("ID_kyjsSnta", "年末年始\n夏季休暇");
            D("ID_nenjiYukyu", "10日");
            return Page("求人情報詳細", sb.ToString());
        }

        private static string MessagePage(string msg)
        {
            return Page("求人情報検索", $"<div id=\"msg_area\" class=\"msg_area\">\n<p>{H(msg)}</p>\n</div>");
        }

        private static string Page(string title, string content)
        {
            return $"<!DOCTYPE html>\n<html lang=\"ja\"><head><meta charset=\"UTF-8\"><title>{title}（代替サーバー）</title></head>\n<body>\n{content}\n</body></html>\n";
        }

        /// <summary>
        /// HTML に埋め込む文字を符号化し、改行を &lt;br&gt; にする。
        /// </summary>
        private static string H(string s)
        {
            return WebUtility.HtmlEncode(s ?? "").Replace("\n", "<br>");
        }

        #endregion

        #region フォームの読み取り

        private static string Get(Dictionary<string, List<string>> form, string key)
        {
            return form.TryGetValue(key, out var values) && values.Count > 0 ? values[0] : "";
        }

        private static IEnumerable<string> All(Dictionary<string, List<string>> form, string key)
        {
            return form.TryGetValue(key, out var values) ? values.Where(x => x != "") : Enumerable.Empty<string>();
        }

        private static void Add(Dictionary<string, List<string>> form, string key, string value)
        {
            if (!form.TryGetValue(key, out var values)) { form[key] = values = new List<string>(); }
            values.Add(value);
        }

        internal static Dictionary<string, List<string>> ParseUrlEncoded(string text)
        {
            var form = new Dictionary<string, List<string>>();
            foreach (var pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                Add(form, Decode(kv[0]), kv.Length > 1 ? Decode(kv[1]) : "");
            }
            return form;
        }

        private static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        internal static Dictionary<string, List<string>> ParseMultipart(string body, string contentType)
        {
            var form = new Dictionary<string, List<string>>();
            var boundary = Regex.Match(contentType, "boundary=\"?([^\";]+)\"?").Groups[1].Value;
            foreach (var part in body.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                var sep = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (sep < 0) { continue; }
                var name = Regex.Match(part.Substring(0, sep), "name=\"?([^\";\r\n]+)\"?");
                if (!name.Success) { continue; }
                var value = part.Substring(sep + 4);
                if (value.EndsWith("\r\n")) { value = value.Substring(0, value.Length - 2); }
                Add(form, name.Groups[1].Value, value);
            }
            return form;
        }

        #endregion
    }
}
