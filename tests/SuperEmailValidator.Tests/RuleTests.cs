/*
 * Checks the main form's import, result-mapping, startup and option rules by driving it through
 * App, which the tests use to read and set its private fields and call its handlers. Each test
 * body runs inside App.Run, so every form is built and used on the one shared UI thread. The App
 * constructor shows the form and returns once its startup check ends. Message boxes are answered
 * automatically and recorded in Messages as "title: text", so assertions read the newest entries.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MailBee.AddressCheck;
using MailBee.SmtpMail;
using Xunit;

namespace SuperEmailValidator.Tests
{
    /// <summary>The rules, branches and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void CsvImport_FindsTheEmailColumnAndRefusesFilesItCannotUse() => App.Run(() =>
        {
            using (var app = new App())
            {
                // The header is matched whatever its case, and a comma works as the separator
                // here, as a semicolon does below.
                app.ImportLines("csv", "Name,EMAIL", "Ann,ann@mx-one.test");
                Assert.Equal(new[] { "ann@mx-one.test" }, app.Field<DataTable>("_emailsDataTable").Rows.Cast<DataRow>().Select(row => row["Email"]));
                // ImportLines puts a fresh table on the form before each import, so this check
                // sees only the two new rows and none left from the first file.
                app.ImportLines("csv", "\"Name\";\"email\"", "\"Ann\";\"ann@mx-one.test\"", "\"Bob\";\"bob@mx-two.test\"");
                Assert.Equal(new[] { "ann@mx-one.test", "bob@mx-two.test" }, app.Field<DataTable>("_emailsDataTable").Rows.Cast<DataRow>().Select(row => row["Email"]));

                app.ImportLines("csv", "Name;Mail", "Ann;ann@mx-one.test");
                // The CSV error box is followed by the "No Emails" box, so the error is the
                // second-to-last message.
                Assert.StartsWith("Error Reading CSV: The CVS File Doesn't contain an Email Column", app.Messages[app.Messages.Count - 2]);
                Assert.Equal("No Emails: No Emails Where Found! Please check your files", app.Messages.Last());
                app.ImportLines("csv", "Name;Email", "Ann;no address");
                Assert.Equal("No Emails: No Emails Where Found! Please check your files", app.Messages.Last());
                // A header plus 50,000 addresses trips the limit, and the table is left empty
                // rather than holding part of the file.
                app.ImportLines("csv", new[] { "Email" }.Concat(Enumerable.Repeat("ann@mx-one.test", 50000)).ToArray());
                Assert.StartsWith("50K Limit: ", app.Messages[app.Messages.Count - 2]);
                Assert.Equal(0, app.Field<DataTable>("_emailsDataTable").Rows.Count);
            }
        });

        [Fact]
        public void VerifiedResults_MapOntoTheRowsStatusAndTheCounters() => App.Run(() =>
        {
            // Code 550 stands for a permanent refusal and 450 for a temporary one, so the same
            // SendAttempt result can lead to different statuses.
            var permanent = new MailBeeSmtpNegativeResponseException(550, "550 5.1.1 No such mailbox");
            var transient = new MailBeeSmtpNegativeResponseException(450, "450 4.2.1 Try again later");
            // Each case gives the status a row had before the result arrives, the validation level
            // and reason reported, and the status expected afterwards.
            var cases = new (string before, AddressValidationLevel result, Exception reason, string after)[]
            {
                ("Waiting", AddressValidationLevel.OK, null, "Valid"),
                ("Invalid", AddressValidationLevel.OK, null, "Invalid"),
                ("Waiting", AddressValidationLevel.Syntax, new FormatException("bad syntax"), "Invalid"),
                ("Valid", AddressValidationLevel.DnsQuery, null, "Warning"),
                ("Waiting", AddressValidationLevel.DnsQuery, null, "Invalid"),
                ("TryAgain", AddressValidationLevel.SmtpConnection, null, "Warning"),
                ("Valid", AddressValidationLevel.SendAttempt, permanent, "Invalid"),
                ("Valid", AddressValidationLevel.SendAttempt, transient, "TryAgain"),
                ("TryAgain", AddressValidationLevel.SendAttempt, transient, "Warning"),
                ("Valid", AddressValidationLevel.SendAttempt, new IOException("closed"), "Warning"),
                ("Waiting", AddressValidationLevel.SendAttempt, transient, "Invalid")
            };
            using (var app = new App())
            {
                // One address per text line, numbered by case index, so row i belongs to cases[i].
                app.ImportLines("txt", cases.Select((_, i) => "user" + i + "@mx-one.test").ToArray());
                var table = app.Field<DataTable>("_emailsDataTable");
                // The status column holds the form's own enum type, so statuses are parsed through
                // its DataType instead of naming the type.
                var statusType = table.Columns["VerificationResult"].DataType;
                for (var i = 0; i < cases.Length; i++)
                {
                    table.Rows[i]["VerificationResult"] = Enum.Parse(statusType, cases[i].before);
                    // The handler is called directly with a null sender, as the validator would
                    // call it for one finished address.
                    app.Call("validator_Verified", null, new VerifiedEventArgs(table.Rows[i], cases[i].result, cases[i].reason));
                }

                Assert.Equal(cases.Select(c => c.after), app.Statuses());
                Assert.Equal("550 5.1.1 No such mailbox", table.Rows[6]["VerificationMessage"]);
                // Five rows end Invalid, yet the labels show one valid and four invalid, so these
                // counters do not simply count final statuses.
                Assert.Equal("1", app.Field<Label>("lblValidEmails").Text);
                Assert.Equal("4", app.Field<Label>("lblInvalidEmails").Text);
                Assert.Equal("40.00 %", app.Field<Label>("lblBouncePerc").Text);

                // Every row's domain is mx-one.test, so marking that domain catch-all affects row
                // 0 before it is checked.
                app.Field<System.Collections.Generic.List<string>>("_catchAllDomains").Add("mx-one.test");
                var verifying = new VerifyingEventArgs(table.Rows[0]);
                app.Call("validator_Verifying", null, verifying);
                // For a catch-all domain, the Verifying handler skips the check and sets the row's
                // status itself.
                Assert.False(verifying.VerifyIt);
                Assert.Equal("Catchall", app.Statuses()[0]);
            }
        });

        [Fact]
        public void OnlineEngine_AFailedRequestMarksTheRowAsAnError() => App.Run(() =>
        {
            using (var app = new App("--block25"))
            {
                app.ImportLines("csv", "Email", "alice@mx-one.test");
                // Once the mail host is killed, the online engine's request fails, and the row
                // should end as Error rather than Invalid.
                App.StopMailHost();
                EmailAddressValidator.AcceptLicenseForTests = true;
                app.Validate();
                Assert.Equal(new[] { "Error" }, app.Statuses());
                Assert.Equal("1", app.Field<Label>("lblErrorsEmails").Text);
            }
        });

        [Fact]
        public void Startup_WithPort25BlockedAndNoOnlineEngine_ForcesMxLevel() => App.Run(() =>
        {
            // With port 25 blocked and the online engine off, no deeper check is possible, so
            // startup selects MX level, locks that choice and sets 50 threads.
            using (var app = new App("--block25 --online-off"))
            {
                Assert.True(app.Field<CheckBox>("SwitchOnlyMX").Checked);
                Assert.False(app.Field<CheckBox>("SwitchOnlyMX").Enabled);
                Assert.False(app.Field<CheckBox>("SwitchOnlineEngine").Checked);
                Assert.Equal(50, app.Field<NumericUpDown>("numericUpDownThreads").Value);
                Assert.StartsWith("MX Validation: MX Level was automatically selected", app.Messages[0]);
            }
        });

        [Fact]
        public void Startup_WhenAnUpdateIsRequired_AsksForItAndExits() => App.Run(() =>
        {
            // The two answers go to the first two message boxes. The constructor's wait also ends
            // when the form is disposed, which is why the form can be checked after the program
            // exits.
            var app = new App("--latest 4.4", "Ok", "Cancel");
            Assert.True(app.Form.IsDisposed);
            Assert.Equal("Update Required!: Please Download and Install The New Update, a new version is here!", app.Messages.Last());
            app.Dispose();
        });

        [Fact]
        public void Options_SwitchesExcludeEachOtherAndSetTheThreadCount() => App.Run(() =>
        {
            using (var app = new App())
            {
                var onlyMx = app.Field<CheckBox>("SwitchOnlyMX");
                var onlineEngine = app.Field<CheckBox>("SwitchOnlineEngine");
                var threads = app.Field<NumericUpDown>("numericUpDownThreads");
                // Turning the online engine on clears MX level, drops threads to 1 and disables
                // the domain box.
                onlineEngine.Checked = true;
                Assert.False(onlyMx.Checked);
                Assert.Equal(1, threads.Value);
                Assert.False(app.Field<Control>("txtDomain").Enabled);
                onlyMx.Checked = true;
                Assert.False(onlineEngine.Checked);
                // MX level gives 5 threads while port 25 counts as open. After _port25Status is
                // set to false below, the same switch gives 50.
                Assert.Equal(5, threads.Value);
                Assert.StartsWith("MX Validation: MX Level will validate only up to DNS level", app.Messages.Last());

                app.SetField("_port25Status", false);
                // With port 25 marked closed, unchecking one switch checks the other, so one of
                // the two is always on.
                onlyMx.Checked = false;
                Assert.True(onlineEngine.Checked);
                onlineEngine.Checked = false;
                Assert.True(onlyMx.Checked);
                Assert.Equal(50, threads.Value);
            }
        });
    }
}
