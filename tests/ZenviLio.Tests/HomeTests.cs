/*
 * Drives the first screen through Desk's helpers against the test server, whose dealer list is
 * expected to hold D1001 as ready for installation and D1002 as already in use. The tests cover
 * filling the boxes and moving on, the two refusal messages, and cancelling, which must log,
 * upload the log and close every form.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GaldeTra;
using Xunit;

namespace ZenviLio.Tests
{
    public class HomeTests : Desk
    {
        [Fact]
        public void ValidateFillsTheBoxesOfADealerReadyForInstallationAndNextOpensTheTerms()
        {
            // Open shows the form and pumps pending events, so each Click below has finished its
            // handler before the next assertion.
            var home = Open(new Home());
            Type(home, "txtDealerCode", "D1001");
            Click(home, "btnValidate");
            Assert.Equal("Northside Auto Repair", Control(home, "txtCompanyName").Text);
            Assert.Equal("Sam Tech", Control(home, "txtPointOfContact").Text);
            Assert.Equal("alice@northside.example", Control(home, "txtContactEmail").Text);
            Click(home, "btnNext");
            Assert.NotNull(Find<QUAREBEXWelcome>("QUAREBEXWelcome"));
            Assert.False(home.Visible);
            Assert.Equal(1, common._formUsed);
            // Home itself writes only _compCode. The test expects _dlrCode to hold the validated
            // code as well once Next has run.
            Assert.Equal("D1001", common._dlrCode);
        }

        [Fact]
        public void ValidateShowsTheMessagesOfAnInstalledAndAnUnknownCode()
        {
            // Registered before any click: the timer presses OK on each box in turn, and the texts
            // come back in click order.
            var texts = Answer("OK", "OK");
            var home = Open(new Home());
            Type(home, "txtDealerCode", "D1002");
            Click(home, "btnValidate");
            Type(home, "txtDealerCode", "NOSUCH");
            Click(home, "btnValidate");
            Assert.Equal(new[] { "Dealer Code already in use, Please enter another Dealer Code.", "Invalid Dealer Code, Please enter correct Dealer Code." }, texts);
        }

        [Fact]
        public void CancelLogsAndUploadsTheLogAndEndsTheProgram()
        {
            var texts = Answer("Yes");
            var home = Open(new Home());
            Click(home, "btnCancel");
            Assert.Equal(new[] { "Are you sure, you want to cancel installation?" }, texts);
            string log = Directory.GetFiles(Folder, "TALSAVEXServiceLink3.0_*_Log.txt").Single();
            Assert.Contains("Installation Canceled.", File.ReadAllText(log));
            string uploaded = Path.Combine(StubData, "uploads", Path.GetFileName(log));
            // The upload finishes after the click returns, so the test polls for up to ten seconds
            // until the uploaded copy matches the log.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(uploaded) && File.ReadAllText(uploaded) == File.ReadAllText(log), 10000));
            Assert.Empty(Application.OpenForms);
        }
    }
}
