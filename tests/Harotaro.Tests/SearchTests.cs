/*
 * Runs whole searches through Gecado.Accessor against the server started by StubFixture, and feeds
 * DocParser small inline pages. Run wires the Accessor's three callbacks: one collects each job,
 * one records the reported job count and answers whether to go on, and one captures a site
 * message. The search tests then check paging, the merging of detail fields, free-word filtering,
 * declining the count, and the no-match message.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using P = Harotaro.Gecado.SearchParam;

namespace Harotaro.Tests
{
    [Collection("Gecado")]
    public class SearchTests
    {
        /// <summary>
        /// found starts at -1 and stays there if the count callback never fires. The job callback
        /// always returns true, and acceptCount is the count callback's answer. In these tests
        /// deep=true is the case where detail-page fields are expected on each job.
        /// </summary>
        private static List<Gecado.JobItem> Run(P param, bool deep, out int count, out string message, bool acceptCount = true)
        {
            var jobs = new List<Gecado.JobItem>();
            int found = -1;
            string msg = null;
            new Gecado.Accessor(param, deep, job => { jobs.Add(job); return true; },
                n => { found = n; return acceptCount; }, m => msg = m).Run();
            count = found;
            message = msg;
            return jobs;
        }

        [Fact]
        public void SearchWalksEveryPageOnceAndMergesTheDetailPage()
        {
            var param = new P();
            param.workPlaces[0].Prefectures = "13";
            var jobs = Run(param, true, out var count, out var message);

            Assert.Null(message);
            Assert.True(count > 50, "the search must span more than one page");
            Assert.Equal(count, jobs.Count);
            // As many distinct 求人番号 as the count means no job is repeated across pages.
            Assert.Equal(count, jobs.Select(x => (string)x["求人番号"]).Distinct().Count());
            Assert.All(jobs, x => Assert.StartsWith("〒", (string)x["所在地"]));
            Assert.All(jobs, x => Assert.EndsWith("日", (string)x["年間休日数"]));
            Assert.Contains(jobs, x => (string)x["必要な免許・資格(2)"] == "普通自動車免許（第一種） (必須)");
            // The search writes the first next-page response as an HTML log under Database.DBDir.
            Assert.True(File.Exists(Path.Combine(Gecado.Database.DBDir, "log", "04_SearchNext[000].html")));
        }

        [Fact]
        public void FreeWordsAndTheCountAnswerNarrowOrStopTheSearch()
        {
            // With AND, both words must match, and 有期 comes from nOTKNSKFreeWordInput. The checks
            // read 職種 and 雇用形態 from the list rows alone, since deep is false.
            var param = new P { ippanCKBox = P.TimeCKBox.Fulltime, freeWordRadioBtn = P.FreeWordRadioBtn.AND };
            param.workPlaces[0].Prefectures = "27";
            param.freeWordInput = P.NormalizeFreeword("Excel 事務");
            param.nOTKNSKFreeWordInput = P.NormalizeFreeword("有期");
            var jobs = Run(param, false, out var count, out _);
            Assert.NotEmpty(jobs);
            Assert.All(jobs, x => Assert.Contains("事務", (string)x["職種"]));
            Assert.All(jobs, x => Assert.DoesNotContain("有期", (string)x["雇用形態"]));

            // No conditions: more than 1000 found, and declining the count fetches no job.
            var all = Run(new P { ippanCKBox = P.TimeCKBox.Fulltime }, false, out count, out _, false);
            Assert.True(count > 1000);
            Assert.Empty(all);
        }

        [Fact]
        public void NoMatchReportsTheSitesMessage()
        {
            // No count is ever reported here, so count stays -1 and only the message arrives.
            var jobs = Run(new P { freeWordInput = P.NormalizeFreeword("該当なしの語") }, false, out var count, out var message);
            Assert.Empty(jobs);
            Assert.Equal(-1, count);
            Assert.Contains("該当する求人はありませんでした", message);
        }

        [Fact]
        public void DocParserReadsTheListAndDetailPages()
        {
            var list = new Gecado.DocParser(
                "<input type=hidden id=ID_kyujinkensu value=75><form id=ID_form_1>" +
                "<input name=fwListNaviBtnNext disabled><table class='kyujin mt1 noborder'>" +
                "<tr class=kyujin_head><td class='m13 fs1'><div>看護師</div></td></tr>" +
                "<tr class=border_new><td>賃金<div>（手当）</div></td><td>\n\t200,000円<br>賞与あり\n</td></tr>" +
                "<tr><td><a id=ID_dispDetailBtn href='./GECA110030.do?kJNo=1'>詳細</a></td></tr></table></form>");
            // The count comes from the hidden ID_kyujinkensu input, and the disabled
            // fwListNaviBtnNext means there is no next page.
            Assert.Equal(75, list.GetJobCount());
            Assert.False(list.NextExists());
            var job = list.EnumJob().Single();
            Assert.Equal("看護師", job["職種"]);
            // The key drops the label's inner div. The value loses its outer whitespace and the br
            // becomes a newline.
            Assert.Equal("200,000円\n賞与あり", job["賃金"]);
            // The relative href is turned into an absolute http URL under /kensaku/.
            Assert.EndsWith("/kensaku/GECA110030.do?kJNo=1", (string)job["詳細URL"]);
            Assert.StartsWith("http", (string)job["詳細URL"]);
            // An enabled next button counts as a next page, and a page with no count input gives
            // 0.
            Assert.True(new Gecado.DocParser("<form id=ID_form_1><input name=fwListNaviBtnNext></form>").NextExists());
            Assert.Equal(0, new Gecado.DocParser("<p>").GetJobCount());

            // Each flex div is a licence slot. The one with only ID_MenkyoSkkuSel and no name is
            // not numbered, so 保健師 becomes (2). A name with a selection becomes "name
            // (selection)".
            var detail = Gecado.DocParser.GetDetailInfo(
                "<div id=ID_nenkanKjsu>120日</div><div class=flex><div id=ID_MenkyoSkkuMeisho>看護師</div><div id=ID_MenkyoSkkuSel>必須</div></div>" +
                "<div class=flex><div id=ID_MenkyoSkkuSel>あれば尚可</div></div><div class=flex><div id=ID_MenkyoSkkuMeisho>保健師</div></div>").ToList();
            Assert.Contains(new KeyValuePair<string, string>("年間休日数", "120日"), detail);
            Assert.Contains(new KeyValuePair<string, string>("必要な免許・資格(1)", "看護師 (必須)"), detail);
            Assert.Contains(new KeyValuePair<string, string>("必要な免許・資格(2)", "保健師"), detail);
        }
    }
}
