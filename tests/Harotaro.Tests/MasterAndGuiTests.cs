/*
 * Checks the master data, the fields ComplementExtraInfo derives for a job, the Lua job-class
 * hook, and that main window inputs survive a restart. Masters come from Gecado.DB and are walked
 * through every cascade level. A JobItem gains a salary minimum and maximum, salary bands and a
 * job class, with warnings when the salary is missing or not numeric. For the restart, SaveLastGui
 * stores one window's inputs, and a second window gets them back through its Load and Shown
 * handlers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Harotaro.Tests
{
    [Collection("Gecado")]
    public class MasterAndGuiTests
    {
        [Fact]
        public void MastersLoadAndEachCascadeOffersChoices()
        {
            var db = Gecado.DB;
            var prefs = db.EnumTodofuken().ToList();
            Assert.Equal(47, prefs.Count);
            // Index 12 holds code 13, 東京都, and the restart test relies on this index.
            Assert.Equal(Tuple.Create("13", "東京都"), prefs[12]);
            // Every prefecture has municipalities, every level-one industry and job type has
            // level-two entries, and licenses go three levels deep with no level empty.
            Assert.All(prefs, p => Assert.NotEmpty(db.EnumSikuchoson(p.Item1)));
            Assert.All(db.EnumSangyo1(), s => Assert.NotEmpty(db.EnumSangyo2(s.Item1)));
            Assert.All(db.EnumSyokusyu1(), s => Assert.NotEmpty(db.EnumSyokusyu2(s.Item1)));
            foreach (var s1 in db.EnumMenkyoSikaku1())
            {
                var level2 = db.EnumMenkyoSikaku2(s1.Item1).ToList();
                Assert.NotEmpty(level2);
                Assert.All(level2, s2 => Assert.NotEmpty(db.EnumMenkyoSikaku3(s2.Item1)));
            }
        }

        [Fact]
        public void SalaryBandsAndJobClassAreAddedToAJob()
        {
            var range = new Gecado.JobItem();
            range.AddOrReplace("賃金", "180,000円\u301C250,000円");
            range.AddOrReplace("職種", "一般事務員");
            range.ComplementExtraInfo();
            Assert.Equal(180000, range["_賃金(最小)"]);
            Assert.Equal(250000, range["_賃金(最大)"]);
            // Worked: 180000 is above 15万 and at most 20万, and 250000 is exactly 25万, so it lands
            // in the band ending at 25万.
            Assert.Equal("15万円超20万円以下", range["_賃金区分_最小"]);
            Assert.Equal("20万円超25万円以下", range["_賃金区分_最大"]);
            Assert.Equal("事務", range["_職種分類"]);
            Assert.Equal("", range.Warnings);

            // A single value is both ends; the upper edge of a band belongs to it.
            var single = new Gecado.JobItem();
            single.AddOrReplace("賃金", "100,000円");
            single.AddOrReplace("職種", "トラック運転手");
            single.ComplementExtraInfo();
            Assert.Equal("10万円以下", single["_賃金区分_最大"]);
            Assert.Equal("運輸", single["_職種分類"]);

            var bad = new Gecado.JobItem();
            bad.AddOrReplace("賃金", "応相談");
            bad.ComplementExtraInfo();
            // An unreadable salary leaves the minimum empty and adds a warning, while a job with
            // no salary at all warns that it is missing.
            Assert.Equal("", bad["_賃金(最小)"]);
            Assert.Contains("数値化できません", bad.Warnings);
            Assert.Contains("「賃金」がありません", new Func<string>(() => { var j = new Gecado.JobItem(); j.ComplementExtraInfo(); return j.Warnings; })());

            // A failing script reports its own error, and no call leaves values on the Lua stack.
            var script = Path.GetTempFileName();
            // The script throws only on empty input, so one call succeeds and the next one fails.
            File.WriteAllText(script, "function GetJobClass(s) if s == '' then error('empty job') end return s end");
            using (var lua = new LuaScripting())
            {
                lua.Init(script);
                Assert.Equal("営業", lua.GetJobClass("営業"));
                Assert.Contains("empty job", Assert.Throws<Exception>(() => lua.GetJobClass("")).Message);
                Assert.Equal(0, Priv.Get<KeraLua.Lua>(lua, "Lua").GetTop());
            }
        }

        [Fact]
        public void MainWindowInputsAreRestoredAtTheNextStart()
        {
            var first = new GecadoMain();
            Priv.Call(first, "GecadoMain_Load", first, EventArgs.Empty);
            Priv.Call(first, "GecadoMain_Shown", first, EventArgs.Empty);
            // Values are set from the top of each cascade down. Index 12 is Tokyo, and the checks
            // below expect Sikuchoson1 index 1 to restore as 新宿区 and License13 index 2 as
            // 準中型自動車免許.
            Priv.Get<ComboBox>(first, "Todofuken1").SelectedIndex = 12;
            Priv.Get<ComboBox>(first, "Sikuchoson1").SelectedIndex = 1;
            Priv.Get<ComboBox>(first, "License11").SelectedIndex = 0;
            Priv.Get<ComboBox>(first, "License12").SelectedIndex = 0;
            Priv.Get<ComboBox>(first, "License13").SelectedIndex = 2;
            Priv.Get<TextBox>(first, "Freeword1").Text = "事務";
            Priv.Get<RadioButton>(first, "Freeword_OR").Checked = true;
            Priv.Get<CheckBox>(first, "ForAnalysis").Checked = true;
            Priv.Call(first, "SaveLastGui");

            var second = new GecadoMain();
            Priv.Call(second, "GecadoMain_Load", second, EventArgs.Empty);
            Priv.Call(second, "GecadoMain_Shown", second, EventArgs.Empty);
            Assert.Equal("東京都", Priv.Get<ComboBox>(second, "Todofuken1").SelectedItem.ToString());
            Assert.Equal("新宿区", Priv.Get<ComboBox>(second, "Sikuchoson1").SelectedItem.ToString());
            Assert.Equal("準中型自動車免許", Priv.Get<ComboBox>(second, "License13").SelectedItem.ToString());
            Assert.Equal("事務", Priv.Get<TextBox>(second, "Freeword1").Text);
            Assert.True(Priv.Get<RadioButton>(second, "Freeword_OR").Checked);
            Assert.True(Priv.Get<CheckBox>(second, "ForAnalysis").Checked);
        }
    }
}
