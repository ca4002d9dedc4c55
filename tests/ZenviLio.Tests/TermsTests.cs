/*
 * Runs the terms screen's Accept path against the test server, starting from a new shop entered on
 * Home. Each test prepares the file system first: a shop-software file, database folders, or a
 * service script that exists, is missing, or is a directory. It then checks the requests the
 * server logged, the server's dealers file, the service script and the program's log. Desk resets
 * common, answers message boxes and removes these files afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GaldeTra;
using Xunit;

namespace ZenviLio.Tests
{
    public class TermsTests : Desk
    {
        static void ShopSoftware()
        {
            // The Windows path becomes a folder whose name contains backslashes, which is where
            // the program's file check looks.
            Shell(@"mkdir 'C:\Mitchell1\' && touch 'C:\Mitchell1\/SMCORE32.MDB'");
        }

        /// <summary>
        /// A new shop entered on Home, then Accept on the terms screen with the box ticked or not.
        /// </summary>
        static QUAREBEXWelcome Accept(bool ticked = true, string proxyPort = "")
        {
            var home = Open(new Home());
            Type(home, "txtCompanyName", "Test Garage");
            Type(home, "txtCompanyTelephone", "555-0100");
            Type(home, "txtContactEmail", "owner@test.example");
            if (proxyPort != "")
            {
                // Port 1 on the local address is meant to make every web call fail.
                Type(home, "txtProxyAddress", "127.0.0.1");
                Type(home, "txtProxyPort", proxyPort);
            }
            Click(home, "btnNext");
            var terms = Find<QUAREBEXWelcome>("QUAREBEXWelcome");
            ((CheckBox)Control(terms, "checkBox1")).Checked = ticked;
            Click(terms, "btnNext");
            return terms;
        }

        static string[] Dealer(string code)
        {
            // Reads the server's dealers file directly and returns null when the code is absent.
            return File.ReadAllLines(Path.Combine(StubData, "dealers.txt")).Select(line => line.Split(';')).SingleOrDefault(dealer => dealer[0] == code);
        }

        [Fact]
        public void ANewShopWithTheShopSoftwareIsRegisteredInstalledAndReported()
        {
            // Builds a database server's folder layout with its executable and a data file, for
            // the program to find.
            Shell(@"mkdir -p 'C:\Program Files\Microsoft SQL Server/MSSQL15.SHOP/MSSQL' && cd 'C:\Program Files\Microsoft SQL Server/MSSQL15.SHOP/MSSQL' && mkdir Binn DATA && touch Binn/sqlservr.exe DATA/MSDBData.mdf");

            Accept();

            string code = common._dlrCode;
            Assert.StartsWith("NR", code);
            Assert.Contains("/Registration.aspx CName=Test Garage&", Requests());
            // The phone goes out with a detected version after '|'. The server keeps only what
            // comes before it, so field 7 below is the plain phone.
            Assert.Contains("&Phone=555-0100|Mitchell 6.2.3&", Requests());
            Assert.Equal(code, File.ReadAllText(ServiceFile).Trim());
            Assert.NotNull(Find<QUAREBEXConfirmInstallation>("QUAREBEXConfirmInstallation"));
            // Fields 1, 7 and 13 come from CName, Phone and AdminContactEmail, which the server's
            // Fill writes at name index plus one (0, 6 and 12). Field 15 is the installed flag,
            // set to "1" on success.
            Assert.Equal(new[] { "Test Garage", "555-0100", "owner@test.example", "1" }, Dealer(code).Where((field, i) => i == 1 || i == 7 || i == 13 || i == 15));
            Assert.Contains("Installation Confirmed.", File.ReadAllText(Directory.GetFiles(Folder, code + "_TALSAVEXServiceLink3.0_*_Log.txt").Single()));
            Click(Find<QUAREBEXConfirmInstallation>("QUAREBEXConfirmInstallation"), "btnFinish");
            Assert.Empty(Application.OpenForms);
        }

        /// <summary>
        /// With the shop software and without it (Continue), the program started from another
        /// folder than its own.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AFailedInstallationShowsTheFailedScreenAndDeletesTheRegistration(bool shopSoftware)
        {
            if (shopSoftware)
            {
                ShopSoftware();
            }
            Answer("Continue");
            // A directory at the service script's path keeps the program from writing the script,
            // which forces the failure path.
            Directory.CreateDirectory(ServiceFile);
            // Log() still reads the program's folder, so the log must land there even though the
            // working folder is elsewhere.
            Environment.CurrentDirectory = Path.GetTempPath();

            Accept();

            Assert.NotNull(Find<QUAREBEXFailedInstallation>("QUAREBEXFailedInstallation"));
            Assert.Contains("/DeleteNewRegistration.aspx DealerCode=" + common._dlrCode, Requests());
            Assert.Null(Dealer(common._dlrCode));
            Assert.Contains("Installation failed.", Log());
        }

        [Fact]
        public void AnInstalledServiceLeadsToSuccessAndTheMarkerInTheSerialFolder()
        {
            ShopSoftware();
            // An existing script in /etc/init.d makes the service count as installed.
            File.WriteAllText(ServiceFile, "");
            // The program looks for the Serial folder under its Windows name, and Mono maps the
            // marker's path to folders.
            Shell(@"mkdir 'C:\Program Files\Ixvelia\VelvafenServiceLink\DwwSessionManager\VelvafenServiceLink4.0\Serial\' && mkdir -p 'C:/Program Files/Ixvelia/VelvafenServiceLink/DwwSessionManager/VelvafenServiceLink4.0'");

            Accept();

            Assert.NotNull(Find<QUAREBEXConfirmInstallation>("QUAREBEXConfirmInstallation"));
            Assert.Equal("Hello", File.ReadAllText("C:/Program Files/Ixvelia/VelvafenServiceLink/DwwSessionManager/VelvafenServiceLink4.0/TALSAVEXInstall.txt").Trim());
            Assert.False(File.Exists("log.txt"));
            Assert.Equal("1", Dealer(common._dlrCode)[15]);
        }

        [Fact]
        public void WithoutShopSoftwareContinueInstallsAndEndsOnTheContinueScreen()
        {
            // Without the shop-software file a box appears, and this test answers Continue.
            var texts = Answer("Continue");

            Accept();

            Assert.StartsWith("No Mitchell tool is found", texts.Single());
            Assert.NotNull(Find<QUAREBEXConfirmonContinue>("QUAREBEXConfirmonContinue"));
            Assert.Equal(common._dlrCode, File.ReadAllText(ServiceFile).Trim());
        }

        [Fact]
        public void WithoutShopSoftwareCancelSendsTheCancelEntry()
        {
            Answer("Cancel");

            Accept();

            Assert.Contains("/SendMailToVendorOnCancel.aspx CName=Test Garage&", Requests());
            // Cancel comes before any registration, so no dealer is created.
            Assert.DoesNotContain("/Registration.aspx", Requests());
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void AcceptWithoutTheTickAsksForItAndSendsNothing()
        {
            ShopSoftware();
            var texts = Answer("OK");

            var terms = Accept(ticked: false);

            Assert.Equal(new[] { "Please Accept Terms and Condition." }, texts);
            Assert.Equal("", Requests());
            Assert.True(terms.Visible);
        }

        [Fact]
        public void ANetworkFailureIsLoggedAndStopsTheFlow()
        {
            ShopSoftware();
            var texts = Answer("OK", "OK", "OK");

            // Every call fails, so three boxes are answered: the first two texts are checked, and
            // any further box only needs OK.
            var terms = Accept(proxyPort: "1");

            Assert.Equal("Some problem occured in installation. Please Check your network connection.", texts[0]);
            Assert.Equal("Some problem occurred in registration process. Please Check your network connection.", texts[1]);
            Assert.Equal("", common._dlrCode);
            Assert.Contains("Error Message in New Registration in Download File : ", Log());
            // The log upload fails after the click returns, so the test polls for the entry for up
            // to ten seconds.
            Assert.True(SpinWait.SpinUntil(() => Log().Contains("Exception in UploadFile : "), 10000));
            Assert.False(File.Exists(ServiceFile));
            Assert.True(terms.Visible);
            // No request reached the server, so its log gained nothing.
            Assert.Equal("", Requests());
        }
    }
}
