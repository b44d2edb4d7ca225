using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KeyWordRanker;
using MailBee.AddressCheck;
using Xunit;

namespace SuperEmailValidator.Tests
{
    /// <summary>One test a job of ../shared/JOBS.md, through MainFrm as Program creates it.</summary>
    public class JobTests
    {
        [Fact]
        public void Start_ChecksTheServerAndPort25AndPicksSmtpLevel() => App.Run(() =>
        {
            using (var app = new App())
            {
                Assert.True(app.Field<bool>("_port25Status"));
                Assert.False(app.Field<CheckBox>("SwitchOnlyMX").Checked);
                Assert.Equal(5, app.Field<NumericUpDown>("numericUpDownThreads").Value);
                Assert.Contains(app.Messages, message => message.StartsWith("Super Email Validator: This Application is 100% Free"));
                Assert.True(app.Field<Control>("BtnImportCSV").Visible);
            }
        });

        [Fact]
        public void ImportCsv_KeepsRowsWithAnAddressAndAddsTheResultColumns() => App.Run(() =>
        {
            using (var app = new App())
            {
                // The row without an address is dropped, so the table and the total count hold 2
                // of the 3 data lines.
                app.ImportLines("csv", "Name;Email;City", "Ann;ann@mx-one.test;Rome", "Bob;not an address;Oslo", "Cy;cy@mx-two.test;Lima");
                var table = app.Field<DataTable>("_emailsDataTable");
                Assert.Equal(new[] { "Name", "Email", "City", "Email-Domain", "VerificationResult", "VerificationMessage" },
                    table.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
                Assert.Equal(new[] { "ann@mx-one.test", "cy@mx-two.test" }, table.Rows.Cast<DataRow>().Select(row => row["Email"]));
                Assert.Equal("mx-two.test", table.Rows[1]["Email-Domain"]);
                Assert.Equal(new[] { "Waiting", "Waiting" }, app.Statuses());
                Assert.Equal("2", app.Field<Label>("lblTotalEmails").Text);
                Assert.True(app.Field<Control>("BtnStartValidation").Visible);
            }
        });

        [Fact]
        public void ImportTxt_KeepsTheFirstAddressOfEachLine() => App.Run(() =>
        {
            using (var app = new App())
            {
                // Only ann is kept from the first line, and the angle brackets around cy are not
                // part of the address.
                app.ImportLines("txt", "write to ann@mx-one.test or bob@mx-two.test", "no address here", "<cy@mx-two.test>");
                var table = app.Field<DataTable>("_emailsDataTable");
                Assert.Equal(new[] { "ann@mx-one.test", "cy@mx-two.test" }, table.Rows.Cast<DataRow>().Select(row => row["Email"]));
                // Email plus Email-Domain, VerificationResult and VerificationMessage; a txt
                // import brings no other columns.
                Assert.Equal(4, table.Columns.Count);
                Assert.Equal("2", app.Field<Label>("lblTotalEmails").Text);
            }
        });

        [Fact]
        public void Options_HeloDomainAndFromAreThereAgainAtTheNextStart() => App.Run(() =>
        {
            using (var app = new App())
            {
                app.Field<Control>("txtDomain").Text = "helo.mx-one.test";
                app.Field<Control>("TxtFromAddress").Text = "me@mx-one.test";
            }

            // Reload drops the values held in memory and reads the saved ones, so the second App
            // sees only what the first App saved.
            var settings = (System.Configuration.ApplicationSettingsBase) typeof(MainFrm).Assembly
                .GetType("SuperEmailValidator.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.Reload();
            using (var app = new App())
            {
                Assert.Equal("helo.mx-one.test", app.Field<Control>("txtDomain").Text);
                Assert.Equal("me@mx-one.test", app.Field<Control>("TxtFromAddress").Text);
            }
        });

        [Fact]
        public void ValidateSmtpLevel_MarksEachRowFromTheMailServersAnswer() => App.Run(() =>
        {
            using (var app = new App())
            {
                app.ImportLines("csv", "Email", "alice@mx-one.test", "bob@mx-one.test", "nobody@nomx.test", "x@yahoo.test");
                // With the licence refused the validator cannot be created, so this run must leave
                // every row Waiting.
                EmailAddressValidator.AcceptLicenseForTests = false;
                app.Validate();
                Assert.Equal(new[] { "Waiting", "Waiting", "Waiting", "Waiting" }, app.Statuses());

                EmailAddressValidator.AcceptLicenseForTests = true;
                app.Field<Control>("txtDomain").Text = "helo.mx-one.test";
                app.Field<Control>("TxtFromAddress").Text = "me@mx-one.test";
                app.Validate();
                Assert.Equal(new[] { "Valid", "Invalid", "Invalid", "Catchall" }, app.Statuses());
                Assert.Equal("1", app.Field<Label>("lblValidEmails").Text);
                Assert.Equal("2", app.Field<Label>("lblInvalidEmails").Text);
                Assert.Equal("4", app.Field<Label>("LblProcessedEmails").Text);
                // 66.67 is 2 / 3 × 100 rounded to two places: only three of the four processed
                // rows count in the denominator.
                Assert.Equal("66.67 %", app.Field<Label>("lblBouncePerc").Text);
                Assert.StartsWith("Validation: Validation Done in: ", app.Messages.Last());
            }
        });

        [Fact]
        public void ValidateOnlineEngine_MarksEachRowFromTheLookupsPage() => App.Run(() =>
        {
            using (var app = new App("--block25"))
            {
                Assert.True(app.Field<CheckBox>("SwitchOnlineEngine").Checked);
                Assert.Equal(1, app.Field<NumericUpDown>("numericUpDownThreads").Value);
                app.ImportLines("csv", "Email", "alice@mx-one.test", "bob@mx-two.test", "carol@mx-one.test", "dan@mx-two.test");
                EmailAddressValidator.AcceptLicenseForTests = true;
                app.Validate();
                Assert.Equal(new[] { "Valid", "Valid", "TryAgain", "Invalid" }, app.Statuses());
                Assert.Equal("This Email Is Not Valid", app.Field<DataTable>("_emailsDataTable").Rows[3]["VerificationMessage"]);
            }
        });

        [Fact]
        public void Stop_EndsARunningValidationAndTheNextRunReportsItsOwnTime() => App.Run(() =>
        {
            using (var app = new App("--block25"))
            {
                app.ImportLines("csv", "Email", "alice@mx-one.test", "bob@mx-two.test", "carol@mx-one.test", "dan@mx-two.test");
                EmailAddressValidator.AcceptLicenseForTests = true;
                app.Call("BtnStartValidation_Click", null, EventArgs.Empty);
                // Stop only once a row is done, so it lands in the middle of the run.
                App.WaitFor(() => app.Field<Label>("LblProcessedEmails").Text == "1");
                app.Call("BtnStopValidation_Click", null, EventArgs.Empty);
                App.WaitFor(() => !app.Field<System.ComponentModel.BackgroundWorker>("backgroundWorkerValidate").IsBusy);
                Assert.Equal("Validation: Operation Stopped!", app.Messages.Last());
                // A row still Waiting shows the stop cut the run short.
                Assert.Contains("Waiting", app.Statuses());

                var watch = System.Diagnostics.Stopwatch.StartNew();
                app.Validate();
                Assert.Matches("^Validation: Validation Done in: [4-9] seconds!$", app.Messages.Last());
                // The reported seconds must fit within this second run alone, so time from the
                // stopped run cannot be added in.
                Assert.True(int.Parse(app.Messages.Last().Split(' ')[4]) <= watch.Elapsed.TotalSeconds);
            }
        });

        [Fact]
        public void ViewResults_ListsEveryRowWithItsStatus() => App.Run(() =>
        {
            using (var app = new App())
            {
                app.ImportLines("txt", "ann@mx-one.test", "cy@mx-two.test");
                string[] shown = null;
                app.OnWindow = window =>
                {
                    var grid = window.Controls.OfType<DataGridView>().Single();
                    shown = grid.Rows.Cast<DataGridViewRow>()
                        .Select(row => string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.FormattedValue))).ToArray();
                    window.Close();
                };
                app.Call("BtnViewResuts_Click", null, EventArgs.Empty);
                // "-" is the message a row holds before it is checked.
                Assert.Equal(new[] { "ann@mx-one.test,mx-one.test,Waiting,-", "cy@mx-two.test,mx-two.test,Waiting,-" }, shown);
            }
        });

        [Fact]
        public void SaveResults_WritesTheTableAsCsvWithItsFooter() => App.Run(() =>
        {
            using (var app = new App())
            {
                app.ImportLines("csv", "Name;Email;City", "\"Doe, Jane\";jane@mx-one.test");
                var file = Path.GetTempFileName();
                MainFrm.ToCsv(app.Field<DataTable>("_emailsDataTable"), file);
                var lines = File.ReadAllLines(file);
                Assert.Equal("Name,Email,City,Email-Domain,VerificationResult,VerificationMessage", lines[0]);
                // The comma inside the name forces quotes again, and the missing City comes out as
                // an empty field.
                Assert.Equal("\"Doe, Jane\",jane@mx-one.test,,mx-one.test,Waiting,-", lines[1]);
                // A blank line sets the footer apart from the rows.
                Assert.Equal("", lines[2]);
                Assert.Equal("Support Email: support@cyrotor.example", lines.Last());
            }
        });

        [Fact]
        public void Links_TheAdRotatesAmongAllSixImagesWithTheirLinks() => App.Run(() =>
        {
            using (var app = new App())
            {
                // Each refresh sets _adLink; across 300 of them exactly six distinct links must
                // appear.
                var ads = Enumerable.Range(0, 300).Select(_ =>
                {
                    app.Call("RefreshAd");
                    return app.Field<string>("_adLink");
                }).Distinct().ToList();
                Assert.Equal(6, ads.Count);
                Assert.Contains("http://links.cyrotor.example/web-pmta-course-udemy-discount13", ads);
            }
        });

        [Fact]
        public void CloseGuard_RefusesToCloseWhileAnOperationRuns() => App.Run(() =>
        {
            using (var app = new App())
            {
                // This is the flag a running operation holds; with it set, Close must be cancelled
                // and a wait message shown.
                app.SetField("_preventClose", true);
                app.Form.Close();
                Assert.False(app.Form.IsDisposed);
                Assert.Equal("Please Wait!: Please Wait For the Operation To Finish!", app.Messages.Last());
            }
        });

        [Fact]
        public void TextHelpers_EncodeAndDecodeBase64AsUtf8AndFindTheFirstAddress() => App.Run(() =>
        {
            var helpers = new HelperMethods();
            // "ém✓" is six UTF-8 bytes, C3 A9 6D E2 9C 93, which base64 turns into eight
            // characters with no padding.
            Assert.Equal("w6lt4pyT", helpers.Encode("ém✓"));
            Assert.Equal("ém✓", helpers.Decode("w6lt4pyT"));
            // Bad input is not swallowed: the FormatException reaches the caller.
            Assert.Throws<FormatException>(() => helpers.Decode("not base64!"));
            var form = new MainFrm();
            // Only the first address is returned; the comma after it is not kept.
            Assert.Equal("ann.b@mx-one.test", form.ExtractEmails("to: ann.b@mx-one.test, cy@mx-two.test"));
            // No address gives an empty string, not null.
            Assert.Equal("", form.ExtractEmails("nobody here"));
            form.Dispose();
        });

        [Fact]
        public void KeyWordRankerModels_ReadmeExampleRanksRecords()
        {
            var records = new[]
            {
                new YoutubeKeywordRecord { Id = 1, Keyword = "email list", volume = 900, overall = 6.5m, countrycode = "US" },
                new YoutubeKeywordRecord { Id = 2, Keyword = "email validator", volume = 1200, overall = 8.1m, countrycode = "US" }
            };
            Assert.Equal("email validator", records.OrderByDescending(record => record.overall).First().Keyword);
        }
    }
}
