/*
 * Scrapes job listings from a remote search site and keeps the local reference data for that
 * search in SQLite. Accessor.Run sends a fixed series of requests through GetHtml, all on one
 * HttpClient that keeps cookies: an initial GET, two multipart POSTs carrying the conditions
 * SearchParam builds, then form-encoded POSTs for each result page. DocParser turns each page into
 * one dictionary per job, and each dictionary becomes a JobItem. JobItem derives salary bands and
 * a job class through the static Database instance before the caller's callbacks receive the job.
 * Database keeps a SQLite file under the user's application-data folder, rebuilds it from bundled
 * master CSVs whenever their version line changes, and also stores last-used GUI values. DBG
 * writes the posted parameters and returned pages of Run's main sequence to a log folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Net.Http.Headers;
using System.Text;
using System.Data.SQLite;
using System.Text.RegularExpressions;

using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;

namespace Harotaro
{
    class Gecado
    {
        #region メンバ
        private static readonly string SCHEME_SEPARATOR = "://";
        /// <summary>
        /// Base address with no trailing slash. When the HAROTARO_SERVER environment variable is
        /// set, it replaces the whole scheme-and-host value, so every URL built from SERVER follows
        /// it, including the detail links rewritten in EnumJob. Callers add "/" + SERVER_DIR
        /// themselves.
        /// </summary>
        private static readonly string SERVER = Environment.GetEnvironmentVariable("HAROTARO_SERVER") ?? Uri.UriSchemeHttps + SCHEME_SEPARATOR + String.Join(".", "www", "hellowork", "mhlw", "go", "jp");
        /// <summary>
        /// Path segment placed between SERVER and every page name, e.g. SERVER + "/" + SERVER_DIR +
        /// "/GECA110010.do".
        /// </summary>
        private static readonly string SERVER_DIR = "kensaku";

        /// <summary>
        /// One client serves every request and every Accessor. UseCookies keeps the cookies from
        /// the initial page, so the later POSTs in Run go out with the same cookies. A request
        /// pending longer than 10000 ms (10 seconds) fails and surfaces as ServerAccessException.
        /// CancelPendingRequests on this client affects all requests in flight on it.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { UseCookies = true }) { Timeout = TimeSpan.FromMilliseconds(10000) };

        /// <summary>
        /// Created during Gecado's static initialisation, so the first use of Gecado's static
        /// fields can open the SQLite file, reload masters and run the scripting setup in
        /// Database's constructor. JobItem calls it for salary classes and job classes.
        /// </summary>
        internal static readonly Database DB = new Database();

        internal static string SAVING_DEFAULT_LEAFNAME = "HAROTARO";
        #endregion メンバ

        #region サーバアクセス
        /// <summary>
        /// Selects how GetHtml encodes postData; it is read only when postData is non-null.
        /// </summary>
        private enum PostMethod
        {
            FormUrlEncoded,
            MultipartFormData
        }
        /// <summary>
        /// GetHtml wraps every failure in this type and puts the URL in the message, so callers
        /// catch a single type for network, timeout, cancellation and HTTP status errors.
        /// </summary>
        internal class ServerAccessException : Exception
        {
            internal ServerAccessException(string msg, Exception innerException) : base(msg, innerException) { }
        }

        /// <summary>
        /// Sends one synchronous request and returns the body as a string: a GET when postData is
        /// null, otherwise a POST encoded according to postMethod. It blocks the calling thread on
        /// .Result, so a caller on a UI thread waits for up to the client timeout. Any exception
        /// raised inside becomes a ServerAccessException, and the request content is disposed in
        /// every case.
        /// </summary>
        private static string GetHtml(string url, List<KeyValuePair<string, string>> postData = null, PostMethod postMethod = PostMethod.FormUrlEncoded)
        {
            // This is a process-wide setting, reassigned on every call before the request goes
            // out; it enables TLS 1.0, 1.1 and 1.2 for connections made through
            // ServicePointManager.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Declared outside the try block so finally can dispose it. It stays null for a GET,
            // and also for a postMethod value the switch does not handle, in which case a GET is
            // sent even though postData was given.
            HttpContent httpContent = null;
            try
            {
                // postデータがあればポスト、なければ通常GET
                if (postData != null)
                {
                    switch (postMethod)
                    {
                        case PostMethod.FormUrlEncoded:
                            // Each pair becomes name=value in an application/x-www-form-urlencoded
                            // body. Duplicate keys, such as the repeated checkbox entries
                            // SearchParam produces, go out as separate pairs in list order.
                            httpContent = new FormUrlEncodedContent(postData);
                            break;

                        case PostMethod.MultipartFormData:
                            // Each pair becomes its own form-data part named by its key, with a
                            // UTF-8 text body. A null value is sent as an empty part rather than
                            // being left out, so the server receives every field in the list.
                            var multiForm = new MultipartFormDataContent();
                            foreach (var pair in postData)
                            {
                                var strContent = new StringContent((pair.Value ?? ""), Encoding.UTF8);
                                strContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                                {
                                    Name = pair.Key
                                };
                                multiForm.Add(strContent);
                            }
                            httpContent = multiForm;
                            break;

                        default:
                            break;
                    }
                }

                // Waiting with .Result turns task failures into an AggregateException; for such a
                // wrapper, ex.InnerException in the catch below is the underlying
                // HttpRequestException or cancellation.
                var response = (httpContent == null) ? Client.GetAsync(url).Result : Client.PostAsync(url, httpContent).Result;
                // A non-2xx status throws here, so the body of an error page never reaches
                // callers.
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                // The message is the quoted URL followed by the caught exception's message. The
                // inner exception passed on is the caught exception's own inner exception, not the
                // caught exception itself.
                throw new ServerAccessException("\"" + url + "\"へのアクセスエラー: " + ex.Message, ex.InnerException);
            }
            finally
            {
                // Disposing a multipart body also disposes every StringContent part added to it.
                httpContent?.Dispose();
            }
        }
        #endregion サーバアクセス

        #region デバッグ用
        /// <summary>
        /// Writes the artefacts of a run into a "log" folder under the database directory. Each
        /// write creates the folder first, so writes still work if the folder is removed while the
        /// program runs. The caller fixes the file names, so a later run overwrites earlier files
        /// that have the same name.
        /// </summary>
        private static class DBG
        {
            /// <summary>
            /// Reading Database.DBDir runs Database's static constructor, which creates the parent
            /// directory before this path is used.
            /// </summary>
            private static readonly string Logdir = Path.Combine(Database.DBDir, "log");
            internal static void CreateLogDir()
            {
                if (!Directory.Exists(Logdir))
                {
                    Directory.CreateDirectory(Logdir);
                }
            }
            /// <summary>
            /// Removes only *.txt and *.html files directly in the log folder. Other file types and
            /// subfolders stay.
            /// </summary>
            internal static void DeleteLog()
            {
                CreateLogDir();

                // *.txt, *.html のファイルを削除
                foreach (var x in Directory.EnumerateFiles(Logdir, "*.txt"))
                {
                    File.Delete(x);
                }
                foreach (var x in Directory.EnumerateFiles(Logdir, "*.html"))
                {
                    File.Delete(x);
                }
            }
            /// <summary>
            /// Overwrites any existing file of that name and writes the text as UTF-8.
            /// </summary>
            internal static void Save(string str, string fileName)
            {
                CreateLogDir();
                File.WriteAllText(Path.Combine(Logdir, fileName), str, Encoding.UTF8);
            }
            /// <summary>
            /// FileMode.Create truncates an existing file, and FileShare.Read lets other readers
            /// open the file while it is being written.
            /// </summary>
            internal static void Save(byte[] bytes, string fileName)
            {
                CreateLogDir();
                using (var stream = new FileStream(Path.Combine(Logdir, fileName), FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            /// <summary>
            /// Writes one key=value line per pair in list order, so repeated keys appear as
            /// repeated lines and a null value appears as "key=".
            /// </summary>
            internal static void Save(List<KeyValuePair<string, string>> param, string fileName)
            {
                CreateLogDir();
                using (var stream = new StreamWriter(Path.Combine(Logdir, fileName), false, Encoding.UTF8))
                {
                    foreach (var pair in param)
                    {
                        stream.WriteLine(pair.Key + "=" + pair.Value);
                    }
                }
            }
        }
        #endregion デバッグ用

        #region ハロワ検索アクセス
        /// <summary>
        /// Runs one search against the server and streams the results to the caller through three
        /// delegates supplied at construction. The search conditions and the DeepSearch choice are
        /// fixed per instance. Only Cancelled changes between runs, and it is cleared each time Run
        /// starts.
        /// </summary>
        internal class Accessor
        {
            /// <summary>
            /// Fetched first in Run with a GET. The shared client keeps the cookies from this
            /// response for the POSTs that follow.
            /// </summary>
            private static readonly string URL_Init = Gecado.SERVER + "/" + Gecado.SERVER_DIR + "/GECA110010.do?action=initDisp&screenId=GECA110010";
            /// <summary>
            /// Target of the multipart detail-entry POST and of every result-page POST.
            /// </summary>
            private static readonly string URL_Search = Gecado.SERVER + "/" + Gecado.SERVER_DIR + "/GECA110010.do";
            /// <summary>
            /// Target of the multipart POST that sends the detailed conditions from
            /// Build4SavingDetail.
            /// </summary>
            private static readonly string URL_SetDetail = Gecado.SERVER + "/" + Gecado.SERVER_DIR + "/GECA110030.do";

            /// <summary>
            /// When true, each job costs one extra GET for its detail page before it is handed to
            /// the caller.
            /// </summary>
            private readonly bool DeepSearch;
            /// <summary>
            /// Read for every request of a run. The page requests rebuild the common parameters
            /// from it each time, so changing it while Run is active changes the later page
            /// requests.
            /// </summary>
            private readonly SearchParam SearchParam;

            /// <summary>
            /// Set by Cancel and cleared at the start of Run. Run tests it only after each of its
            /// first three requests. Inside the job loops, only a false return from a callback ends
            /// the run early.
            /// </summary>
            internal bool Cancelled { get; private set; }

            /// <summary>
            /// Returning false stops Run after the count is known and before any job is delivered.
            /// </summary>
            internal delegate bool ReceivedJobCountDelegate(int foundJobCount);
            /// <summary>
            /// Receives the normalised text of the page's msg_area element. Run returns right after
            /// calling it.
            /// </summary>
            internal delegate void ReceivedServerMessageDelegate(string msg);
            /// <summary>
            /// Return true to continue with the next job or page, or false to stop Run at once.
            /// </summary>
            internal delegate bool ReceivedJobItemDelegate(JobItem job);
            private readonly ReceivedJobCountDelegate OnReceivedJobCount;
            private readonly ReceivedServerMessageDelegate OnReceivedServerMessage;
            private readonly ReceivedJobItemDelegate OnReceivedJobItem;

            internal Accessor(SearchParam searchParam, bool deepSearch, ReceivedJobItemDelegate onReceivedJobItem, ReceivedJobCountDelegate onReceivedJobCount, ReceivedServerMessageDelegate onReceivedServerMessage)
            {
                SearchParam = searchParam;
                DeepSearch = deepSearch;
                OnReceivedJobItem = onReceivedJobItem;
                OnReceivedJobCount = onReceivedJobCount;
                OnReceivedServerMessage = onReceivedServerMessage;
            }

            /// <summary>
            /// Sets the flag and cancels every pending request on the shared HttpClient, including
            /// requests started by other Accessor instances. A GetHtml call that is interrupted
            /// throws ServerAccessException, and Run does not catch it, so it reaches Run's caller.
            /// </summary>
            internal void Cancel()
            {
                Cancelled = true;
                Gecado.Client.CancelPendingRequests();
            }

            /// <summary>
            /// Sends the requests in a fixed order: the initial GET, the detail-entry POST, the
            /// saving-detail POST, then the first results page and each following page while a next
            /// button is enabled. Each step depends on the cookies set by the ones before it, so
            /// the order cannot change. Any exception from GetHtml or a builder ends the run and
            /// reaches the caller.
            /// </summary>
            internal void Run()
            {
                Cancelled = false;

                {
                    // Clears the .txt and .html logs of the previous run before this run writes
                    // its numbered files.
                    DBG.DeleteLog();

                    // + 初期表示
                    var html = Gecado.GetHtml(URL_Init);
                    // Log names start with a step prefix from 00 to 04, so a directory listing
                    // shows the requests in the order they were sent.
                    DBG.Save(html, "00_InitPage.html");
                    if (Cancelled) { return; }

                    // + 【詳細入力】を挟まないと、隠しフィールドが埋まらずに検索NG。
                    {
                        // - 【詳細入力】にPOST (QUERY_STRING地獄のため、セッションに一時情報を保存すると思われる) (双方向)
                        var postParam = SearchParam.Build4EnteringDetail();
                        DBG.Save(postParam, "01_EnteringDetail.post.txt");
                        // The returned page is logged and not parsed. Only the request's effect on
                        // the server side matters to the steps that follow.
                        var detailedhtml = Gecado.GetHtml(URL_Search, postParam, PostMethod.MultipartFormData);
                        DBG.Save(detailedhtml, "01_EnteringDetail.html");
                        if (Cancelled) { return; }
                    }

                    // + 【閲覧】条件を保存
                    {
                        // - 検索条件を保存  "/kensaku/GECA110030.do?screenId=GECA110010"
                        var postParam = SearchParam.Build4SavingDetail();
                        DBG.Save(postParam, "02_SavingDetail.post.txt");
                        // The conditions sent here, such as holidays, insurance and working hours,
                        // are not included again in the page requests below.
                        var savedhtml = Gecado.GetHtml(URL_SetDetail, postParam, PostMethod.MultipartFormData);
                        DBG.Save(savedhtml, "02_SavingDetail.html");
                        if (Cancelled) { return; }
                    }

                    // + 検索1ページ目
                    {
                        // - 求人情報 検索結果一覧
                        var postParam = SearchParam.Build4SearchFirst();
                        DBG.Save(postParam, "03_SearchFirst.post.txt");
                        // Unlike the two multipart steps above, the first results page is sent as
                        // a form-urlencoded POST.
                        var howtolookhtml = Gecado.GetHtml(URL_Search, postParam);
                        DBG.Save(howtolookhtml, "03_SearchFirst.html");
                        var parser = new DocParser(howtolookhtml);

                        // エラーチェック
                        string msg_area;
                        // Any page that has a msg_area element, even an empty one, is treated as a
                        // server message. The run then ends without calling the job-count
                        // callback.
                        if (parser.GetMsgArea(out msg_area))
                        {
                            OnReceivedServerMessage(msg_area);
                            return;
                        }

                        // 検索件数
                        var jobCount = parser.GetJobCount();
                        // Read from the first page before any job is delivered, so the paging loop
                        // below knows whether a second page exists.
                        bool nextExists = parser.NextExists();

                        if (!OnReceivedJobCount(jobCount)) { return; }

                        // 各求人を列挙
                        foreach (var jobdic in parser.EnumJob())
                        {
                            var job = new JobItem(jobdic);

                            // Detail values are merged before ComplementExtraInfo, so the salary
                            // and job-class derivations see the dictionary after any detail value
                            // has replaced a list value with the same key.
                            if (DeepSearch) { GetDetailInfo(job); }
                            job.ComplementExtraInfo();

                            if (!OnReceivedJobItem(job)) { return; }
                        }

                        // 次のページ
                        for (int i = 0; nextExists; i++)
                        {
                            // Every follow-up request passes the job count read from the first
                            // page.
                            var postParamNext = SearchParam.Build4SearchNext(jobCount, i + 2);
                            DBG.Save(postParamNext, string.Format("04_SearchNext[{0:D3}].post.txt", i));
                            var howtolookhtml2 = Gecado.GetHtml(URL_Search, postParamNext);
                            DBG.Save(howtolookhtml2, string.Format("04_SearchNext[{0:D3}].html", i));
                            var parser2 = new DocParser(howtolookhtml2);

                            foreach (var jobdic in parser2.EnumJob())
                            {
                                var job = new JobItem(jobdic);

                                if (DeepSearch) { GetDetailInfo(job); }
                                job.ComplementExtraInfo();

                                if (!OnReceivedJobItem(job)) { return; }
                            }

                            // Taken from each page after all its jobs have been delivered. A page
                            // without the ID_form_1 form reads as having no next page, which ends
                            // the loop.
                            nextExists = parser2.NextExists();
                        }
                    }
                }
            }
            /// <summary>
            /// Fetches the job's 詳細URL with a GET and writes each extracted pair into the job
            /// through AddOrReplace, overwriting existing keys. DocParser.GetDetailInfo yields
            /// lazily, so parsing and copying happen together within this loop.
            /// </summary>
            private void GetDetailInfo(JobItem job)
            {
                var detailhtml = Gecado.GetHtml((string)job["詳細URL"]);
                foreach (var pair in DocParser.GetDetailInfo(detailhtml))
                {
                    job.AddOrReplace(pair.Key, pair.Value);
                }
            }
        }
        #endregion ハロワ検索アクセス

        #region データベース
        /// <summary>
        /// Holds one SQLite connection to DBName and the scripting object used to classify jobs.
        /// The master tables are reference data filled from CSV files, TBL_LASTGUI keeps GUI
        /// values, and TBL_VERSION records which master version is loaded. Dispose closes the
        /// connection and the scripting object together.
        /// </summary>
        internal class Database : IDisposable
        {
            /// <summary>
            /// The Harotaro folder under the roaming application-data folder. The static
            /// constructor creates it before any instance opens the database file.
            /// </summary>
            internal static readonly string DBDir;
            internal static readonly string DBName;
            private SQLiteConnection Conn;
            private LuaScripting Scripting;

            /// <summary>
            /// Runs before the first access to DBDir or DBName, including DBG's access, so the
            /// folder exists before any log or database file is written into it.
            /// </summary>
            static Database()
            {
                DBDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Harotaro");
                DBName = Path.Combine(Gecado.Database.DBDir, "Gecado.dat");
                Directory.CreateDirectory(DBDir);
            }

            /// <summary>
            /// Opens the database, compares the first line of the bundled Version.dat with the
            /// stored version, and if they differ deletes and rebuilds the whole file from the
            /// master CSVs. The scripting object is set up last, after the data is in place.
            /// </summary>
            internal Database()
            {
                Open();

                // Master data
                // バージョンが保存済みのバージョンと異なればMasterを再読込
                var mastersDir = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "master");
                // Only the first line of Version.dat counts. An empty file leaves newVer as "",
                // which equals the value read from a database with no version row, so in that case
                // no masters are loaded.
                var newVer = "";
                foreach (var line in File.ReadLines(Path.Combine(mastersDir, "Version.dat")))
                {
                    newVer = line;
                    break;
                }
                // Stays "" when no row exists, as right after the file has been created.
                var oldVer = "";
                using (var cmd = this.Conn.CreateCommand())
                {
                    cmd.CommandText = "select VERSION from TBL_VERSION where ID='DB'";
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            oldVer = (string)reader["VERSION"];
                        }
                    }
                }
                // Any difference, newer or older, discards the whole file, TBL_LASTGUI included,
                // and rebuilds it.
                if (newVer != oldVer)
                {
                    // Close must come first so the file is no longer open when File.Delete runs.
                    // Open then recreates the empty tables that ReloadAllMasters fills.
                    Close();
                    File.Delete(DBName);
                    Open();
                    ReloadAllMasters(mastersDir, newVer);
                }

                // Created after any reload. During construction Scripting is still null when Close
                // runs above, so Close has nothing to dispose there.
                Scripting = new LuaScripting();
                // GetJobClass passes its work to this object, so it must be initialised before any
                // JobItem calls DB.GetJobClass.
                Scripting.Init("Script.lua");
            }

            /// <summary>
            /// Closes the connection and disposes the scripting object. Conn is null afterwards, so
            /// later queries on this instance fail.
            /// </summary>
            public void Dispose()
            {
                Close();
            }

            /// <summary>
            /// With a plain Data Source path, SQLite creates the file if it is missing.
            /// CreateTablesIfNotExists then ensures every table and index exists, so later queries
            /// can rely on the schema.
            /// </summary>
            private void Open()
            {
                Conn = new SQLiteConnection("Data Source=" + DBName);
                Conn.Open();
                CreateTablesIfNotExists();
            }
            /// <summary>
            /// A second call finds Conn and Scripting null and does nothing more than set Scripting
            /// to null again.
            /// </summary>
            private void Close()
            {
                if (Conn != null)
                {
                    Conn.Close();
                    Conn.Dispose();
                    Conn = null;

                    // Forces a collection and waits for finalizers so that finalizable objects
                    // tied to the closed connection release the file before File.Delete runs in
                    // the constructor.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                Scripting?.Dispose();
                Scripting = null;
            }

            internal static void OpenFolder()
            {
                // Helpers.OpenWithShell receives the data folder, which holds the database file
                // and the log subfolder.
                Helpers.OpenWithShell(DBDir);
            }

            /// <summary>
            /// Passes job text to the scripting object created in the constructor and returns its
            /// answer unchanged.
            /// </summary>
            internal string GetJobClass(string jobContent)
            {
                return Scripting.GetJobClass(jobContent);
            }

            /// <summary>
            /// SQLite keeps one transaction per connection, so commands created from Conn while
            /// this transaction is open run inside it.
            /// </summary>
            internal SQLiteTransaction BeginTransaction()
            {
                return Conn.BeginTransaction();
            }
            internal void Commit(SQLiteTransaction tr)
            {
                tr.Commit();
            }
            /// <summary>
            /// The query may hold several statements separated by semicolons, as in the
            /// table-plus-index strings below. It runs directly on the shared connection.
            /// </summary>
            private void ExecuteNonQuery(string query)
            {
                using (var cmd = new SQLiteCommand(query, Conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            /// <summary>
            /// Every statement uses "if not exists", so running this on an existing file changes
            /// nothing. It runs on every Open, including the reopen after a version change.
            /// </summary>
            private void CreateTablesIfNotExists()
            {
                // Holds one row per ID. ReloadAllMasters writes the row with ID 'DB', and the
                // constructor reads it.
                ExecuteNonQuery("create table if not exists TBL_VERSION (ID text primary key,VERSION text not null);");

                ExecuteNonQuery("create table if not exists TBL_TODOFUKEN (PID text primary key,NAME text not null,VISIBLE boolean);");
                // The unique index on (PID,MID) is what lets the "on conflict(PID,MID)" upsert in
                // ImportSikuchoson work, because SQLite requires a conflict target to match a
                // unique index or key. MID alone is also the primary key, so each MID must be
                // unique across all PID values.
                ExecuteNonQuery("create table if not exists TBL_SIKUCHOSON (PID text not null,MID text primary key,NAME text not null,VISIBLE boolean);create unique index if not exists IDX_PMID on TBL_SIKUCHOSON(PID,MID);");

                ExecuteNonQuery("create table if not exists TBL_SYOKUSYU_1 (SS1 text primary key,NAME text not null,VISIBLE boolean);");
                // The upsert in ImportSyokusyu2 targets (SS1,SS2), which matches IDX_SS2.
                ExecuteNonQuery("create table if not exists TBL_SYOKUSYU_2 (SS1 text not null,SS2 text not null,NAME text not null,VISIBLE boolean);create unique index if not exists IDX_SS2 on TBL_SYOKUSYU_2(SS1,SS2);");

                ExecuteNonQuery("create table if not exists TBL_SYOKUGYO_1 (SG1 text primary key,NAME text not null,VISIBLE boolean);");
                // SG2 alone is the key, so ImportSyokugyo2 targets conflict(SG2) and also rewrites
                // SG1 when it updates a row.
                ExecuteNonQuery("create table if not exists TBL_SYOKUGYO_2 (SG1 text not null,SG2 text primary key,NAME text not null,VISIBLE boolean);");
                ExecuteNonQuery("create table if not exists TBL_SYOKUGYO_3 (SG2 text not null,SG3 text not null,NAME text not null,VISIBLE boolean);create unique index if not exists IDX_SG3 on TBL_SYOKUGYO_3(SG2,SG3);");
                // Each row is identified by the triple (SG2,SG3,SG4) through IDX_SG4, which
                // ImportSyokugyo4 uses as its conflict target.
                ExecuteNonQuery("create table if not exists TBL_SYOKUGYO_4 (SG2 text not null,SG3 text not null,SG4 text not null,NAME text not null,VISIBLE boolean);create unique index if not exists IDX_SG4 on TBL_SYOKUGYO_4(SG2,SG3,SG4);");

                ExecuteNonQuery("create table if not exists TBL_SANGYO_1 (SA1 text primary key,NAME text not null,VISIBLE boolean);");
                // SA1 and SA2 have no declared type, so SQLite stores the CSV text values there as
                // they are.
                ExecuteNonQuery("create table if not exists TBL_SANGYO_2 (SA1 not null,SA2 primary key,NAME text not null,VISIBLE boolean);");

                ExecuteNonQuery("create table if not exists TBL_SIKAKU_1 (SI1 text primary key,NAME text not null,VISIBLE boolean);");
                ExecuteNonQuery("create table if not exists TBL_SIKAKU_2 (SI1 not null,SI2 primary key,NAME text not null,VISIBLE boolean);");
                ExecuteNonQuery("create table if not exists TBL_SIKAKU_3 (SI2 not null,SI3 not null,NAME text not null,VISIBLE boolean);create unique index if not exists IDX_SI3 on TBL_SIKAKU_3(SI2,SI3);");

                // VALUE has text affinity, so integers saved by SaveLastGui are stored as text,
                // and the (string) cast in GetLastGui can read them.
                ExecuteNonQuery("create table if not exists TBL_LASTGUI (KEY primary key,VALUE text);");

                // MIN and MAX have integer affinity, so CSV text that looks like an integer is
                // stored as an integer and GetSalaryClass compares numerically. MIN is the primary
                // key and MAX is unique, so no two bands can share a bound.
                ExecuteNonQuery("create table if not exists TBL_SALARYCLASS (MIN int primary key,MAX int unique not null,NAME text);create unique index if not exists IDX_SALARYCLASS on TBL_SALARYCLASS(MIN,MAX);");
            }
            /// <summary>
            /// Imports fourteen CSVs in a fixed order inside one transaction and writes the version
            /// row last. If any import throws, Commit is never reached and disposing the
            /// transaction rolls it back, so the version row stays absent and the next construction
            /// tries the reload again.
            /// </summary>
            private void ReloadAllMasters(string srcDir, string newVersion)
            {
                using (var tr = BeginTransaction())
                {
                    // Each file is opened read-only with FileShare.Read. A missing file throws
                    // here, which aborts the whole reload.
                    using (var fs = new FileStream(Path.Combine(srcDir, "都道府県.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportTodofuken(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "市区町村.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSikuchoson(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "職種大分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSyokusyu1(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "職種小分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSyokusyu2(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "職業大分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSyokugyo1(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "職業中分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSyokugyo2(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "職業小分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSyokugyo3(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "職業細分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSyokugyo4(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "産業大分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSangyo1(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "産業小分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSangyo2(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "免許資格大分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSikaku1(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "免許資格中分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSikaku2(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "免許資格小分類.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSikaku3(fs);
                    }
                    using (var fs = new FileStream(Path.Combine(srcDir, "賃金区分.csv"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        ImportSalaryClass(fs);
                    }
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        // Upsert keyed on ID, so an existing 'DB' row is updated in place.
                        cmd.CommandText = "insert into TBL_VERSION (ID,VERSION) values ('DB',@VERSION) on conflict(ID) do update set VERSION=@VERSION";
                        cmd.Parameters.AddWithValue("@VERSION", newVersion);
                        cmd.ExecuteNonQuery();
                    }
                    tr.Commit();
                }
            }

            /// <summary>
            /// Yields parsed rows lazily, so the parser reads the stream only while the caller
            /// enumerates. Quoted fields may contain commas, and surrounding whitespace is kept.
            /// Every row with exactly columnCount fields is yielded, a first row included.
            /// </summary>
            private static IEnumerable<string[]> EnumCsvLine(Stream srcStream, int columnCount, Encoding encoding = null)
            {
                using (var parser = new TextFieldParser(srcStream, encoding ?? Encoding.UTF8))
                {
                    parser.SetDelimiters(",");
                    parser.TextFieldType = FieldType.Delimited;
                    parser.HasFieldsEnclosedInQuotes = true;
                    parser.TrimWhiteSpace = false;
                    // row goes up at the top of each pass, so skipped records are counted too. For
                    // example, a mismatched third record is reported as 3 in the trace message.
                    for (var row = 0; !parser.EndOfData;)
                    {
                        row++;
                        var lines = parser.ReadFields();
                        if (lines.Length != columnCount)
                        {
                            Trace.WriteLine(string.Format("カラム数不一致のためこの行({0})は処理しません。", row));
                            continue;
                        }
                        yield return lines;
                    }
                }
            }
            /// <summary>
            /// Reads two columns, PID and NAME. New rows are inserted as visible, and an existing
            /// PID only has its NAME changed, so a VISIBLE value already stored is kept. A failure
            /// is rethrown with cnt and only the original message text.
            /// </summary>
            internal void ImportTodofuken(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 2))
                        {
                            // cnt counts only the rows EnumCsvLine yields, so it is the position
                            // among accepted rows. For example, the second good row after one
                            // skipped row gives 2, which can be lower than its place in the file.
                            cnt++;
                            cmd.CommandText = "insert into TBL_TODOFUKEN (PID,NAME,VISIBLE) values (@PID,@NAME,1) on conflict(PID) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@PID", args[0]);
                            cmd.Parameters.AddWithValue("@NAME", args[1]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, PID, MID and NAME, and upserts keyed on the (PID,MID) pair. It
            /// follows the same counting and error wrapping as ImportTodofuken.
            /// </summary>
            internal void ImportSikuchoson(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SIKUCHOSON (PID,MID,NAME,VISIBLE) values (@PID,@MID,@NAME,1) on conflict(PID,MID) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@PID", args[0]);
                            cmd.Parameters.AddWithValue("@MID", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads two columns, SS1 and NAME, into TBL_SYOKUSYU_1, following the same pattern as
            /// ImportTodofuken.
            /// </summary>
            internal void ImportSyokusyu1(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 2))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SYOKUSYU_1 (SS1,NAME,VISIBLE) values (@SS1,@NAME,1) on conflict(SS1) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SS1", args[0]);
                            cmd.Parameters.AddWithValue("@NAME", args[1]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, SS1, SS2 and NAME. The conflict target is the pair, so the same
            /// SS2 may appear under different SS1 values.
            /// </summary>
            internal void ImportSyokusyu2(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SYOKUSYU_2 (SS1,SS2,NAME,VISIBLE) values (@SS1,@SS2,@NAME,1) on conflict(SS1,SS2) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SS1", args[0]);
                            cmd.Parameters.AddWithValue("@SS2", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads two columns, SG1 and NAME, into TBL_SYOKUGYO_1, following the same pattern as
            /// ImportTodofuken.
            /// </summary>
            internal void ImportSyokugyo1(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 2))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SYOKUGYO_1 (SG1,NAME,VISIBLE) values (@SG1,@NAME,1) on conflict(SG1) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SG1", args[0]);
                            cmd.Parameters.AddWithValue("@NAME", args[1]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, SG1, SG2 and NAME. The conflict is on SG2 alone, so when an
            /// existing SG2 appears under a different SG1 in the CSV, the row is reassigned to that
            /// SG1 instead of being duplicated.
            /// </summary>
            internal void ImportSyokugyo2(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SYOKUGYO_2 (SG1,SG2,NAME,VISIBLE) values (@SG1,@SG2,@NAME,1) on conflict(SG2) do update set SG1=@SG1,NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SG1", args[0]);
                            cmd.Parameters.AddWithValue("@SG2", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, SG2, SG3 and NAME, with the pair as the conflict target. This
            /// level has no SG1 column and links to TBL_SYOKUGYO_2 through SG2.
            /// </summary>
            internal void ImportSyokugyo3(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SYOKUGYO_3 (SG2,SG3,NAME,VISIBLE) values (@SG2,@SG3,@NAME,1) on conflict(SG2,SG3) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SG2", args[0]);
                            cmd.Parameters.AddWithValue("@SG3", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads four columns, SG2, SG3, SG4 and NAME, and upserts on the triple.
            /// </summary>
            internal void ImportSyokugyo4(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 4))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SYOKUGYO_4 (SG2,SG3,SG4,NAME,VISIBLE) values (@SG2,@SG3,@SG4,@NAME,1) on conflict(SG2,SG3,SG4) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SG2", args[0]);
                            cmd.Parameters.AddWithValue("@SG3", args[1]);
                            cmd.Parameters.AddWithValue("@SG4", args[2]);
                            cmd.Parameters.AddWithValue("@NAME", args[3]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads two columns, SA1 and NAME, into TBL_SANGYO_1, following the same pattern as
            /// ImportTodofuken.
            /// </summary>
            internal void ImportSangyo1(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 2))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SANGYO_1 (SA1,NAME,VISIBLE) values (@SA1,@NAME,1) on conflict(SA1) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SA1", args[0]);
                            cmd.Parameters.AddWithValue("@NAME", args[1]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, SA1, SA2 and NAME. The conflict is on SA2 alone, so an update
            /// also rewrites SA1.
            /// </summary>
            internal void ImportSangyo2(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SANGYO_2 (SA1,SA2,NAME,VISIBLE) values (@SA1,@SA2,@NAME,1) on conflict(SA2) do update set SA1=@SA1,NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SA1", args[0]);
                            cmd.Parameters.AddWithValue("@SA2", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads two columns, SI1 and NAME, into TBL_SIKAKU_1, following the same pattern as
            /// ImportTodofuken.
            /// </summary>
            internal void ImportSikaku1(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 2))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SIKAKU_1 (SI1,NAME,VISIBLE) values (@SI1,@NAME,1) on conflict(SI1) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SI1", args[0]);
                            cmd.Parameters.AddWithValue("@NAME", args[1]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, SI1, SI2 and NAME. The conflict is on SI2 alone, so an update
            /// also rewrites SI1.
            /// </summary>
            internal void ImportSikaku2(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SIKAKU_2 (SI1,SI2,NAME,VISIBLE) values (@SI1,@SI2,@NAME,1) on conflict(SI2) do update set SI1=@SI1,NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SI1", args[0]);
                            cmd.Parameters.AddWithValue("@SI2", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, SI2, SI3 and NAME, with the pair as the conflict target. This
            /// level links to TBL_SIKAKU_2 through SI2.
            /// </summary>
            internal void ImportSikaku3(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SIKAKU_3 (SI2,SI3,NAME,VISIBLE) values (@SI2,@SI3,@NAME,1) on conflict(SI2,SI3) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@SI2", args[0]);
                            cmd.Parameters.AddWithValue("@SI3", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }
            /// <summary>
            /// Reads three columns, MIN, MAX and NAME; this table has no VISIBLE column. A row
            /// whose MIN matches an existing band but with a different MAX breaks the primary key
            /// instead of hitting the (MIN,MAX) conflict target, so the import throws.
            /// </summary>
            internal void ImportSalaryClass(Stream srcStream)
            {
                int cnt = 0;
                try
                {
                    using (var cmd = this.Conn.CreateCommand())
                    {
                        foreach (var args in EnumCsvLine(srcStream, 3))
                        {
                            cnt++;
                            cmd.CommandText = "insert into TBL_SALARYCLASS (MIN,MAX,NAME) values (@MIN,@MAX,@NAME) on conflict(MIN,MAX) do update set NAME=@NAME";
                            cmd.Parameters.AddWithValue("@MIN", args[0]);
                            cmd.Parameters.AddWithValue("@MAX", args[1]);
                            cmd.Parameters.AddWithValue("@NAME", args[2]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}行目処理中の例外: {1}", cnt, exc.Message));
                }
            }

            /// <summary>
            /// Lazy: the command and reader stay open until the caller finishes or disposes the
            /// enumeration. Yields (PID, NAME) for visible rows, ordered by PID as text.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumTodofuken()
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select PID,NAME from TBL_TODOFUKEN where VISIBLE=1 order by PID";
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["PID"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (MID, NAME) for the visible municipalities under the given prefecture code,
            /// ordered by MID. An unknown code yields nothing.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumSikuchoson(string tdfkCode)
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select MID,NAME from TBL_SIKUCHOSON where VISIBLE=1 and PID=@PID order by MID";
                    cmd.Parameters.AddWithValue("@PID", tdfkCode);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["MID"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (SA1, NAME) for the visible top-level industry rows, ordered by SA1. Like the
            /// other Enum methods, the reader stays open while the caller enumerates.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumSangyo1()
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select SA1,NAME from TBL_SANGYO_1 where VISIBLE=1 order by SA1";
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["SA1"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (SA2, NAME) for the visible rows under the given SA1 code. An unknown code
            /// yields nothing.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumSangyo2(string sang1Code)
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select SA2,NAME from TBL_SANGYO_2 where VISIBLE=1 and SA1=@SA1 order by SA2";
                    cmd.Parameters.AddWithValue("@SA1", sang1Code);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["SA2"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (SS1, NAME) for the visible rows of TBL_SYOKUSYU_1, ordered by SS1.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumSyokusyu1()
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select SS1,NAME from TBL_SYOKUSYU_1 where VISIBLE=1 order by SS1";
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["SS1"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (SS2, NAME) for the visible rows whose SS1 equals the argument. The parameter
            /// name sang1Code stands for an SS1 value here.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumSyokusyu2(string sang1Code)
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select SS2,NAME from TBL_SYOKUSYU_2 where VISIBLE=1 and SS1=@SS1 order by SS2";
                    cmd.Parameters.AddWithValue("@SS1", sang1Code);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["SS2"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (SI1, NAME) for the visible rows of TBL_SIKAKU_1, ordered by SI1.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumMenkyoSikaku1()
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select SI1,NAME from TBL_SIKAKU_1 where VISIBLE=1 order by SI1";
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["SI1"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (SI2, NAME) for the visible rows under the given SI1 code.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumMenkyoSikaku2(string s1Code)
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select SI2,NAME from TBL_SIKAKU_2 where VISIBLE=1 and SI1=@SI1 order by SI2";
                    cmd.Parameters.AddWithValue("@SI1", s1Code);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["SI2"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Yields (SI3, NAME) for the visible rows under the given SI2 code. Together with the
            /// two methods above, this lets callers walk the three levels one code at a time.
            /// </summary>
            internal IEnumerable<Tuple<string, string>> EnumMenkyoSikaku3(string s2Code)
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select SI3,NAME from TBL_SIKAKU_3 where VISIBLE=1 and SI2=@SI2 order by SI3";
                    cmd.Parameters.AddWithValue("@SI2", s2Code);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var tpl = Tuple.Create((string)reader["SI3"], (string)reader["NAME"]);
                            yield return tpl;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the stored text for key, or defaultValue when no row exists. With the null
            /// default, callers can tell "never saved" apart from an empty string.
            /// </summary>
            internal string GetLastGui(string key, string defaultValue = null)
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select VALUE from TBL_LASTGUI where KEY=@KEY LIMIT 1";
                    cmd.Parameters.AddWithValue("@KEY", key);
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return (string)reader["VALUE"];
                        }
                    }
                }
                return defaultValue;
            }
            internal bool GetLastGuiBool(string key, bool defaultValue = false)
            {
                int i;
                // The default is turned into "1" or "0", so a missing row parses back to that
                // default. A stored "1" gives true, a stored "2" gives false, and a stored "x"
                // gives defaultValue.
                if (int.TryParse(GetLastGui(key, defaultValue ? "1" : "0"), out i))
                {
                    return i == 1;
                }
                return defaultValue;
            }
            internal int GetLastGuiInt(string key, int defaultValue = 0)
            {
                int i;
                // A stored "42" gives 42. A missing row round-trips defaultValue through its
                // string form, and text that does not parse also gives defaultValue.
                if (int.TryParse(GetLastGui(key, defaultValue.ToString()), out i))
                {
                    return i;
                }
                return defaultValue;
            }
            /// <summary>
            /// The upsert on KEY keeps exactly one row per key. A failure is rethrown with
            /// key=value placed before the original message.
            /// </summary>
            internal void SaveLastGui(string key, int value)
            {
                try
                {
                    using (var cmd = Conn.CreateCommand())
                    {
                        cmd.CommandText = "insert into TBL_LASTGUI (KEY,VALUE) values (@KEY,@VALUE) on conflict(KEY) do update set VALUE=@VALUE";
                        cmd.Parameters.AddWithValue("@KEY", key);
                        cmd.Parameters.AddWithValue("@VALUE", value);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(string.Format("{0}={1} 保存中の例外: {2}", key, value, exc.Message));
                }
            }
            /// <summary>
            /// Stores 1 or 0, the form GetLastGuiBool reads back.
            /// </summary>
            internal void SaveLastGui(string key, bool value)
            {
                SaveLastGui(key, value ? 1 : 0);
            }
            /// <summary>
            /// Same upsert as the int overload. The text is stored as given, and GetLastGui returns
            /// it unchanged.
            /// </summary>
            internal void SaveLastGui(string key, string value)
            {
                try
                {
                    using (var cmd = Conn.CreateCommand())
                    {
                        cmd.CommandText = "insert into TBL_LASTGUI (KEY,VALUE) values (@KEY,@VALUE) on conflict(KEY) do update set VALUE=@VALUE";
                        cmd.Parameters.AddWithValue("@KEY", key);
                        cmd.Parameters.AddWithValue("@VALUE", value);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception(key + "=" + value + " 保存中の例外: " + exc.Message);
                }
            }

            /// <summary>
            /// A band matches when MIN &lt; salary &lt;= MAX, so the lower bound is exclusive. With
            /// bands (0,150000] and (150000,200000], a salary of 150000 falls in the first band and
            /// 150001 in the second. Without an order clause, overlapping bands return whichever
            /// row SQLite reads first, and no match gives "".
            /// </summary>
            internal string GetSalaryClass(int salary)
            {
                using (var cmd = Conn.CreateCommand())
                {
                    cmd.CommandText = "select NAME from TBL_SALARYCLASS where MIN<@SALARY and MAX>=@SALARY";
                    cmd.Parameters.AddWithValue("@SALARY", salary);
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return (string)reader["NAME"];
                        }
                    }
                }
                return "";
            }
        }
        #endregion データベース

        #region ハロワHTML解析
        /// <summary>
        /// Parses one HTML page once, in the constructor, and answers every later query from that
        /// parsed tree. Element ids and class attribute strings are matched exactly.
        /// </summary>
        internal class DocParser
        {
            private readonly AngleSharp.Html.Parser.HtmlParser Parser = new AngleSharp.Html.Parser.HtmlParser();
            private readonly IHtmlDocument Parsed;

            internal DocParser(string html)
            {
                this.Parsed = Parser.ParseDocument(html);
            }

            /// <summary>
            /// Reads the value attribute of the element with id ID_kyujinkensu and returns 0 when
            /// the element is missing or the value is not an integer.
            /// </summary>
            internal int GetJobCount()
            {
                var el = Parsed.GetElementById("ID_kyujinkensu");
                int num;
                if (el != null && int.TryParse(el.GetAttribute("value"), out num))
                {
                    return num;
                }
                return 0;
            }
            /// <summary>
            /// Returns true whenever the element exists, even if it is empty, and msg_area is ""
            /// when it does not.
            /// </summary>
            internal bool GetMsgArea(out string msg_area)
            {
                msg_area = "";
                var el = Parsed.GetElementById("msg_area");
                if (el == null) { return false; }

                msg_area = NormalizeValue(el.InnerHtml);
                return true;
            }
            /// <summary>
            /// Looks only at inputs inside ID_form_1, and the first input named fwListNaviBtnNext
            /// decides the result. A missing form or button gives false.
            /// </summary>
            internal bool NextExists()
            {
                var el = Parsed.GetElementById("ID_form_1");
                if (el != null)
                {
                    foreach (var e in el.GetElementsByTagName("input"))
                    {
                        var input = e as IHtmlInputElement;
                        if (input != null)
                        {
                            if (input.Name == "fwListNaviBtnNext")
                            {
                                return !input.IsDisabled;
                            }
                        }
                    }
                }
                return false;
            }
            /// <summary>
            /// Yields one dictionary per table whose class attribute is exactly "kyujin mt1
            /// noborder"; ClassName compares the whole string, so the same classes in a different
            /// order do not match. Every value stored is a string, and a missing ID_form_1 yields
            /// nothing.
            /// </summary>
            internal IEnumerable<Dictionary<string, object>> EnumJob()
            {
                var el = Parsed.GetElementById("ID_form_1");
                if (el == null) { yield break; }

                foreach (var tableEl in el.GetElementsByTagName("table").Where(x => x.ClassName == "kyujin mt1 noborder"))
                {
                    var dic = new Dictionary<string, object>();

                    // 職種
                    foreach (var trOccupation in tableEl.GetElementsByTagName("tr").Where(x => x.ClassName == "kyujin_head"))
                    {
                        foreach (var tdOccupation in trOccupation.GetElementsByTagName("td").Where(x => x.ClassName == "m13 fs1"))
                        {
                            var divColl = tdOccupation.GetElementsByTagName("div");
                            if (divColl.Length > 0)
                            {
                                // The raw InnerHtml is kept without normalising, so any markup
                                // inside the div stays. If several cells match, the last one wins.
                                dic["職種"] = divColl[0].InnerHtml;
                            }
                        }
                    }

                    // 各項目
                    foreach (var trItem in tableEl.GetElementsByTagName("tr").Where(x => x.ClassName == "border_new"))
                    {
                        var tdCollection = trItem.GetElementsByTagName("td");
                        // Rows with fewer than two cells are ignored, and a label that appears
                        // again overwrites the earlier value.
                        if (2 <= tdCollection.Length)
                        {
                            var key = NormalizeKey(tdCollection[0].InnerHtml);
                            dic[key] = NormalizeValue(tdCollection[1].InnerHtml.Trim());
                        }
                    }

                    // 詳細URL
                    foreach (var aEl in tableEl.GetElementsByTagName("a").Where(x => x.GetAttribute("id") == "ID_dispDetailBtn"))
                    {
                        var href = aEl.GetAttribute("href");
                        // For example, "./GECA110030.do?x=1" becomes SERVER +
                        // "/kensaku/GECA110030.do?x=1", because Remove(0,1) drops only the dot and
                        // keeps the slash. Any other href is stored unchanged.
                        if (href.StartsWith("./"))
                        {
                            href = Gecado.SERVER + "/" + Gecado.SERVER_DIR + href.Remove(0, 1);
                        }
                        dic["詳細URL"] = href;
                    }

                    yield return dic;
                }
            }
            /// <summary>
            /// Keeps the label text before the first "&lt;div&gt;", compared case-insensitively;
            /// for example "賃金&lt;div&gt;(説明)&lt;/div&gt;" becomes "賃金". Nothing is trimmed, so
            /// whitespace around the label stays part of the key.
            /// </summary>
            private static string NormalizeKey(string key)
            {
                var pos = key.IndexOf("<div>", StringComparison.OrdinalIgnoreCase);
                if (0 <= pos)
                {
                    key = key.Substring(0, pos);
                }
                return key;
            }
            /// <summary>
            /// Turns a fragment of HTML into plain lines. For example, "  a&lt;br&gt;b\t\r\n\n c "
            /// becomes "  a\nb" and " c", with the empty middle line dropped, joined as "  a\nb\n
            /// c\n", then trimmed to "a\nb\n c". Character references other than &amp;nbsp; are
            /// left as they appear in InnerHtml.
            /// </summary>
            private static string NormalizeValue(string value)
            {
                string normalized = "";
                foreach (var line in value.Split('\n'))
                {
                    var add = line;
                    add = add.Replace("\r", ""); // 改行なので除去
                    add = add.Replace("\t", ""); // 整形スペース
                    add = add.Replace("&nbsp;", " "); // 半角スペースに置き換える
                    // Only the exact "<br>" form becomes a line break. A "<br/>" or "<br />" is
                    // removed by the tag pattern below instead and leaves no break.
                    add = Regex.Replace(add, "<br>", "\n", RegexOptions.IgnoreCase);
                    // Matches a whole tag, including quoted attribute values that contain '>', so
                    // such a tag is removed as one unit.
                    var replaceTag = new Regex("<(\"[^\"]*\"|'[^']*'|[^'\">])*>");
                    add = replaceTag.Replace(add, ""); // その他タグ除去
                    if (!string.IsNullOrWhiteSpace(add))
                    {
                        // Only trailing whitespace is removed from each line, so leading spaces
                        // inside the text survive until the final Trim.
                        normalized += (add.TrimEnd() + "\n");
                    }
                }
                normalized = normalized.Trim();
                return normalized;
            }

            /// <summary>
            /// Parses the detail page and yields lazily in two passes. The first maps the listed
            /// div ids to fixed keys, and the second numbers the license entries found in "flex"
            /// divs. Pairs are produced only as the caller enumerates.
            /// </summary>
            internal static IEnumerable<KeyValuePair<string, string>> GetDetailInfo(string html)
            {
                Dictionary<string, string> id2key = new Dictionary<string, string>()
                {
                    {"ID_szci",                 "所在地"},
                    {"ID_FutsuMenkyo",          "普通自動車運転免許" },
                    {"ID_MenkyoSkkuNyuryoku",   "必要な免許・資格(補足)"},

                    {"ID_thkinRodoNissu",       "月平均労働日数"},
                    {"ID_tsknTat",              "通勤手当(説明)"},
                    {"ID_tsknTatTsuki",         "通勤手当(周期)"},
                    {"ID_tsknTatKingaku",       "通勤手当(金額)"},

                    {"ID_shokyuSd",             "昇給制度"},
                    {"ID_shokyuMaeNendoJisseki","昇給(前年度実績)"},
                    {"ID_sokkgSkrt",            "昇給金額／昇給率"},

                    {"ID_shoyoSdNoUmu",         "賞与制度の有無"},
                    {"ID_shoyoMaeNendoUmu",     "賞与(前年度実績)の有無"},

                    {"ID_jkgiRodoJn",           "時間外労働時間"},
                    {"ID_thkinJkgiRodoJn",      "月平均時間外労働時間"},
                    {"ID_sanrokuKyotei",        "36協定における特別条項"},

                    {"ID_kyukeiJn",             "休憩時間"},
                    {"ID_nenkanKjsu",           "年間休日数"},
                    {"ID_kyjs",                 "休日詳細"},
                    {"ID_shukFtskSei",          "週休二日制"},
                    {"ID_kyjsSnta",             "休日その他"},

                    {"ID_nenjiYukyu",           "6ヶ月経過後の年次有給休暇日数"},
                };

                var parser = new AngleSharp.Html.Parser.HtmlParser();
                var doc = parser.ParseDocument(html);
                foreach (var x in doc.GetElementsByTagName("div"))
                {
                    var idAttr = x.GetAttribute("id");
                    string key;
                    // Ids not in the table are skipped. A repeated id yields its key again, and
                    // AddOrReplace then keeps the later value.
                    if (idAttr != null && id2key.TryGetValue(idAttr, out key))
                    {
                        var value = NormalizeValue(x.InnerHtml);
                        yield return new KeyValuePair<string, string>(key, value);
                    }
                }

                // Numbering starts at 1 and goes up only for entries with a name, so the keys stay
                // consecutive.
                var menkyoIndex = 1;
                foreach (var x in doc.GetElementsByTagName("div"))
                {
                    // The class attribute must be exactly "flex"; a div with more classes is
                    // skipped.
                    if (x.ClassName != "flex") { continue; }
                    string name = null;
                    string note = null;
                    foreach (var y in x.GetElementsByTagName("div"))
                    {
                        var idAttr2 = y.GetAttribute("id");
                        if (string.IsNullOrEmpty(idAttr2)) { continue; }
                        else if (idAttr2 == "ID_MenkyoSkkuMeisho")
                        {
                            name = NormalizeValue(y.InnerHtml);
                        }
                        else if (idAttr2 == "ID_MenkyoSkkuSel")
                        {
                            note = NormalizeValue(y.InnerHtml);
                        }
                    }
                    if (!string.IsNullOrEmpty(name))
                    {
                        // note is null only when there is no ID_MenkyoSkkuSel div. An empty one
                        // still adds " ()", so name "A" with an empty note gives "A ()".
                        var value = (note == null) ? name : name + " (" + note + ")";
                        var key = string.Format("必要な免許・資格({0})", menkyoIndex++);
                        yield return new KeyValuePair<string, string>(key, value);
                    }
                }
            }
        }
        #endregion ハロワHTML解析

        #region 求人情報アイテム
        /// <summary>
        /// Wraps one job's scraped fields, keyed by the site's labels, and adds derived keys that
        /// start with "_". Problems found while deriving are collected in Warnings instead of being
        /// thrown.
        /// </summary>
        internal class JobItem
        {
            private readonly Dictionary<string, object> JobInfo;

            /// <summary>
            /// Starts with an empty dictionary; fields are then added through AddOrReplace.
            /// </summary>
            internal JobItem()
            {
                JobInfo = new Dictionary<string, object>();
            }
            /// <summary>
            /// Stores the caller's dictionary itself, so derived keys added later are visible to
            /// anyone else holding that dictionary.
            /// </summary>
            internal JobItem(Dictionary<string, object> jobInfo)
            {
                JobInfo = jobInfo;
            }

            /// <summary>
            /// Returns "" for a missing key, so callers cannot tell a missing field from an empty
            /// one. The derived salary keys hold int values, not strings.
            /// </summary>
            internal object this[string key]
            {
                get
                {
                    object value;
                    if (!JobInfo.TryGetValue(key, out value))
                    {
                        return "";
                    }
                    return value;
                }
            }

            /// <summary>
            /// Returns a new array each time, so callers can change the item while they iterate
            /// over the keys.
            /// </summary>
            internal string[] InfoKeys {
                get
                {
                    return JobInfo.Keys.ToArray();
                }
            }

            /// <summary>
            /// Each warning ends with Environment.NewLine. Nothing clears it, so calling
            /// ComplementExtraInfo twice records the same warnings twice.
            /// </summary>
            internal string Warnings { get; private set; } = "";

            // ---------------------------------------------------------------------------- メンバメソッド

            internal void AddOrReplace(string key, string value)
            {
                // Overwrites any existing value under the key.
                JobInfo[key] = value;
            }

            /// <summary>
            /// Adds derived fields: salary minimum and maximum with their bands from 賃金, and a job
            /// class from 職種. A missing 賃金 adds a warning, while a missing 職種 adds nothing.
            /// </summary>
            internal void ComplementExtraInfo()
            {
                // 賃金に関する補填
                {
                    object value;
                    if (JobInfo.TryGetValue("賃金", out value))
                    {
                        // The cast assumes a string; every value EnumJob stores is one.
                        ComplementSalary((string)value);
                    }
                    else
                    {
                        Warnings += "「賃金」がありません。" + Environment.NewLine;
                    }
                }

                // 職種分類1
                {
                    object value;
                    if (JobInfo.TryGetValue("職種", out value) && (value is string))
                    {
                        // Stores the answer of the scripting object under "_職種分類".
                        JobInfo["_職種分類"] = Gecado.DB.GetJobClass((string)value);
                    }
                }
            }

            /// <summary>
            /// Strips "円", commas and half-width spaces, then splits on '〜'. For example,
            /// "180,000円〜250,000円" becomes "180000〜250000", giving a minimum of 180000 and a
            /// maximum of 250000, and "200,000円" gives 200000 for both. A value that overflows int
            /// fails to parse and only adds a warning.
            /// </summary>
            private void ComplementSalary(string salaryStrRange)
            {
                salaryStrRange = salaryStrRange.Replace("円", "").Replace(",", "").Replace(" ", "");
                // Only '〜' separates a range. A range written with a different tilde character
                // stays as one element, then fails the single-number parse and gets the
                // parse-failure warning.
                var elms = salaryStrRange.Split(new char[] { '〜' });
                if (elms.Length == 2)
                {
                    // 2つある場合はレンジ指定
                    int min, max;
                    if (int.TryParse(elms[0], out min) && int.TryParse(elms[1], out max))
                    {
                        JobInfo["_賃金(最小)"] = min;
                        JobInfo["_賃金(最大)"] = max;
                        JobInfo["_賃金区分_最小"] = Gecado.DB.GetSalaryClass(min);
                        JobInfo["_賃金区分_最大"] = Gecado.DB.GetSalaryClass(max);
                    }
                    else
                    {
                        Warnings += "「賃金」を数値化できません(最大/最小)。" + Environment.NewLine;
                    }
                }
                else
                {
                    // 1つの場合は最大最小同じ
                    int num;
                    if (int.TryParse(salaryStrRange, out num))
                    {
                        JobInfo["_賃金(最小)"] = num;
                        JobInfo["_賃金(最大)"] = num;
                        JobInfo["_賃金区分_最小"] = Gecado.DB.GetSalaryClass(num);
                        // The single-value case looks up the band once and reuses it for the
                        // maximum.
                        JobInfo["_賃金区分_最大"] = JobInfo["_賃金区分_最小"];
                    }
                    else
                    {
                        Warnings += "「賃金」を数値化できません(パース失敗)。" + Environment.NewLine;
                    }
                }
            }

            /// <summary>
            /// Acts only on a string value that ends with unit, and removes that suffix before
            /// trimming; for example "120日" with unit "日" becomes "120". Missing keys and values
            /// that are not strings are left alone.
            /// </summary>
            internal void RemoveUnit(string key, string unit)
            {
                object value;
                if (!JobInfo.TryGetValue(key, out value)) { return; }

                var s = value as string;
                if (s == null) { return; }

                if (!s.EndsWith(unit)) { return; }

                var pos = s.LastIndexOf(unit);
                JobInfo[key] = s.Remove(pos, unit.Length).Trim();
            }
        }
        #endregion

        #region 検索条件
        // ハロワ 求人情報検索条件 クラス
        internal class SearchParam
        {
            #region メンバ
            /// <summary>
            /// Sent in four paging fields of both page builders.
            /// </summary>
            private static readonly string PAGE_SIZE = "50";

            /// <summary>
            /// The only minute values accepted. Once any working-time field is set,
            /// Build4SavingDetail throws unless both minute fields are in this list.
            /// </summary>
            internal static readonly int[] WorkingTimeMinutes = new int[] { 0, 10, 20, 30, 40, 50 };
            #endregion メンバ

            #region 設定値
            // 【共通】
            // 「求人番号（公開範囲）」 3文字, 2文字
            internal string kSNoJo = "";
            internal string kSNoGe = "";
            // 「求人区分」
            internal enum Kjkbn
            {
                /// <summary>
                /// The underlying values are the characters posted as kjKbnRadioBtn;
                /// (char)Kjkbn.Ippan gives '1'.
                /// </summary>
                Ippan           = '1', //indexof("一般") >= 0
                SinKisotu       = '2', //indexof("新卒") >= 0
                Kisetu          = '3', //indexof("季節") >= 0
                Dekasegi        = '4', //indexof("出稼ぎ") >= 0
                Syogai          = '5'  //indexof("障害") >= 0
            }
            internal Kjkbn kjKbnRadioBtn = Kjkbn.Ippan;
            // 「年齢」1～3
            internal int nenreiInput = -1;
            // 「年齢不問」1：年齢不問のみ, 2：年齢不問を含まない
            internal enum NenreiCKBox
            {
                /// <summary>
                /// None is a space and is never posted, because BuildCommonSearch skips it.
                /// </summary>
                None            = ' ',
                NoMatterOnly    = '1',
                WithoutNoMatter = '2'
            }
            internal NenreiCKBox nenreiCKBox = NenreiCKBox.None;
            // 「就業地」1～3（都道府県コード2char＋市区町村コード3char）
            internal struct Place
            {
                internal string Prefectures;
                internal string Municipality;
                internal static Place Default()
                {
                    return new Place
                    {
                        Prefectures = null,
                        Municipality = null,
                    };
                }
            }
            /// <summary>
            /// Three slots become tDFK1CmbBox to tDFK3CmbBox and siku1Hidden to siku3Hidden, and
            /// null parts are posted as null values.
            /// </summary>
            internal Place[] workPlaces = new Place[] {
                Place.Default(),
                Place.Default(),
                Place.Default()
            };
            // 「希望する職種」1～3（職業中分類（大分類1char＋中分類2char）,職業小分類3char）。職業中分類と職業小分類の間に”,”を挿入。
            internal struct Sksu
            {
                internal string Category;
                internal string Subcategory;
                /// <summary>
                /// Returns "Category,Subcategory" only when both are non-empty, otherwise ""; for
                /// example Category "A01" and Subcategory "001" give "A01,001".
                /// </summary>
                internal string Build
                {
                    get
                    {
                        if (!string.IsNullOrEmpty(Category) && !string.IsNullOrEmpty(Subcategory))
                        {
                            return Category + "," + Subcategory;
                        }
                        else
                        {
                            return "";
                        }
                    }
                }
                internal static Sksu Default()
                {
                    return new Sksu
                    {
                        Category = null,
                        Subcategory = null,
                    };
                }
            }
            /// <summary>
            /// One slot per field, kiboSuruSKSU1Hidden to kiboSuruSKSU3Hidden; an empty slot posts
            /// "".
            /// </summary>
            internal Sksu[] kiboSuruSKSU = new Sksu[] {
                Sksu.Default(),
                Sksu.Default(),
                Sksu.Default()
            };
            // 「職業分類」1～3（職業大分類1char＋中分類2char）
            internal string[] sKGYBRUI = new string[3];
            // 「フリーワード」
            internal enum FreeWordRadioBtn
            {
                /// <summary>
                /// None, a space, is never posted. OR and AND post '0' and '1'.
                /// </summary>
                None = ' ',
                OR   = '0',
                AND  = '1'
            }
            internal FreeWordRadioBtn freeWordRadioBtn = FreeWordRadioBtn.None;
            internal string freeWordInput = "";
            // 「キーワード」
            internal string nOTKNSKFreeWordInput = "";
            // 「就業開始時間」時00～時23
            internal int shgJnStaJiCmbBoxHH = -1;
            // 「就業開始時間」分00,10,20,30,40,50
            internal int shgJnStaFunCmbBoxMM = -1;
            // 「就業終了時間」時00～時23
            internal int shgJnEndJiCmbBoxHH = -1;
            // 「就業終了時間」分00,10,20,30,40,50
            internal int shgJnEndFunCmbBoxMM = -1;
            // 「時間外労働」
            internal enum JkgiRadioBtn
            {
                /// <summary>
                /// Every value is posted, None included as '0'. Yes also adds thkin.
                /// </summary>
                None    = '0',
                Yes     = '1',
                Nothing = '2'
            }
            internal JkgiRadioBtn jkgiRadioBtn = JkgiRadioBtn.None;
            // 「月平均時間」99時間
            internal uint thkin;
            // 「週休二日制」
            internal enum ShukFtskRadioBtn
            {
                /// <summary>
                /// Posted as a character, with None as '0'.
                /// </summary>
                None        = '0',
                EveryWeek   = '1',
                Other       = '2'
            }
            internal ShukFtskRadioBtn shukFtskRadioBtn = ShukFtskRadioBtn.None;
            // 「事業所名」 60文字
            internal string jgshMeiIn = "";
            // 「労働者数」
            internal enum JginSuRadioBtn
            {
                /// <summary>
                /// Posted as '0' to '4' as jginSuRadioBtn.
                /// </summary>
                None = '0',
                Over10 = '1',
                Over100 = '2',
                Over300 = '3',
                Over1000 = '4'
            }
            internal JginSuRadioBtn jginSuRadioBtn = JginSuRadioBtn.None;
            // 「事業の種類」1～3
            internal string[] kiboSuruSngBrui = new string[3];
            // 「必要とする免許・資格」1～3
            internal struct MenkyoSkku
            {
                internal string Code;
                internal bool Exclude;
                internal static MenkyoSkku Default()
                {
                    return new MenkyoSkku
                    {
                        Code = null,
                        Exclude = false
                    };
                }
            }
            internal MenkyoSkku[] menkyoSkku = new MenkyoSkku[] {
                MenkyoSkku.Default(),
                MenkyoSkku.Default(),
                MenkyoSkku.Default()
            };

            // 【絞り込み】
            [Flags]
            internal enum TimeCKBox
            {
                /// <summary>
                /// The Flags values 0 to 3 are all defined, so BuildCommonSearch's IsDefined check
                /// accepts every combination.
                /// </summary>
                None            = 0,
                Fulltime        = 1,
                Parttime        = 2,
                Both            = Fulltime | Parttime
            }
            internal TimeCKBox ippanCKBox = TimeCKBox.None;
            internal TimeCKBox sGSYACKBox = TimeCKBox.None;
            // 「雇用形態」
            [Flags]
            internal enum Koyo
            {
                /// <summary>
                /// The fulltime group, Seisyain to MukiHaken, posts koyoFltmCKBox 1 to 4, and the
                /// part-time group posts koyoPartCKBox 5 to 7. The builders apply no range check to
                /// this field.
                /// </summary>
                None        = 0x0,
                Seisyain    = 0x1,
                NotSeisyain = 0x2,
                YukiHaken   = 0x4,
                MukiHaken   = 0x8,
                Parttime    = 0x10,
                YukiPart    = 0x20,
                MukiPart    = 0x40,
            }
            internal Koyo koyo = Koyo.None;
            // 「新着」
            [Flags]
            internal enum NewArrivedCKBox
            {
                /// <summary>
                /// Both posts two newArrivedCKBox entries, "1" and "2".
                /// </summary>
                None        = 0,
                TodayYesterday  = 1,
                Within1Week = 2,
                Both            = TodayYesterday | Within1Week,
            }
            internal NewArrivedCKBox newArrivedCKBox = NewArrivedCKBox.None;
            // 「賞与あり」
            internal bool shoyoAriCKBox;
            // 「休日」
            [Flags]
            internal enum HolidayCKBox
            {
                /// <summary>
                /// Each set bit posts a holidayCKBox entry, from "1" for Monday to "8" for Holiday.
                /// </summary>
                None    = 0,
                Monday  = 1,
                Tuesday = 2,
                Wednesday = 4,
                Thursday = 8,
                Friday  = 16,
                Saturday = 32,
                Sunday  = 64,
                Holiday = 128,
            }
            internal HolidayCKBox holidayCKBox;
            // 「派遣・請負」
            [Flags]
            internal enum HakenUkeoinCKBox
            {
                /// <summary>
                /// Each set bit posts hakenUkeoinCKBox "1" to "3" in flag order.
                /// </summary>
                None            = 0,
                Haken           = 1,
                Ukeoi           = 2,
                NotHakenUkeoi   = 4
            }
            internal HakenUkeoinCKBox hakenUkeoinCKBox = HakenUkeoinCKBox.None;
            // 「加入保険」
            [Flags]
            internal enum KanyuHknCKBox
            {
                /// <summary>
                /// Each set bit posts kanyuHknCKBox "1" to "9" in flag order.
                /// </summary>
                None            = 0,
                KoyoHoken       = 1,
                RosaiHoken      = 2,
                KenkoHoken      = 4,
                KoseiNenkin     = 8,
                KoumuSaigaiHosyo = 16,
                Zaikei = 32,
                KigyoNenkin = 64,
                Taisyokukin = 128,
                TaisyokukinKyosai = 256
            }
            internal KanyuHknCKBox kanyuHknCKBox = KanyuHknCKBox.None;
            // 「契約更新の規定なし」
            internal bool keiyakuKsnNoKnsiAriCKBox;
            // 「試用期間」
            [Flags]
            internal enum KnsiAriCKBox
            {
                /// <summary>
                /// InPrinciple posts knsiAriCKBox "1" and Conditional posts "2".
                /// </summary>
                None            = 0,
                InPrinciple     = 1,
                Conditional     = 2,
            }
            internal KnsiAriCKBox knsiAriCKBox = KnsiAriCKBox.None;
            // 「定年制」
            internal enum TnseiRadioBtn
            {
                /// <summary>
                /// Yes requires tnseiCmbBox to be between 60 and 70; otherwise AddError is called
                /// and no age is posted.
                /// </summary>
                None        = '0',
                Yes         = '1',
                No          = '2'
            }
            internal TnseiRadioBtn tnseiRadioBtn = TnseiRadioBtn.None;
            // 「60」
            internal uint tnseiCmbBox;
            // 「入居可」
            [Flags]
            internal enum NyukyoKaCKBox
            {
                /// <summary>
                /// Single posts nyukyoKaCKBox "1" and Household posts "2".
                /// </summary>
                None            = 0,
                Single          = 1,
                Household       = 2
            }
            internal NyukyoKaCKBox nyukyoKaCKBox = NyukyoKaCKBox.None;
            // 「利用可能な託児施設あり」
            internal bool riyoKanoNaTjsAriCKBox;
            // 「事業所名」除外
            internal bool nozokuCKBox;
            // 「雇入れ」
            internal bool grkiFumonCKBox;
            // 「返戻経費有」
            internal bool hynaKikntFumonCKBox;
            // 「返戻免許資格有」
            internal bool hynaMenkyoSkkuFumonCKBox;
            // 「自動車運転免許」
            [Flags]
            internal enum JdsMenkyoCKBox
            {
                /// <summary>
                /// Posted values are Required "1", Possible "2", NotRequiredPossible "4" and
                /// PossibleATOnly "3", so the posted order differs from the flag order.
                /// </summary>
                None        = 0,
                Required    = 1,
                Possible    = 2,
                NotRequiredPossible = 4,
                PossibleATOnly = 8
            }
            internal JdsMenkyoCKBox jdsMenkyoCKBox = JdsMenkyoCKBox.None;
            // 「その他」
            [Flags]
            internal enum SonotaCKBox
            {
                /// <summary>
                /// Each set bit posts sonotaCKBox "1" to "9" in flag order.
                /// </summary>
                None                = 0,
                NoDocumentScreening = 1,
                FTEmployeeAvailable = 2,
                PossibleMyCar       = 4,
                NoTransfer          = 8,
                WorkFromHome        = 16,
                NearStation         = 32,
                SmokingMeasures     = 64,
                Trial               = 128,
                UIJTurn             = 256
            }
            internal SonotaCKBox sonotaCKBox = SonotaCKBox.None;
            #endregion

            #region BuildError
            // 設定値の検査結果を返す
            internal string BuildError { get; private set; }
            #endregion BuildError

            #region Builder

            #region ヘルパ値
            /// <summary>
            /// Shorthand for one form pair. The char overload posts a single character and is used
            /// with the enum casts.
            /// </summary>
            private static KeyValuePair<string, string> PP(string key, string value) { return new KeyValuePair<string, string>(key, value); }
            private static KeyValuePair<string, string> PP(string key, char value) { return new KeyValuePair<string, string>(key, value.ToString()); }
            #endregion ヘルパ値

            #region ヘルパメソッド
            /// <summary>
            /// Records the message in BuildError, then throws it when the current builder runs in
            /// throwing mode. In non-throwing mode the builder goes on and still returns its list.
            /// </summary>
            private void AddError(string msg)
            {
                BuildError += msg + Environment.NewLine;
                if (ThrowExceptionOnError)
                {
                    throw new Exception(msg);
                }
            }
            #endregion

            /// <summary>
            /// Each builder sets this after its range checks, so each AddError follows the mode of
            /// the builder call that is running.
            /// </summary>
            private bool ThrowExceptionOnError;

            /// <summary>
            /// Runs both builders in non-throwing mode. Each builder resets BuildError, so the text
            /// is gathered after each call. The range checks at the top of the builders still throw
            /// regardless of mode. The gathered text is left in BuildError for the caller to show.
            /// </summary>
            internal bool IsValid()
            {
                var error = "";
                BuildCommonSearch(false);
                error += BuildError;
                this.Build4SavingDetail(false);
                error += BuildError;
                BuildError = error;
                return string.IsNullOrWhiteSpace(error);
            }
            /// <summary>
            /// Common conditions plus action=searchShosaiBtn, posted as multipart in Run's second
            /// step.
            /// </summary>
            internal List<KeyValuePair<string, string>> Build4EnteringDetail(bool throwExceptionOnError = true)
            {
                var ret = this.BuildCommonSearch(throwExceptionOnError);
                ret.Add(PP("action", "searchShosaiBtn"));
                return ret;
            }
            /// <summary>
            /// Common conditions plus the fields for page 1: kyujinkensu "0", summaryDisp "false",
            /// searchInitDisp "0" and the search button. It always throws on validation errors.
            /// </summary>
            internal List<KeyValuePair<string, string>> Build4SearchFirst()
            {
                var ret = this.BuildCommonSearch();

                ret.Add(PP("searchBtn", "検索"));
                ret.Add(PP("kyujinkensu", "0"));
                ret.Add(PP("action", ""));
                ret.Add(PP("summaryDisp", "false"));
                ret.Add(PP("searchInitDisp", "0"));

                ret.Add(PP("fwListNaviSortTop", "1"));
                ret.Add(PP("fwListNaviDispTop", PAGE_SIZE));
                ret.Add(PP("fwListNaviBtnNext", "次へ＞"));
                ret.Add(PP("fwListNaviSortBtm", "1"));
                ret.Add(PP("fwListNaviDispBtm", PAGE_SIZE));
                ret.Add(PP("fwListNowPage", "1"));
                ret.Add(PP("fwListLeftPage", "1"));
                ret.Add(PP("fwListNaviCount", "7"));
                ret.Add(PP("fwListNaviDisp", PAGE_SIZE));
                ret.Add(PP("fwListNaviSort", "1"));
                return ret;
            }
            /// <summary>
            /// Like Build4SearchFirst without the search button. It reports the known job count,
            /// asks for page currentPage, and sets summaryDisp "true" and searchInitDisp "1". For
            /// example, Run's first follow-up call passes currentPage 2.
            /// </summary>
            internal List<KeyValuePair<string, string>> Build4SearchNext(int jobCount, int currentPage)
            {
                var ret = this.BuildCommonSearch();

                ret.Add(PP("kyujinkensu", jobCount.ToString()));
                ret.Add(PP("action", ""));
                ret.Add(PP("summaryDisp", "true"));
                ret.Add(PP("searchInitDisp", "1"));

                ret.Add(PP("fwListNaviSortTop", "1"));
                ret.Add(PP("fwListNaviDispTop", PAGE_SIZE));
                ret.Add(PP("fwListNaviBtnNext", "次へ＞"));
                ret.Add(PP("fwListNaviSortBtm", "1"));
                ret.Add(PP("fwListNaviDispBtm", PAGE_SIZE));
                ret.Add(PP("fwListNowPage", currentPage.ToString()));
                ret.Add(PP("fwListLeftPage", "1"));
                ret.Add(PP("fwListNaviCount", "7"));
                ret.Add(PP("fwListNaviDisp", PAGE_SIZE));
                ret.Add(PP("fwListNaviSort", "1"));
                return ret;
            }
            /// <summary>
            /// Builds the conditions shared by the detail-entry and page requests, in a fixed field
            /// order. Checkbox fields are posted once per set flag under the same key, so one key
            /// can appear several times. Fields that depend on kjKbnRadioBtn are checked against it
            /// through AddError.
            /// </summary>
            private List<KeyValuePair<string, string>> BuildCommonSearch(bool throwExceptionOnError = true)
            {
                // These checks throw whatever the mode. They run before BuildError is reset, so in
                // that case BuildError still holds the text from the previous call.
                if (!Enum.IsDefined(typeof(TimeCKBox), ippanCKBox)) { throw new Exception("範囲外エラー ippanCKBox"); }
                if (!Enum.IsDefined(typeof(TimeCKBox), sGSYACKBox)) { throw new Exception("範囲外エラー sGSYACKBox"); }
                if (!Enum.IsDefined(typeof(Kjkbn), kjKbnRadioBtn)) { throw new Exception("範囲外エラー kjKbnRadioBtn"); }
                if (!Enum.IsDefined(typeof(NenreiCKBox), nenreiCKBox)) { throw new Exception("範囲外エラー nenreiCKBox"); }
                if (!Enum.IsDefined(typeof(FreeWordRadioBtn), freeWordRadioBtn)) { throw new Exception("範囲外エラー freewordRadioBtn"); }
                if (!Enum.IsDefined(typeof(NewArrivedCKBox), newArrivedCKBox)) { throw new Exception("範囲外エラー newArrivedCKBox"); }

                var ret = new List<KeyValuePair<string, string>>();

                ThrowExceptionOnError = throwExceptionOnError;
                BuildError = "";

                ret.Add(PP("kSNoJo", this.kSNoJo));
                ret.Add(PP("kSNoGe", this.kSNoGe));
                // The radio value is posted first, and the ippanCKBox and sGSYACKBox entries below
                // depend on it.
                ret.Add(PP("kjKbnRadioBtn", (char)this.kjKbnRadioBtn));
                // 一般フルタイムチェック ChkFulltimeInput

                switch (this.kjKbnRadioBtn)
                {

                    case Kjkbn.Ippan:  // 一般

                        // Both flags post two ippanCKBox entries, "1" then "2". With Ippan,
                        // sGSYACKBox is ignored.
                        if (ippanCKBox.HasFlag(TimeCKBox.Fulltime))
                        {
                            ret.Add(PP("ippanCKBox", "1")); // Fultime
                        }
                        if (ippanCKBox.HasFlag(TimeCKBox.Parttime))
                        {
                            ret.Add(PP("ippanCKBox", "2")); // Parttime
                        }
                        break;

                    case Kjkbn.Syogai:  // 障害者

                        if (sGSYACKBox.HasFlag(TimeCKBox.Fulltime))
                        {
                            ret.Add(PP("sGSYACKBox", "1")); // Fultime
                        }
                        if (sGSYACKBox.HasFlag(TimeCKBox.Parttime))
                        {
                            ret.Add(PP("sGSYACKBox", "2")); // Parttime
                        }
                        break;

                    default:

                        // For the other kinds, any fulltime or part-time choice is an error, and
                        // nothing for either checkbox is posted.
                        if (ippanCKBox != TimeCKBox.None || sGSYACKBox != TimeCKBox.None)
                        {
                            AddError("一般求人または障害者以外で、フルタイム・パートを選択することはできません。");
                        }
                        break;
                }

                // 年齢チェック IsThereAgeRestriction

                switch (this.nenreiCKBox)
                {
                    case NenreiCKBox.None:

                        // なし
                        break;

                    case NenreiCKBox.NoMatterOnly:   // 年齢不問のみ
                    case NenreiCKBox.WithoutNoMatter:   // 年齢不問を含まない

                        ret.Add(PP("nenreiCKBox", (char)this.nenreiCKBox));
                        break;

                    default:

                        AddError("年齢条件違反です。");
                        break;
                }

                // 年齢入力チェック IsSearchByAge

                string nInput = "";
                // The default of -1 means no age, and nenreiInput is then posted as "".
                if (this.nenreiInput >= 0)
                {
                    if (this.kjKbnRadioBtn == Kjkbn.SinKisotu)
                    {
                        AddError("年齢を指定できるのは【求人区分】で「新卒・既卒求人」以外を選択した場合のみです。");
                    }
                    else
                    {
                        nInput = this.nenreiInput.ToString();
                    }
                }
                ret.Add(PP("nenreiInput", nInput));

                // 就業地チェック
                var placeAssoc = this.workPlaces;
                // The loop follows the array length, so changing the number of slots changes how
                // many tDFK and siku fields are posted.
                for (int i = 0; i < placeAssoc.Length; i++)
                {
                    ret.Add(PP($"tDFK{(i + 1)}CmbBox", placeAssoc[i].Prefectures));
                    ret.Add(PP($"siku{(i + 1)}Hidden", placeAssoc[i].Municipality));
                }

                // 希望職種チェック
                var ksku = this.kiboSuruSKSU;
                for (int i = 0; i < ksku.Length; i++)
                {
                    ret.Add(PP($"kiboSuruSKSU{(i + 1)}Hidden", ksku[i].Build));
                }

                // 職業分類チェック
                var sKGYBRUI = this.sKGYBRUI;
                // Each piece is split by Helpers.SafeSubstring at offsets 0 (length 3) and 3
                // (length 2) into the Jo and Ge fields, and unset slots are still passed to it.
                for (int i = 0; i < sKGYBRUI.Length; i++)
                {
                    var piece = sKGYBRUI[i];
                    var kaisoDai = Helpers.SafeSubstring(piece, 0, 3);
                    var kaisoChu = Helpers.SafeSubstring(piece, 3, 2);

                    ret.Add(PP($"sKGYBRUIJo{(i + 1)}", kaisoDai));
                    ret.Add(PP($"sKGYBRUIGe{(i + 1)}", kaisoChu));
                }

                // 雇用形態チェック
                if (this.koyo.HasFlag(Koyo.Seisyain) || this.koyo.HasFlag(Koyo.NotSeisyain) || this.koyo.HasFlag(Koyo.YukiHaken) || this.koyo.HasFlag(Koyo.MukiHaken))
                {

                    // 求人区分＝一般(フルタイム)または障害者(フルタイム)または新卒既卒または季節または出稼ぎ

                    if ((this.kjKbnRadioBtn == Kjkbn.Ippan && this.ippanCKBox == TimeCKBox.Fulltime) ||
                        (this.kjKbnRadioBtn == Kjkbn.Syogai && this.sGSYACKBox == TimeCKBox.Fulltime) ||
                        (this.kjKbnRadioBtn == Kjkbn.SinKisotu) ||
                        (this.kjKbnRadioBtn == Kjkbn.Kisetu) ||
                        (this.kjKbnRadioBtn == Kjkbn.Dekasegi))
                    {
                        // Reached only when koyo has a fulltime-group flag and the kind allows it.
                        // The Ippan and Syogai tests need exactly Fulltime, so ippanCKBox Both
                        // fails and the error below is recorded instead.
                        if (this.koyo.HasFlag(Koyo.Seisyain)) { ret.Add(PP("koyoFltmCKBox", "1")); }
                        if (this.koyo.HasFlag(Koyo.NotSeisyain)) { ret.Add(PP("koyoFltmCKBox", "2")); }
                        if (this.koyo.HasFlag(Koyo.YukiHaken)) { ret.Add(PP("koyoFltmCKBox", "3")); }
                        if (this.koyo.HasFlag(Koyo.MukiHaken)) { ret.Add(PP("koyoFltmCKBox", "4")); }
                    }
                    else
                    {
                        // No koyoFltmCKBox entry is posted when this error is recorded.
                        AddError("指定された雇用形態は【求人区分】で「一般求人(フルタイム)」、「障害のある方のための求人(フルタイム)」、「新卒・既卒求人」、「季節求人」、「出稼ぎ求人」を選択した場合しか検索条件に設定できません。"); // 【求人区分】で「一般求人(フルタイム)」、「障害者求人(フルタイム)」、「新卒(既卒)求人」「季節求人」「出稼ぎ求人」選択
                    }

                }
                else if (this.koyo.HasFlag(Koyo.Parttime) || this.koyo.HasFlag(Koyo.YukiPart) || this.koyo.HasFlag(Koyo.MukiPart))
                {

                    // 求人区分＝一般(パート)または障害者(パート)

                    if ((this.kjKbnRadioBtn == Kjkbn.Ippan && this.ippanCKBox == TimeCKBox.Parttime) ||
                        (this.kjKbnRadioBtn == Kjkbn.Syogai && this.sGSYACKBox == TimeCKBox.Parttime))
                    {
                        // This branch runs only when no fulltime-group flag is set, so koyo =
                        // Seisyain | Parttime never posts koyoPartCKBox.
                        if (this.koyo.HasFlag(Koyo.Parttime)) { ret.Add(PP("koyoPartCKBox", "5")); }
                        if (this.koyo.HasFlag(Koyo.YukiPart)) { ret.Add(PP("koyoPartCKBox", "6")); }
                        if (this.koyo.HasFlag(Koyo.MukiPart)) { ret.Add(PP("koyoPartCKBox", "7")); }
                    }
                    else
                    {
                        AddError("指定された雇用形態は【求人区分】で「一般求人(パート)」、「障害のある方のための求人(パート)」を選択した場合しか検索条件に設定できません。 "); // 【求人区分】で「一般求人(パート)」、「障害者求人(パート)」選択
                    }
                }

                // 新着チェック sinchaku 

                if (this.newArrivedCKBox.HasFlag(NewArrivedCKBox.TodayYesterday))
                {
                    // Both flags post two entries, "1" then "2".
                    ret.Add(PP("newArrivedCKBox", "1"));
                }
                if (newArrivedCKBox.HasFlag(NewArrivedCKBox.Within1Week))
                {
                    ret.Add(PP("newArrivedCKBox", "2"));
                }

                // フリーワードチェック
                {
                    // The radio is posted only for OR or AND, but the free-word and keyword inputs
                    // below are always posted, even when empty.
                    if (this.freeWordRadioBtn != FreeWordRadioBtn.None)
                    {
                        ret.Add(PP("freeWordRadioBtn", (char)this.freeWordRadioBtn));
                    }

                    ret.Add(PP("freeWordInput", this.freeWordInput));
                    ret.Add(PP("nOTKNSKFreeWordInput", this.nOTKNSKFreeWordInput));

                    // Blank and constant fields are posted every time, just as the search form
                    // submits them.
                    ret.Add(PP("kJNoJo1", ""));
                    ret.Add(PP("kJNoGe1", ""));
                    ret.Add(PP("kJNoJo2", ""));
                    ret.Add(PP("kJNoGe2", ""));
                    ret.Add(PP("kJNoJo3", ""));
                    ret.Add(PP("kJNoGe3", ""));
                    ret.Add(PP("kJNoJo4", ""));
                    ret.Add(PP("kJNoGe4", ""));
                    ret.Add(PP("kJNoJo5", ""));
                    ret.Add(PP("kJNoGe5", ""));
                    ret.Add(PP("jGSHNoJo", ""));
                    ret.Add(PP("jGSHNoChuu", ""));
                    ret.Add(PP("jGSHNoGe", ""));
                    ret.Add(PP("iNFTeikyoRiyoDantaiID", ""));
                    ret.Add(PP("searchClear", "0")); // プログラム
                    ret.Add(PP("screenId", "GECA110010")); // プログラム
                    ret.Add(PP("codeAssistType", "")); // プログラム
                    ret.Add(PP("codeAssistKind", "")); // プログラム
                    ret.Add(PP("codeAssistCode", "")); // プログラム
                    ret.Add(PP("codeAssistItemCode", "")); // プログラム
                    ret.Add(PP("codeAssistItemName", "")); // プログラム
                    ret.Add(PP("codeAssistDivide", "")); // プログラム
                    ret.Add(PP("maba_vrbs", "infTkRiyoDantaiBtn,searchShosaiBtn,searchBtn,searchNoBtn,searchClearBtn,dispDetailBtn,kyujinhyoBtn"));
                    ret.Add(PP("preCheckFlg", "false")); // プログラム
                }

                return ret;
            }
            /// <summary>
            /// Builds the detailed conditions for the multipart saving POST. Range problems throw
            /// whatever the mode, while content problems go through AddError. Some fields are
            /// posted only when set, others always.
            /// </summary>
            internal List<KeyValuePair<string, string>> Build4SavingDetail(bool throwExceptionOnError = true)
            {
                // Setting any one of the four time fields requires all four to be valid. For
                // example, start hour 9 with the rest left at -1 throws on the end hour.
                if (shgJnStaJiCmbBoxHH >= 0 || shgJnEndJiCmbBoxHH >= 0 || shgJnStaFunCmbBoxMM >= 0 || shgJnEndFunCmbBoxMM >= 0)
                {
                    if (shgJnStaJiCmbBoxHH < 0 || shgJnStaJiCmbBoxHH > 23) { throw new Exception("範囲外エラー shgJnStaJiCmbBoxHH"); }
                    if (shgJnEndJiCmbBoxHH < 0 || shgJnEndJiCmbBoxHH > 23) { throw new Exception("範囲外エラー shgJnEndJiCmbBoxHH"); }
                    if (!WorkingTimeMinutes.Contains(shgJnStaFunCmbBoxMM)) { throw new Exception("範囲外エラー shgJnStaFunCmbBoxMM"); }
                    if (!WorkingTimeMinutes.Contains(shgJnEndFunCmbBoxMM)) { throw new Exception("範囲外エラー shgJnEndFunCmbBoxMM"); }
                }
                if (!Enum.IsDefined(typeof(JkgiRadioBtn), jkgiRadioBtn)) { throw new Exception("範囲外エラー jkgiRadioBtn"); }
                if (!Enum.IsDefined(typeof(ShukFtskRadioBtn), shukFtskRadioBtn)) { throw new Exception("範囲外エラー shukFtskRadioBtn"); }
                if (!Enum.IsDefined(typeof(TnseiRadioBtn), tnseiRadioBtn)) { throw new Exception("範囲外エラー tnseiRadioBtn"); }
                if (!Enum.IsDefined(typeof(JginSuRadioBtn), jginSuRadioBtn)) { throw new Exception("範囲外エラー jginSuRadioBtn"); }

                var ret = new List<KeyValuePair<string, string>>();

                ThrowExceptionOnError = throwExceptionOnError;
                BuildError = "";

                // Always posted as "1", whatever the other settings are.
                ret.Add(PP("tatZngyCKBox", "1"));

                if (shoyoAriCKBox)
                {
                    ret.Add(PP("shoyoAriCKBox", '1'));
                }

                // Formatted with D2, so 9 becomes "09", and -1 becomes "".
                ret.Add(PP("shgJnStaJiCmbBoxHH", (this.shgJnStaJiCmbBoxHH >= 0) ? this.shgJnStaJiCmbBoxHH.ToString("D2") : ""));
                ret.Add(PP("shgJnStaFunCmbBoxMM", (this.shgJnStaFunCmbBoxMM >= 0) ? this.shgJnStaFunCmbBoxMM.ToString("D2") : ""));
                ret.Add(PP("shgJnEndJiCmbBoxHH", (this.shgJnEndJiCmbBoxHH >= 0) ? this.shgJnEndJiCmbBoxHH.ToString("D2") : ""));
                ret.Add(PP("shgJnEndFunCmbBoxMM", (this.shgJnEndFunCmbBoxMM >= 0) ? this.shgJnEndFunCmbBoxMM.ToString("D2") : ""));

                ret.Add(PP("jkgiRadioBtn", (char)this.jkgiRadioBtn));
                if (this.jkgiRadioBtn == JkgiRadioBtn.Yes)
                {
                    // More than 99 hours records an error, but thkin is still posted.
                    if (this.thkin > 99)
                    {
                        AddError("時間外指定は99時間以内でなければなりません。");
                    }
                    ret.Add(PP("thkin", this.thkin.ToString()));
                }

                if (this.holidayCKBox.HasFlag(HolidayCKBox.Monday)) { ret.Add(PP("holidayCKBox", "1")); }
                if (this.holidayCKBox.HasFlag(HolidayCKBox.Tuesday)) { ret.Add(PP("holidayCKBox", "2")); }
                if (this.holidayCKBox.HasFlag(HolidayCKBox.Wednesday)) { ret.Add(PP("holidayCKBox", "3")); }
                if (this.holidayCKBox.HasFlag(HolidayCKBox.Thursday)) { ret.Add(PP("holidayCKBox", "4")); }
                if (this.holidayCKBox.HasFlag(HolidayCKBox.Friday)) { ret.Add(PP("holidayCKBox", "5")); }
                if (this.holidayCKBox.HasFlag(HolidayCKBox.Saturday)) { ret.Add(PP("holidayCKBox", "6")); }
                if (this.holidayCKBox.HasFlag(HolidayCKBox.Sunday)) { ret.Add(PP("holidayCKBox", "7")); }
                if (this.holidayCKBox.HasFlag(HolidayCKBox.Holiday)) { ret.Add(PP("holidayCKBox", "8")); }

                ret.Add(PP("shukFtskRadioBtn", (char)this.shukFtskRadioBtn));

                if (this.hakenUkeoinCKBox.HasFlag(HakenUkeoinCKBox.Haken)) { ret.Add(PP("hakenUkeoinCKBox", "1")); }
                if (this.hakenUkeoinCKBox.HasFlag(HakenUkeoinCKBox.Ukeoi)) { ret.Add(PP("hakenUkeoinCKBox", "2")); }
                if (this.hakenUkeoinCKBox.HasFlag(HakenUkeoinCKBox.NotHakenUkeoi)) { ret.Add(PP("hakenUkeoinCKBox", "3")); }

                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.KoyoHoken)) { ret.Add(PP("kanyuHknCKBox", "1")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.RosaiHoken)) { ret.Add(PP("kanyuHknCKBox", "2")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.KenkoHoken)) { ret.Add(PP("kanyuHknCKBox", "3")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.KoseiNenkin)) { ret.Add(PP("kanyuHknCKBox", "4")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.KoumuSaigaiHosyo)) { ret.Add(PP("kanyuHknCKBox", "5")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.Zaikei)) { ret.Add(PP("kanyuHknCKBox", "6")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.KigyoNenkin)) { ret.Add(PP("kanyuHknCKBox", "7")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.Taisyokukin)) { ret.Add(PP("kanyuHknCKBox", "8")); }
                if (this.kanyuHknCKBox.HasFlag(KanyuHknCKBox.TaisyokukinKyosai)) { ret.Add(PP("kanyuHknCKBox", "9")); }

                if (this.keiyakuKsnNoKnsiAriCKBox)
                {
                    ret.Add(PP("keiyakuKsnNoKnsiAriCKBox", "1"));
                }

                if (this.knsiAriCKBox.HasFlag(KnsiAriCKBox.InPrinciple)) { ret.Add(PP("knsiAriCKBox", "1")); }
                if (this.knsiAriCKBox.HasFlag(KnsiAriCKBox.Conditional)) { ret.Add(PP("knsiAriCKBox", "2")); }

                ret.Add(PP("tnseiRadioBtn", (char)this.tnseiRadioBtn));
                if (this.tnseiRadioBtn == TnseiRadioBtn.Yes)
                {
                    // Only 60 to 70 is posted; any other value records an error and posts no age.
                    if (this.tnseiCmbBox >= 60 && this.tnseiCmbBox <= 70)
                    {
                        ret.Add(PP("tnseiCmbBox", this.tnseiCmbBox.ToString()));
                    }
                    else
                    {
                        AddError("定年制・年齢指定範囲に誤りがあります。");
                    }
                }

                if (this.nyukyoKaCKBox.HasFlag(NyukyoKaCKBox.Single)) { ret.Add(PP("nyukyoKaCKBox", "1")); }
                if (this.nyukyoKaCKBox.HasFlag(NyukyoKaCKBox.Household)) { ret.Add(PP("nyukyoKaCKBox", "2")); }

                if (this.riyoKanoNaTjsAriCKBox)
                {
                    ret.Add(PP("riyoKanoNaTjsAriCKBox", "1"));
                }

                // Only a name that is not blank is posted, after trimming. A name over 60
                // characters records an error but is still posted, and nozokuCKBox is sent only
                // together with a name.
                if (!string.IsNullOrWhiteSpace(this.jgshMeiIn))
                {
                    string tmp = this.jgshMeiIn.Trim(); // 保険としてトリムしておく
                    if (tmp.Length > 60) { AddError("事業所名の指定は60文字までです。"); }
                    ret.Add(PP("jgshMeiIn", tmp));
                    if (this.nozokuCKBox)
                    {
                        ret.Add(PP("nozokuCKBox", "1"));
                    }
                }

                ret.Add(PP("jginSuRadioBtn", (char)this.jginSuRadioBtn));

                // 事業の種類
                {
                    // All three slots are posted as kiboSuruSngBrui1In to kiboSuruSngBrui3In, null
                    // ones included.
                    int i = 1;
                    foreach (var kiboSuruSngBruiInput in this.kiboSuruSngBrui)
                    {
                        ret.Add(PP($"kiboSuruSngBrui{i}In", kiboSuruSngBruiInput));
                        i++;
                    }
                }


                if (this.grkiFumonCKBox)
                {
                    ret.Add(PP("grkiFumonCKBox", "1"));
                }
                if (this.hynaKikntFumonCKBox)
                {
                    ret.Add(PP("hynaKikntFumonCKBox", "1"));
                }
                if (this.hynaMenkyoSkkuFumonCKBox)
                {
                    ret.Add(PP("hynaMenkyoSkkuFumonCKBox", "1"));
                }
                if (this.jdsMenkyoCKBox.HasFlag(JdsMenkyoCKBox.Required)) { ret.Add(PP("jdsMenkyoCKBox", "1")); }
                if (this.jdsMenkyoCKBox.HasFlag(JdsMenkyoCKBox.Possible)) { ret.Add(PP("jdsMenkyoCKBox", "2")); }
                if (this.jdsMenkyoCKBox.HasFlag(JdsMenkyoCKBox.NotRequiredPossible)) { ret.Add(PP("jdsMenkyoCKBox", "4")); }
                if (this.jdsMenkyoCKBox.HasFlag(JdsMenkyoCKBox.PossibleATOnly)) { ret.Add(PP("jdsMenkyoCKBox", "3")); }

                {
                    // i advances only for slots that have a code, so entries are packed: with
                    // codes only in slots 1 and 3, they go out as menkyoSkku1In and menkyoSkku2In.
                    // The exclusion checkbox uses the same packed number.
                    int i = 1;
                    foreach (MenkyoSkku mskku in menkyoSkku)
                    {
                        if (!string.IsNullOrWhiteSpace(mskku.Code))
                        {
                            ret.Add(PP($"menkyoSkku{i}In", mskku.Code));
                            if (mskku.Exclude)
                            {
                                ret.Add(PP($"menkyoSkkuNo{i}CKBox", "1"));
                            }
                            i++;
                        }
                    }
                }


                if (this.sonotaCKBox.HasFlag(SonotaCKBox.NoDocumentScreening)) { ret.Add(PP("sonotaCKBox", "1")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.FTEmployeeAvailable)) { ret.Add(PP("sonotaCKBox", "2")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.PossibleMyCar)) { ret.Add(PP("sonotaCKBox", "3")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.NoTransfer)) { ret.Add(PP("sonotaCKBox", "4")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.WorkFromHome)) { ret.Add(PP("sonotaCKBox", "5")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.NearStation)) { ret.Add(PP("sonotaCKBox", "6")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.SmokingMeasures)) { ret.Add(PP("sonotaCKBox", "7")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.Trial)) { ret.Add(PP("sonotaCKBox", "8")); }
                if (this.sonotaCKBox.HasFlag(SonotaCKBox.UIJTurn)) { ret.Add(PP("sonotaCKBox", "9")); }

                // The closing fields post the saving action, so Run sends this list to
                // URL_SetDetail.
                ret.Add(PP("screenId", "GECA110030")); // プログラム
                ret.Add(PP("action", "saveCondBtn"));
                ret.Add(PP("codeAssistType", "")); // プログラム
                ret.Add(PP("codeAssistKind", "")); // プログラム
                ret.Add(PP("codeAssistCode", "")); // プログラム
                ret.Add(PP("codeAssistItemCode", "")); // プログラム
                ret.Add(PP("codeAssistItemName", "")); // プログラム
                ret.Add(PP("codeAssistDivide", "")); // プログラム
                ret.Add(PP("maba_vrbs", "saveCondBtn,searchShsiClearBtn"));
                ret.Add(PP("preCheckFlg", "true")); // プログラム

                return ret;
            }
            #endregion Builder

            #region フリーワードバリデータ
            /// <summary>
            /// Strings.StrConv with VbStrConv.Wide converts narrow characters to their wide forms,
            /// for example "abc" to "ａｂｃ". 0x0411 is passed as the locale identifier.
            /// </summary>
            internal static string NormalizeFreeword(string word)
            {
                var ret = Strings.StrConv(word, VbStrConv.Wide, 0x0411);
                return ret;
            }
            #endregion フリーワードバリデータ
        }
        #endregion 検索条件
    }
}
