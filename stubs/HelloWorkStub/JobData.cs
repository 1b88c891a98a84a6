// 求人検索サイトの代替サーバー (stand-in) の求人データ。
// 起動時に、プログラムの master の都道府県・市区町村 CSV と下の小さな職種表から求人を組み立てる。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace HelloWorkStub
{
    /// <summary>
    /// 就業場所 1 か所。
    /// </summary>
    internal class Place
    {
        internal string PrefCode;
        internal string MuniCode;
        internal string Text;
    }

    /// <summary>
    /// 求人 1 件。一覧と詳細の両方の項目を持つ。
    /// </summary>
    internal class Job
    {
        internal string No;
        internal string Occupation;
        internal char KjKbn;            // '1' 一般, '2' 新卒・既卒
        internal int Time;              // 1 フルタイム, 2 パート
        internal string Kubun;
        internal int Koyo;              // 1～7 (koyoFltmCKBox / koyoPartCKBox の値)
        internal string Company;
        internal List<Place> Places = new List<Place>();
        internal string Address;
        internal string Content;
        internal string Salary;
        internal string Hours;
        internal string Holiday;
        internal string Age;
        internal string Industry;
        internal List<string> Licenses = new List<string>();    // 免許資格コード (中分類＋小分類)
        internal string FutsuMenkyo;
        internal int Seq;
        internal string SearchText;
    }

    /// <summary>
    /// 求人データ一式。
    /// </summary>
    internal class JobData
    {
        /// <summary>職種表: 職種, 仕事の内容, 産業(中分類), 免許資格コード, 月給の下限, 会社名の語尾</summary>
        private static readonly object[][] Occupations = {
            new object[] { "一般事務員", "書類作成、データ入力、電話応対、来客対応などの一般事務をお願いします。\nパソコン（Ｗｏｒｄ・Ｅｘｃｅｌ）を使用します。", "39", "", 165000, "商事" },
            new object[] { "経理事務", "伝票整理、売掛金・買掛金の管理、月次決算の補助を担当していただきます。", "52", "", 180000, "商事" },
            new object[] { "法人営業", "既存のお取引先を中心としたルート営業です。\n社用車を使用します。", "52", "11001", 200000, "商事" },
            new object[] { "介護職員", "特別養護老人ホームでの入浴・食事・排せつの介助をお願いします。\n夜勤があります。", "85", "22002", 190000, "ケアサービス" },
            new object[] { "看護師", "外来での診療補助、採血、患者様への説明などの看護業務全般です。", "83", "21001", 260000, "メディカル" },
            new object[] { "プログラマー", "業務システムの設計・開発・テストを担当していただきます。\nＣ＃、ＳＱＬを使用します。", "39", "31001", 230000, "システム" },
            new object[] { "トラック運転手", "中型トラックによる県内のルート配送です。\n荷物の積み下ろしがあります。", "44", "12002", 220000, "物流" },
            new object[] { "タクシー乗務員", "タクシーの乗務員として、お客様を目的地までお送りします。", "43", "11002", 210000, "交通" },
            new object[] { "調理スタッフ", "飲食店の厨房で、仕込みや調理、盛り付けをお願いします。", "76", "", 175000, "フーズ" },
            new object[] { "販売スタッフ", "店舗での接客、レジ、商品の陳列・発注をお願いします。", "60", "", 170000, "ストア" },
            new object[] { "製造スタッフ（組立）", "自動車部品の組立・検査作業です。\n未経験の方も丁寧に指導します。", "31", "", 185000, "工業" },
            new object[] { "電気工事士", "住宅・店舗の電気配線工事、照明器具の取り付けです。", "08", "42002", 240000, "電設" },
            new object[] { "施工管理", "住宅建築現場の工程・品質・安全の管理をお願いします。", "06", "41002", 280000, "建設" },
            new object[] { "食品製造スタッフ", "お弁当・お惣菜の盛り付け、包装作業です。", "09", "", 160000, "食品" },
            new object[] { "農作業スタッフ", "野菜の栽培、収穫、出荷作業をお願いします。", "01", "", 160000, "ファーム" },
        };

        private static readonly string[] CompanyWords = { "みどり", "さくら", "ひかり", "あおば", "つばさ", "やまと", "こだま" };
        private static readonly string[] KoyoNames = { "", "正社員", "正社員以外", "有期雇用派遣労働者", "無期雇用派遣労働者", "パート労働者", "有期雇用派遣パート", "無期雇用派遣パート" };

        /// <summary>免許資格コードと名称 (プログラムの master の 中分類＋小分類)</summary>
        internal static readonly Dictionary<string, string> LicenseNames = new Dictionary<string, string> {
            { "11001", "普通自動車免許（第一種）" },
            { "11002", "普通自動車免許（第二種）" },
            { "12002", "中型自動車免許（第一種）" },
            { "21001", "看護師" },
            { "22002", "介護職員初任者研修修了者" },
            { "31001", "基本情報技術者" },
            { "41002", "二級建築士" },
            { "42002", "第二種電気工事士" },
        };

        internal const int JobsPerMunicipality = 35;

        internal readonly List<Job> Jobs = new List<Job>();

        /// <param name="masterDir">都道府県.csv と 市区町村.csv のあるフォルダ</param>
        internal JobData(string masterDir)
        {
            var prefs = ReadCsv(Path.Combine(masterDir, "都道府県.csv")).ToDictionary(x => x[0], x => x[1]);
            var munis = ReadCsv(Path.Combine(masterDir, "市区町村.csv")).ToList();

            int k = 0;
            for (int mi = 0; mi < munis.Count; mi++)
            {
                var muni = munis[mi];
                // 同じ都道府県の次の市区町村 (2 か所目の就業場所に使う)
                var next = munis.Skip(mi + 1).Concat(munis).First(x => x[0] == muni[0] && x[1] != muni[1]);
                for (int j = 0; j < JobsPerMunicipality; j++, k++)
                {
                    var occ = Occupations[(k * 7 + mi) % Occupations.Length];
                    var job = new Job { Seq = k, Occupation = (string)occ[0], Industry = (string)occ[2] };
                    job.No = string.Format("{0}-{1:D8}", muni[1], 10000000 + k * 7);

                    if (j % 10 == 9) { job.KjKbn = '2'; job.Time = 1; job.Kubun = "新卒・既卒求人"; }
                    else if (j % 10 == 2 || j % 10 == 5 || j % 10 == 8) { job.KjKbn = '1'; job.Time = 2; job.Kubun = "一般求人（パート）"; }
                    else { job.KjKbn = '1'; job.Time = 1; job.Kubun = "一般求人（フルタイム）"; }
                    job.Koyo = (job.Time == 1) ? (job.KjKbn == '2' ? 1 : new[] { 1, 1, 2, 3, 4 }[k % 5]) : new[] { 5, 5, 6, 7 }[k % 4];

                    job.Company = new[] { "株式会社", "有限会社", "株式会社" }[k % 3] + CompanyWords[(k / 3) % CompanyWords.Length] + (string)occ[5];
                    job.Places.Add(new Place { PrefCode = muni[0], MuniCode = muni[1], Text = prefs[muni[0]] + muni[2] });
                    if (k % 6 == 0)
                    {
                        job.Places.Add(new Place { PrefCode = next[0], MuniCode = next[1], Text = prefs[next[0]] + next[2] });
                    }
                    job.Address = string.Format("〒{0}-{1:D4}\n{2}{3}中央{4}－{5}－{6}", muni[1].Substring(0, 3), k % 10000, prefs[muni[0]], muni[2], k % 5 + 1, k % 20 + 1, k % 9 + 1);
                    job.Content = (string)occ[1];

                    if (job.Time == 1)
                    {
                        int min = (int)occ[4] + (k % 5) * 10000;
                        int max = min + 50000 + (k % 3) * 20000;
                        job.Salary = string.Format("{0:N0}円\u301C{1:N0}円", min, max);
                        job.Hours = "(1)08時30分\u301C17時30分";
                        job.Holiday = "土日祝他\n週休二日制：毎週";
                    }
                    else
                    {
                        int min = 1000 + (k % 6) * 50;
                        job.Salary = string.Format("{0:N0}円\u301C{1:N0}円", min, min + 300);
                        job.Hours = "(1)09時00分\u301C15時00分\n(2)13時00分\u301C18時00分";
                        job.Holiday = "日祝他\n週休二日制：その他";
                    }
                    job.Age = (k % 4 == 0) ? "59歳以下" : "不問";

                    if ((string)occ[3] != "") { job.Licenses.Add((string)occ[3]); }
                    bool drives = (string)occ[3] == "11001" || (string)occ[3] == "12002" || (string)occ[3] == "11002";
                    if ((string)occ[3] == "12002") { job.Licenses.Add("11001"); }
                    job.FutsuMenkyo = drives ? "必須" : "不問";

                    job.SearchText = Normalize(string.Join("\n", job.Occupation, job.Company, job.Content, job.Kubun, KoyoNames[job.Koyo], string.Join("\n", job.Places.Select(x => x.Text))));
                    Jobs.Add(job);
                }
            }
        }

        internal static string KoyoName(int koyo)
        {
            return KoyoNames[koyo];
        }

        /// <summary>
        /// 半角の英数記号と空白を全角にそろえる (プログラムはフリーワードを全角で送る)。
        /// </summary>
        internal static string Normalize(string s)
        {
            var sb = new StringBuilder(s.Length);
            foreach (var c in s)
            {
                if (c >= '!' && c <= '~') { sb.Append((char)(c + 0xFEE0)); }
                else if (c == ' ') { sb.Append('\u3000'); }
                else { sb.Append(c); }
            }
            return sb.ToString().ToUpperInvariant();
        }

        private static IEnumerable<string[]> ReadCsv(string path)
        {
            return File.ReadAllLines(path, Encoding.UTF8).Where(x => x.Trim().Length > 0).Select(x => x.Split(','));
        }
    }
}
