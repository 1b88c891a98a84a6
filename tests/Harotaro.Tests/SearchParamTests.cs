/*
 * Checks SearchParam's rules and the form fields it builds. IsValid returns false and sets
 * BuildError when a rule is broken, and throws Exception for half-set or undefined values.
 * Build4EnteringDetail throws when the parameters are not valid. Build4SavingDetail trims text and
 * renumbers the filled licence slots.
 */
using System;
using System.Linq;
using Xunit;
using P = Harotaro.Gecado.SearchParam;

namespace Harotaro.Tests
{
    [Collection("Gecado")]
    public class SearchParamTests
    {
        [Fact]
        public void EmploymentTypeMustFitTheJobCategory()
        {
            var param = new P { ippanCKBox = P.TimeCKBox.Fulltime, koyo = P.Koyo.Seisyain | P.Koyo.YukiHaken };
            Assert.True(param.IsValid());
            var form = param.Build4EnteringDetail();
            // Each koyo flag set becomes its own koyoFltmCKBox pair, so two flags give two entries
            // with the same key, expected here in the order "1", "3".
            Assert.Equal(new[] { "1", "3" }, form.Where(x => x.Key == "koyoFltmCKBox").Select(x => x.Value));

            // ippanCKBox is still Fulltime, so a Parttime koyo no longer fits and the entering
            // form is refused with an exception rather than built.
            param.koyo = P.Koyo.Parttime;
            Assert.False(param.IsValid());
            Assert.Contains("一般求人(パート)", param.BuildError);
            Assert.Throws<Exception>(() => param.Build4EnteringDetail());

            param.ippanCKBox = P.TimeCKBox.Parttime;
            Assert.True(param.IsValid());

            // Disability jobs are checked against their own full-time / part-time box.
            var disability = new P { kjKbnRadioBtn = P.Kjkbn.Syogai, sGSYACKBox = P.TimeCKBox.Fulltime, koyo = P.Koyo.Seisyain };
            Assert.True(disability.IsValid());
            disability.sGSYACKBox = P.TimeCKBox.Parttime;
            disability.koyo = P.Koyo.Parttime;
            // Switching both the box and koyo to part-time together keeps them consistent.
            Assert.True(disability.IsValid());

            // SinKisotu refuses a filled ippanCKBox, and with the box cleared it still refuses
            // nenreiInput.
            var graduate = new P { kjKbnRadioBtn = P.Kjkbn.SinKisotu, ippanCKBox = P.TimeCKBox.Fulltime };
            Assert.False(graduate.IsValid());
            graduate.ippanCKBox = P.TimeCKBox.None;
            graduate.nenreiInput = 30;
            Assert.False(graduate.IsValid());
            Assert.Contains("年齢を指定できる", graduate.BuildError);
        }

        [Fact]
        public void DetailConditionsAreCheckedBeforeSaving()
        {
            // thkin 100 is refused and 99 passes; tnseiCmbBox 59 is refused and 60 passes; a
            // jgshMeiIn of 61 characters is refused.
            var param = new P { jkgiRadioBtn = P.JkgiRadioBtn.Yes, thkin = 100 };
            Assert.False(param.IsValid());
            param.thkin = 99;
            param.tnseiRadioBtn = P.TnseiRadioBtn.Yes;
            param.tnseiCmbBox = 59;
            Assert.False(param.IsValid());
            param.tnseiCmbBox = 60;
            param.jgshMeiIn = new string('株', 61);
            Assert.False(param.IsValid());
            param.jgshMeiIn = " 株式会社 ";
            Assert.True(param.IsValid());
            // The surrounding spaces are trimmed from the saved value.
            Assert.Contains(param.Build4SavingDetail(), x => x.Key == "jgshMeiIn" && x.Value == "株式会社");

            // Only filled licence slots are sent, numbered without gaps.
            param.menkyoSkku[2].Code = "11001";
            // Only slot index 2 is filled, yet it is sent as menkyoSkku1In.
            var saved = param.Build4SavingDetail();
            Assert.Contains(saved, x => x.Key == "menkyoSkku1In" && x.Value == "11001");
            Assert.DoesNotContain(saved, x => x.Key == "menkyoSkku3In");

            // A half-set working time or an undefined choice is refused outright.
            param.shgJnStaJiCmbBoxHH = 9;
            Assert.Throws<Exception>(() => param.IsValid());
            // Setting -1 clears the half-set time, so the next throw comes from the undefined enum
            // alone.
            param.shgJnStaJiCmbBoxHH = -1;
            param.kjKbnRadioBtn = (P.Kjkbn)'9';
            Assert.Throws<Exception>(() => param.IsValid());
        }

        [Fact]
        public void FreeWordsAreSentFullWidthAndNextPageAsked()
        {
            // ASCII letters become full-width and the ASCII space becomes U+3000.
            Assert.Equal("Ｅｘｃｅｌ\u3000事務", P.NormalizeFreeword("Excel 事務"));
            // The first argument is sent as kyujinkensu and the second as fwListNowPage.
            var next = new P().Build4SearchNext(120, 3);
            Assert.Contains(next, x => x.Key == "fwListNowPage" && x.Value == "3");
            Assert.Contains(next, x => x.Key == "kyujinkensu" && x.Value == "120");
        }
    }
}
