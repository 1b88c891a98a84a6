/*
 * Checks evaluation mode when no license file exists: CheckLicense throws, IsLicensed is false,
 * and the main and About windows show 評価中 with some inputs disabled. Importing a file with a wrong
 * security code, or plain text, is refused and leaves no LICENSE file in the database directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Harotaro.Tests
{
    [Collection("Gecado")]
    public class LicenseTests
    {
        [Fact]
        public void WithoutALicenceFileTheProgramRunsInEvaluation()
        {
            Assert.Throws<FileNotFoundException>(() => LicenseAdmin.CheckLicense());
            Assert.False(LicenseAdmin.IsLicensed());

            var main = new GecadoMain();
            Priv.Call(main, "CheckLicense");
            Assert.Equal("評価中", Priv.Get<Label>(main, "LicenseInfo").Text);
            // Evaluation mode leaves the first prefecture usable but disables the second one and
            // the License33 choice.
            Assert.True(Priv.Get<ComboBox>(main, "Todofuken1").Enabled);
            Assert.False(Priv.Get<ComboBox>(main, "Todofuken2").Enabled);
            Assert.False(Priv.Get<ComboBox>(main, "License33").Enabled);
            Assert.Equal("評価中", Priv.Get<Label>(new FormAbout(), "LicenseLabel").Text);
        }

        [Fact]
        public void AFileWithAWrongSecurityCodeOrNoLicenceIsRefused()
        {
            var wrong = Path.GetTempFileName();
            File.WriteAllText(wrong, "{\"CustomerID\":1,\"CustomerName\":\"テスト\",\"SecurityCode\":\"0123456789abcdef0123456789abcdef\"}");
            var text = Path.GetTempFileName();
            File.WriteAllText(text, "ライセンスではない");

            // A wrong security code gives FormatException, while non-license text may fail with
            // any exception type.
            Assert.Throws<FormatException>(() => LicenseAdmin.ImportLicenseFile(wrong));
            Assert.ThrowsAny<Exception>(() => LicenseAdmin.ImportLicenseFile(text));
            Assert.False(File.Exists(Path.Combine(Gecado.Database.DBDir, "LICENSE")));
            Assert.False(LicenseAdmin.IsLicensed());
        }
    }
}
