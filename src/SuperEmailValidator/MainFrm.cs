/*
 * Loads email addresses from a CSV or text file into a DataTable, checks them, and exports the
 * table with a status and note for each row as CSV. Checking runs in one of two ways: the MailBee
 * validator works through the table on its own threads, or a loop checks rows one at a time
 * against an external web page. On load, a background worker asks a remote service whether an
 * update is required and whether the online engine is allowed, then probes outbound port 25. The
 * completion handler then sets the level switches and thread count from those answers. Each import
 * worker fills _emailsDataTable and _listOfDomains and sets _total, which the start button, the
 * progress bar maxima and the bounce percentage all read. _preventClose is raised in each worker's
 * DoWork and lowered in its completion handler, so the form refuses to close while one runs.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MailBee;
using MailBee.AddressCheck;
using MailBee.DnsMX;
using MailBee.SmtpMail;
using Newtonsoft.Json;
using SuperEmailValidator.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

#endregion

namespace SuperEmailValidator {
    /// <summary>
    /// All state lives in instance fields shared by the UI thread, the background workers and the
    /// validator's event handlers. Every control change made from a worker goes through
    /// _helpers.InvokeIfRequired.
    /// </summary>
    public class MainFrm : RadForm {
        /// <summary>
        /// Used for every cross-thread control update, and by the startup worker to encode the
        /// value passed to the authentication call.
        /// </summary>
        private readonly HelperMethods _helpers = new HelperMethods();
        /// <summary>
        /// Domains treated as catch-all in the current run. The list is cleared and refilled by
        /// CheckCatchAll before each send-level run, then read per row by the online loop and by
        /// validator_Verifying.
        /// </summary>
        private readonly List<string> _catchAllDomains = new List<string>();
        /// <summary>
        /// Row count of the last import; zero means there is nothing to validate. It is also the
        /// base of the bounce percentage.
        /// </summary>
        private int _total;
        private DataTable _emailsDataTable;
        /// <summary>
        /// Domains of imported addresses. The CSV import clears this list and reduces it to
        /// distinct entries. Its count becomes the maximum of the catch-all progress bar when a run
        /// starts.
        /// </summary>
        private List<string> _listOfDomains = new List<string>();
        private bool _appRequireUpdate;
        /// <summary>
        /// Set only when the startup reply reports the online engine as "OK"; the switch is enabled
        /// from this on Windows 10 and later.
        /// </summary>
        private bool _onlineEngineEnabled;
        /// <summary>
        /// Result of the startup TCP probe. It decides which validation modes the switch handlers
        /// allow.
        /// </summary>
        private bool _port25Status;
        /// <summary>
        /// Checked by FormClosing; each worker sets it at the start of DoWork and clears it in its
        /// completion handler.
        /// </summary>
        private bool _preventClose;
        private string _adLink;
        
        /// <summary>
        /// Column names added to every imported table. StatusColumn holds AddressStatus values, and
        /// the bulk validator is pointed at EmailColumn.
        /// </summary>
        private const string EmailColumn = "Email";
        private const string DomainColumn = "Email-Domain";
        private const string StatusColumn = "VerificationResult";
        private const string NoteColumn = "VerificationMessage";

        /// <summary>
        /// Index of the email column in _emailsDataTable. It is -1 until a CSV header yields one,
        /// and 0 for text imports, where Email is the first column. The online loop reads each
        /// address by this index.
        /// </summary>
        private int _emailColumnId = -1;
        /// <summary>
        /// Per-run tallies, reset by ClearValues. They are written from the worker and validator
        /// threads and mirrored into the labels and bars.
        /// </summary>
        private int _processedCounter;
        private int _validCounter;
        private int _inValidCounter;
        private int _skippedCounter;
        private int _errorCounter;
        private int _catchCounter;
        /// <summary>
        /// Cleared by the stop button and polled by the online loop before each row.
        /// </summary>
        private bool _validationRunning;
        /// <summary>
        /// Stays true unless a run is stopped. The completion handler uses it to choose between the
        /// timing message and the stopped message.
        /// </summary>
        private bool _validationDone = true;
        /// <summary>
        /// Restarted by the start button and stopped in the validation completion handler, so it
        /// times a single run.
        /// </summary>
        private readonly Stopwatch _validateStopwatch = new Stopwatch();
        /// <summary>
        /// Kept as a field so the stop button can call Abort on the instance the current run built.
        /// </summary>
        private EmailAddressValidator _validator;

        public MainFrm()
        {
            InitializeComponent();
        }

        /********* Helper Functions *******/
        private static bool ValidateEmailSyntax(string email)
        {
            // Builds a new validator per call at syntax level. It returns true only when Verify
            // reports OK; any exception, including one from the license key, yields false.
            try
            {
                var validator = new EmailAddressValidator("YOUR_MAILBEE_LICENSE_KEY");
                validator.DnsServers.Autodetect();
                validator.ValidationLevel = AddressValidationLevel.Syntax;
                return validator.Verify(email) == AddressValidationLevel.OK;
            }
            catch (Exception)
            {
                return false;
            }
        }        

        /// <summary>
        /// Sends the four arguments as query parameters of a GET to the remote authentication
        /// endpoint and returns the raw response body. Any failure, including the 10-second
        /// timeout, returns the literal "ERROR". That text is not JSON, so the caller's
        /// deserialization throws and its catch keeps the defaults.
        /// </summary>
        private static string AuthenticateUser(string email, string password, int appId, double currentVersion)
        {
            var serviceUrl =
                $"https://api.cyrotor.example/Auth/AuthUser?email={email}&hashedpass={password}&appid={appId}&currentVersion={currentVersion}";

            try
            {
                var apiRequest = (HttpWebRequest) WebRequest.Create(serviceUrl);
                apiRequest.Timeout = 10000;
                apiRequest.Method = "GET";
                apiRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                using (var webResponse = apiRequest.GetResponse())
                {
                    using (var stream = webResponse.GetResponseStream())
                    {
                        // A null stream is turned into an exception so it also ends in "ERROR".
                        using (var reader = new StreamReader(stream ?? throw new InvalidOperationException()))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// True when the OS major version is 10 or higher. The only use is deciding whether the
        /// online engine switch may be enabled.
        /// </summary>
        private static bool IsWindows10()
        {
            return Environment.OSVersion.Version.Major >= 10;
        }

        /// <summary>
        /// Only tests whether a TCP connection to host:port can be opened; no data is written
        /// before the client is disposed. WaitOne has no timeout, so the call waits until the
        /// connect attempt itself finishes. EndConnect rethrows a failed connect, and the catch
        /// turns that into false.
        /// </summary>
        private static bool IsPortOpen(string host, int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.SendTimeout = 2000;
                    client.ReceiveTimeout = 2000;
                    var result = client.BeginConnect(host, port, null, null);
                    var success = result.AsyncWaitHandle.WaitOne();
                    if (!success)
                    {
                        return false;
                    }
                    client.EndConnect(result);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        //Loading
        private void SwitchLoading(bool visible, string label)
        {
            // Shows or hides the loader image and label together. The text is replaced only when
            // label is non-empty, so callers that hide with "Loading..." also reset the text for
            // the next time the loader appears.
            if (visible)
            {
                _helpers.InvokeIfRequired(pictureMainLoading, delegate { pictureMainLoading.Visible = true; });
                _helpers.InvokeIfRequired(LabelMainLoading, delegate { LabelMainLoading.Visible = true; });
            }
            else
            {
                _helpers.InvokeIfRequired(pictureMainLoading, delegate { pictureMainLoading.Visible = false; });
                _helpers.InvokeIfRequired(LabelMainLoading, delegate { LabelMainLoading.Visible = false; });
            }

            if (label.Length > 0)
            {
                _helpers.InvokeIfRequired(LabelMainLoading, delegate { LabelMainLoading.Text = label; });
            }
        }

        public string ExtractEmails(string textToScrape)
        {
            var regex = new Regex(@"[a-zA-Z0-9._-]+@([a-zA-Z0-9_-]+\.)+[a-zA-Z0-9_-]+", RegexOptions.IgnoreCase);
            var matcher = regex.Match(textToScrape);
            var emailsScraped = new List<string>();
            while (matcher.Success)
            {
                if (!emailsScraped.Contains(matcher.Value))
                    emailsScraped.Add(matcher.Value);
                matcher = matcher.NextMatch();
            }

            return emailsScraped.Count > 0 ? emailsScraped[0] : string.Empty;
        }

        /// <summary>
        /// Picks one of six image and link pairs at random. Next(1, 7) returns 1 to 6, so exactly
        /// one branch runs and _adLink matches the image shown. It runs at load and on each timer
        /// tick.
        /// </summary>
        private void RefreshAd()
        {
            var random = new Random();
            var adVersion = random.Next(1, 7);

            if (adVersion == 1)
            {
                pictureBoxAd.Image = Resources.h_supertools;
                _adLink = "http://links.cyrotor.example/local-apps-mirito";
            }

            if (adVersion == 2)
            {
                pictureBoxAd.Image = Resources.smtp_course;
                _adLink = "http://links.cyrotor.example/web-smtp-course-udemy-discount13";
            }

            if (adVersion == 3)
            {
                pictureBoxAd.Image = Resources.email_free;
                _adLink = "http://links.cyrotor.example/email-marketing-series";
            }

            if (adVersion == 4)
            {
                pictureBoxAd.Image = Resources.ses_course;
                _adLink = "http://links.cyrotor.example/web-ses-course-udemy-discount13";
            }

            if (adVersion == 5)
            {
                pictureBoxAd.Image = Resources.windows_smtp;
                _adLink = "http://links.cyrotor.example/web-windows-mail-course";
            }

            if (adVersion == 6)
            {
                pictureBoxAd.Image = Resources.pmta_course;
                _adLink = "http://links.cyrotor.example/web-pmta-course-udemy-discount13";
            }
        }

        /// <summary>
        /// Closing is cancelled while any worker has _preventClose set. Once its completion handler
        /// runs, the form can close again.
        /// </summary>
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_preventClose)
            {
                RadMessageBox.Show(this, "Please Wait For the Operation To Finish!", "Please Wait!",
                    MessageBoxButtons.OK, RadMessageIcon.Info);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Colours the bars, restores the HELO domain and sender from user settings, and starts the
        /// startup worker. panelMain stays hidden until that worker completes.
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e)
        {
            progressTotal.ProgressBarElement.IndicatorElement1.BackColor = Color.CornflowerBlue;
            progressProcessed.ProgressBarElement.IndicatorElement1.BackColor = Color.DodgerBlue;
            progressInvalid.ProgressBarElement.IndicatorElement1.BackColor = Color.Red;
            ProgressErrors.ProgressBarElement.IndicatorElement1.BackColor = Color.HotPink;
            ProgressCatchAll.ProgressBarElement.IndicatorElement1.BackColor = Color.DarkOrange;
            ProgressBounce.ProgressBarElement.IndicatorElement1.BackColor = Color.Brown;
            txtDomain.Text = Settings.Default.HelloDomain;
            TxtFromAddress.Text = Settings.Default.FromEmail;
            RadMessageBox.SetThemeName("office2013LightTheme");
            _preventClose = false;
            RefreshAd();
            backgroundWorkerMainLoad.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. It asks the remote service for the update flag and the
        /// online-engine permission, then probes port 25 only when no update is required. Both
        /// results land in fields that the completion handler reads.
        /// </summary>
        private void backgroundWorkerMainLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            _preventClose = true;
            _helpers.InvokeIfRequired(LabelMainLoading, delegate { LabelMainLoading.Text = "Preparing..."; });
            var updateRequired = "FALSE";

            try
            {
                var authResponse = AuthenticateUser("support@mirito.example", _helpers.Encode("YOUR_PASSWORD"), 5, 4.3);
                // Rupdate and EmVOnline are read dynamically. A missing field or a non-JSON reply
                // throws, which leaves updateRequired at "FALSE" and the online engine off.
                dynamic results = JsonConvert.DeserializeObject(authResponse);
                updateRequired = results.Rupdate;
                if (results.EmVOnline == "OK")
                {
                    _onlineEngineEnabled = true;
                }
            }
            catch
            {
                // ignored
            }

            //Check Update
            if (updateRequired == "TRUE")
            {
                // With an update pending, the port check is skipped and _port25Status stays false;
                // the completion handler exits the application in that case anyway.
                _appRequireUpdate = true;
            }
            else
            {
                //Check Outgoing Port 25     
                
                _helpers.InvokeIfRequired(LabelMainLoading, delegate { LabelMainLoading.Text = "Port 25..."; });

                // Only a TCP connect to a public mail server is tried. Success lets the completion
                // handler offer send-level checks.
                _port25Status = IsPortOpen("smtp.gmail.com", 25);
            }
        }

        /// <summary>
        /// Applies the startup results on the UI thread. Setting Checked on a switch raises its
        /// ToggleStateChanged handler when the state actually changes. For example, unchecking MX
        /// with port 25 closed already checks the online engine and sets one thread before the
        /// explicit lines after it run.
        /// </summary>
        private void backgroundWorkerMainLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _preventClose = false;

            // The online engine needs both a Windows 10 or later OS and the server's permission.
            if (IsWindows10())
            {
                _helpers.InvokeIfRequired(SwitchOnlineEngine,
                    delegate { SwitchOnlineEngine.Enabled = _onlineEngineEnabled; });
            }
            else
            {
                _helpers.InvokeIfRequired(SwitchOnlineEngine, delegate { SwitchOnlineEngine.Enabled = false; });
            }

            // There are three outcomes. If port 25 is open, send-level checks run with 5 threads.
            // If it is closed and there is no online engine, MX level is forced with 50 threads,
            // the NumericUpDown maximum. If it is closed and the online engine is available, that
            // engine is selected with one thread, because its loop checks rows one at a time.
            if (_port25Status)
            {
                SwitchOnlyMX.Checked = false;
                SwitchOnlyMX.Enabled = true;
                numericUpDownThreads.Enabled = true;
                numericUpDownThreads.Value = 5;
                _helpers.InvokeIfRequired(picturePort25, delegate { picturePort25.Image = Resources.iconfinder_sign_check_299110; });
            }
            else
            {
                SwitchOnlyMX.Checked = true;
                SwitchOnlyMX.Enabled = false;               

                if (!_onlineEngineEnabled)
                {
                    SwitchOnlyMX.Checked = true;
                    SwitchOnlyMX.Enabled = false;
                    numericUpDownThreads.Enabled = true;
                    numericUpDownThreads.Value = 50;
                    RadMessageBox.Show(
                        "MX Level was automatically selected because Port 25 Is blocked on your PC and The Online Engine is not available right now, MX Level will not validate email mailbox, It Will Only validate the mail server MX records.",
                        "MX Validation", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                else
                {
                    SwitchOnlyMX.Checked = false;
                    SwitchOnlyMX.Enabled = true;
                    SwitchOnlineEngine.Checked = true;
                    numericUpDownThreads.Enabled = false;
                    numericUpDownThreads.Value = 1;
                }

                _helpers.InvokeIfRequired(picturePort25,
                    delegate { picturePort25.Image = Resources.iconfinder_alert_1282954; });
            }


            SwitchLoading(false, "Loading...");
            _helpers.InvokeIfRequired(panelMain, delegate { panelMain.Visible = true; });

            RadMessageBox.Show(
                "This Application is 100% Free, It's Developed and Maintained By Cyrotor, If you Bought this application from someone, then he probably scammed you! Try to get your money back, Hope You The Best",
                "Super Email Validator", MessageBoxButtons.OK, RadMessageIcon.Info);

            // When an update is required the application exits whichever button is pressed; OK
            // also opens the download page first.
            if (!_appRequireUpdate) return;
            
            if (RadMessageBox.Show(this, "Please Download and Install The New Update, a new version is here!",
                    "Update Required!",
                    MessageBoxButtons.OKCancel, RadMessageIcon.Info) == DialogResult.OK)
            {
                Process.Start("https://cyrotor.example");
                Application.Exit();
            }
            else
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// timer1 is set to a 20-second interval, so the ad changes every 20 seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshAd();
        }

        /// <summary>
        /// Resets everything tied to a loaded file, including _total and the total bar, before an
        /// import. ClearValues resets only the per-run counters.
        /// </summary>
        private void ClearCounterValues()
        {
            _total = 0;
            lblTotalEmails.Text = "0";
            LblProcessedEmails.Text = "0";
            lblValidEmails.Text = "0";
            lblInvalidEmails.Text = "0";
            lblBouncePerc.Text = "0";
            LblcatchAll.Text = "0";
            _helpers.InvokeIfRequired(progressTotal, delegate { progressTotal.Value1 = 0; });
            _helpers.InvokeIfRequired(progressProcessed, delegate { progressProcessed.Value1 = 0; });
            _helpers.InvokeIfRequired(progressValid, delegate { progressValid.Value1 = 0; });
            _helpers.InvokeIfRequired(progressInvalid, delegate { progressInvalid.Value1 = 0; });
            _helpers.InvokeIfRequired(ProgressErrors, delegate { ProgressErrors.Value1 = 0; });
            _helpers.InvokeIfRequired(ProgressCatchAll, delegate { ProgressCatchAll.Value1 = 0; });
            _helpers.InvokeIfRequired(ProgressBounce, delegate { ProgressBounce.Value1 = 0; });
        }

        /// <summary>
        /// Prepares an empty state on the UI thread before the worker starts. It disables both
        /// import buttons, creates a new table, resets the column index and clears the domain list.
        /// The chosen path goes into txtFilePath, which the worker reads to open the file.
        /// </summary>
        private void BtnImportCSV_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = @"CSV files (*.csv)|*.csv",
                FilterIndex = 2,
                RestoreDirectory = true
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            ClearCounterValues();
            BtnImportCSV.Enabled = false;
            BtnImportTxt.Enabled = false;
            txtFilePath.Text = openFileDialog.FileName;
            SwitchLoading(true, "Analyzing File...");

            _emailsDataTable = new DataTable();
            _emailColumnId = -1;
            _helpers.InvokeIfRequired(BtnExport, delegate { BtnExport.Visible = false; });
            SwitchLoading(true, "Processing...");
            _listOfDomains.Clear();


            _emailsDataTable.Clear();
            backgroundWorkerCSVIMport.RunWorkerAsync();
        }

        /// <summary>
        /// Counts lines first to enforce the 50,000 limit. It then reads the header to pick the
        /// delimiter and find the email column. Finally it adds one row per line whose email cell
        /// parses to an address with a host.
        /// </summary>
        private void backgroundWorkerCSVIMport_DoWork(object sender, DoWorkEventArgs e)
        {
            _preventClose = true;
            var counter = 0;
            using (var sr = new StreamReader(txtFilePath.Text))
            {
                while (sr.ReadLine() != null)
                {
                    counter++;
                }

                sr.Close();
            }

            // The count includes the header line, so a header plus 50,000 addresses (50,001 lines)
            // is refused.
            if (counter > 50000)
            {
                RadMessageBox.Show(this,
                    "You can add up to 50K Emails per operation, please split your files before",
                    "50K Limit", MessageBoxButtons.OK, RadMessageIcon.Error);

                return;
            }

            var aFile = new FileStream(txtFilePath.Text, FileMode.Open);
            var reader = new StreamReader(aFile, Encoding.Default);


            var header = reader.ReadLine();
            if (header == null)
            {
                reader.Close();
                return;
            }

            // Semicolon is tried first; if the header yields fewer than two fields, comma is used.
            // For example, "name,email" splits into one field on ';' and two on ','. A
            // single-column header therefore ends up split on commas.
            var delimiter = ';';
            var headerColumns = header.Split(delimiter);
            if (headerColumns.Length < 2)
            {
                delimiter = ',';
                headerColumns = header.Split(delimiter);
            }

            if (headerColumns.Length == 0)
            {
                RadMessageBox.Show(this, "Can't read CSV file!", "Import CSV", MessageBoxButtons.OK,
                    RadMessageIcon.Error);
                reader.Close();
                return;
            }

            // Header cells are unquoted and compared case-insensitively. The email column is
            // renamed to EmailColumn so the validator and export find it; other columns keep their
            // header text. Two header cells with the same resulting name make Columns.Add throw,
            // which ends the worker.
            for (var j = 0; j < headerColumns.Length; j++)
            {
                var col = headerColumns[j].Replace("\"", "");
                if (col.ToLower() == "email")
                {
                    _emailsDataTable.Columns.Add(EmailColumn, typeof(string));
                    _emailColumnId = j;
                }
                else
                {
                    _emailsDataTable.Columns.Add(col, typeof(string)).Caption = col;
                }
            }

            // Without an email column nothing is imported and _total keeps the zero set by
            // ClearCounterValues.
            if (_emailColumnId == -1)
            {
                RadMessageBox.Show(this,
                    "The CVS File Doesn't contain an Email Column, Please Check your file!",
                    "Error Reading CSV", MessageBoxButtons.OK, RadMessageIcon.Error);
                reader.Close();
                return;
            }

            // The three tracking columns come after all file columns, so file field j maps to
            // table column j.
            _emailsDataTable.Columns.Add(DomainColumn, typeof(string));
            _emailsDataTable.Columns.Add(StatusColumn, typeof(AddressStatus));
            _emailsDataTable.Columns.Add(NoteColumn, typeof(string));


            var line = reader.ReadLine();
            while (line != null)
            {
                var row = line.Split(delimiter);
                var values = _emailsDataTable.NewRow();

                // Fields beyond the header's column count throw on values[j] and are dropped by
                // the catch. Missing trailing fields stay DBNull.
                for (var j = 0; j < row.Length; j++)
                {
                    try
                    {
                        values[j] = row[j].Replace("\"", "");
                    }
                    catch
                    {
                        // ignored
                    }
                }

                // Blank or missing email cells are skipped; a DBNull cell converts to an empty
                // string.
                if (values[_emailColumnId].ToString().Trim().Length != 0)
                {
                    string domain = GetDomain(values[_emailColumnId].ToString());

                    // Cells that MailAddress cannot parse are skipped, so every row stored by this
                    // path has a non-empty domain.
                    if (domain != string.Empty)
                    {                       
                        _listOfDomains.Add(domain);
                        // The email column is already named EmailColumn, so this copies the cell
                        // onto itself.
                        values[EmailColumn] = values[_emailColumnId];
                        values[DomainColumn] = domain;
                        values[StatusColumn] = AddressStatus.Waiting;
                        values[NoteColumn] = "-";
                        _emailsDataTable.Rows.Add(values);

                        _helpers.InvokeIfRequired(lblTotalEmails,
                            delegate { lblTotalEmails.Text = _emailsDataTable.Rows.Count.ToString(); });
                        _helpers.InvokeIfRequired(progressTotal,
                            delegate { progressTotal.Value1 = _emailsDataTable.Rows.Count; });

                    }
                }

                line = reader.ReadLine();
            }

            reader.Close();
           
            // Duplicates are removed once after the loop, so each domain is tested for catch-all
            // once per run.
            _listOfDomains = _listOfDomains.Distinct().ToList();            

            _helpers.InvokeIfRequired(lblTotalEmails,
                delegate { lblTotalEmails.Text = _emailsDataTable.Rows.Count.ToString(); });
            _total = _emailsDataTable.Rows.Count;
        }

        /// <summary>
        /// Sets the bar maxima from _total so the per-run bars fill up to the imported count. Start
        /// is shown only when at least one row was imported.
        /// </summary>
        private void backgroundWorkerCSVIMport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _preventClose = false;
            _helpers.InvokeIfRequired(BtnImportCSV, delegate { BtnImportCSV.Enabled = true; });
            _helpers.InvokeIfRequired(BtnImportTxt, delegate { BtnImportTxt.Enabled = true; });
            _helpers.InvokeIfRequired(BtnExport, delegate { BtnExport.Visible = false; });
            SwitchLoading(false, "Loading...");
            if (_total > 0)
            {
                _helpers.InvokeIfRequired(progressTotal, delegate { progressTotal.Value1 = _total; });
                _helpers.InvokeIfRequired(progressProcessed, delegate { progressProcessed.Maximum = _total; });
                _helpers.InvokeIfRequired(progressValid, delegate { progressValid.Maximum = _total; });
                _helpers.InvokeIfRequired(progressInvalid, delegate { progressInvalid.Maximum = _total; });
                _helpers.InvokeIfRequired(ProgressErrors, delegate { ProgressErrors.Maximum = _total; });
                _helpers.InvokeIfRequired(ProgressCatchAll, delegate { ProgressCatchAll.Maximum = _total; });
                _helpers.InvokeIfRequired(BtnStartValidation, delegate { BtnStartValidation.Visible = true; });
            }
            else
            {
                RadMessageBox.Show(this, "No Emails Where Found! Please check your files",
                    "No Emails", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Text imports always put Email first, hence column index 0.
        /// </summary>
        private void BtnImportTxt_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = @"TXT files (*.txt)|*.txt",
                FilterIndex = 2,
                RestoreDirectory = true
            };
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            BtnImportTxt.Enabled = false;
            ClearCounterValues();

            BtnImportCSV.Enabled = false;
            BtnImportTxt.Enabled = false;
            txtFilePath.Text = openFileDialog.FileName;
            SwitchLoading(true, "Analyzing File...");
            _emailColumnId = 0;
            _emailsDataTable = new DataTable();
            _helpers.InvokeIfRequired(BtnExport, delegate { BtnExport.Visible = false; });
            SwitchLoading(true, "Processing...");

            _emailsDataTable.Clear();
            backgroundWorkerTxtImport.RunWorkerAsync();
        }

        /// <summary>
        /// Each line contributes at most one address, its first pattern match; lines with no match
        /// are ignored. Unlike the CSV path, the row count label is set only once, after the loop.
        /// </summary>
        private void backgroundWorkerTxtImport_DoWork(object sender, DoWorkEventArgs e)
        {
            _preventClose = true;

            var counter = 0;
            using (var sr = new StreamReader(txtFilePath.Text))
            {
                while (sr.ReadLine() != null)
                {
                    counter++;
                }
            }

            if (counter > 50000)
            {
                RadMessageBox.Show(this,
                    "You can add up to 50K Emails per operation, please split your files before",
                    "50K Limit", MessageBoxButtons.OK, RadMessageIcon.Error);

                return;
            }

            var aFile = new FileStream(txtFilePath.Text, FileMode.Open);
            var reader = new StreamReader(aFile, Encoding.Default);

            _emailsDataTable.Columns.Add(EmailColumn, typeof(string));
            _emailsDataTable.Columns.Add(DomainColumn, typeof(string));
            _emailsDataTable.Columns.Add(StatusColumn, typeof(AddressStatus));
            _emailsDataTable.Columns.Add(NoteColumn, typeof(string));

            var line = reader.ReadLine();
            while (line != null)
            {
                var email = ExtractEmails(line);
                if (email != string.Empty)
                {
                    // If MailAddress rejects an address the pattern matched, the row is still
                    // kept, with an empty domain.
                    var domain = GetDomain(email);
                    _listOfDomains.Add(domain);

                    var values = _emailsDataTable.NewRow();

                    values[EmailColumn] = email;
                    values[DomainColumn] = domain;
                    values[StatusColumn] = AddressStatus.Waiting;
                    values[NoteColumn] = "-";

                    _emailsDataTable.Rows.Add(values);
                }

                line = reader.ReadLine();
            }

            reader.Close();
            _helpers.InvokeIfRequired(lblTotalEmails,
                delegate { lblTotalEmails.Text = _emailsDataTable.Rows.Count.ToString(); });
            _total = _emailsDataTable.Rows.Count;
        }

        /// <summary>
        /// Same completion steps as the CSV import; _emailColumnId is set to 0 again for the online
        /// loop.
        /// </summary>
        private void backgroundWorkerTxtImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _preventClose = false;
            _emailColumnId = 0;
            _helpers.InvokeIfRequired(BtnImportCSV, delegate { BtnImportCSV.Enabled = true; });
            _helpers.InvokeIfRequired(BtnImportTxt, delegate { BtnImportTxt.Enabled = true; });
            _helpers.InvokeIfRequired(BtnExport, delegate { BtnExport.Visible = false; });

            SwitchLoading(false, "Loading...");
            if (_total > 0)
            {
                _helpers.InvokeIfRequired(progressTotal, delegate { progressTotal.Value1 = _total; });
                _helpers.InvokeIfRequired(progressProcessed, delegate { progressProcessed.Maximum = _total; });
                _helpers.InvokeIfRequired(progressValid, delegate { progressValid.Maximum = _total; });
                _helpers.InvokeIfRequired(progressInvalid, delegate { progressInvalid.Maximum = _total; });
                _helpers.InvokeIfRequired(ProgressErrors, delegate { ProgressErrors.Maximum = _total; });
                _helpers.InvokeIfRequired(ProgressCatchAll, delegate { ProgressCatchAll.Maximum = _total; });
                _helpers.InvokeIfRequired(BtnStartValidation, delegate { BtnStartValidation.Visible = true; });
            }
            else
            {
                RadMessageBox.Show(this, "No Emails Where Found! Please check your files",
                    "No Emails", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// The results form receives the live table, including status and note columns written by
        /// any earlier run.
        /// </summary>
        private void BtnViewResuts_Click(object sender, EventArgs e)
        {
            var results = new ResultsFrm(_emailsDataTable);
            results.ShowDialog();
        }

        /// <summary>
        /// Every keystroke writes and saves the setting. Programmatic clears from the switch
        /// handlers are saved too, so an empty value can be restored at the next load.
        /// </summary>
        private void txtDomain_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.HelloDomain = txtDomain.Text;
            Settings.Default.Save();
        }

        private void TxtFromAddress_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.FromEmail = TxtFromAddress.Text;
            Settings.Default.Save();
        }

        /// <summary>
        /// Checking the online engine turns MX off, clears and disables the HELO domain and sender,
        /// which the online loop does not read, and pins threads to 1. Unchecking re-enables them
        /// with 5 threads. With port 25 closed it then falls back to MX level with 50 threads.
        /// </summary>
        private void SwitchOnlineEngine_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (SwitchOnlineEngine.Checked)
            {
                try
                {
                    _helpers.InvokeIfRequired(SwitchOnlyMX, delegate { SwitchOnlyMX.Checked = false; });
                    _helpers.InvokeIfRequired(txtDomain, delegate { txtDomain.Text = ""; });
                    _helpers.InvokeIfRequired(txtDomain, delegate { txtDomain.Enabled = false; });
                    _helpers.InvokeIfRequired(TxtFromAddress, delegate { TxtFromAddress.Text = ""; });
                    _helpers.InvokeIfRequired(TxtFromAddress, delegate { TxtFromAddress.Enabled = false; });
                    _helpers.InvokeIfRequired(numericUpDownThreads, delegate { numericUpDownThreads.Enabled = false; });
                    _helpers.InvokeIfRequired(numericUpDownThreads, delegate { numericUpDownThreads.Value = 1; });
                }
                catch
                {
                    // ignored
                }
            }
            else
            {
                _helpers.InvokeIfRequired(txtDomain, delegate { txtDomain.Text = ""; });
                _helpers.InvokeIfRequired(txtDomain, delegate { txtDomain.Enabled = true; });
                _helpers.InvokeIfRequired(TxtFromAddress, delegate { TxtFromAddress.Text = ""; });
                _helpers.InvokeIfRequired(TxtFromAddress, delegate { TxtFromAddress.Enabled = true; });
                _helpers.InvokeIfRequired(numericUpDownThreads, delegate { numericUpDownThreads.Enabled = true; });
                _helpers.InvokeIfRequired(numericUpDownThreads, delegate { numericUpDownThreads.Value = 5; });

                if (_port25Status) return;
                try
                {
                    _helpers.InvokeIfRequired(SwitchOnlyMX, delegate { SwitchOnlyMX.Checked = true; });
                    _helpers.InvokeIfRequired(numericUpDownThreads, delegate { numericUpDownThreads.Value = 50; });
                }
                catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Checking MX unchecks the online engine and warns that mailboxes are not checked.
        /// Unchecking it with port 25 closed switches to the online engine, so with the port closed
        /// one of the two modes stays selected.
        /// </summary>
        private void SwitchOnlyMX_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (SwitchOnlyMX.Checked)
            {
                SwitchOnlineEngine.Checked = false;
                RadMessageBox.Show("MX Level will validate only up to DNS level, and will not validate email mailbox",
                    "MX Validation", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            else
            {
                if (!_port25Status)
                {
                    SwitchOnlineEngine.Checked = true;
                }
            }
        }

        /// <summary>
        /// Fetches the external test page for one address and maps its HTML by substring, checked
        /// in order. "Success" gives "OK", and "RCPT TO failed" or "Connect failed" give "InValid".
        /// Anything else, including "550 5.7.1", gives "TryLater". A page containing both "Success"
        /// and "RCPT TO failed" counts as OK. Any exception returns "Error: " plus its message.
        /// </summary>
        private string ValidateEmailOnline(string email)
        {
            try
            {
                var apiRequest =
                    (HttpWebRequest) WebRequest.Create(
                        "https://www.ultratools.com/tools/emailTestResult?emailOrDomain=" + Uri.EscapeDataString(email));


                apiRequest.Method = "GET";
                apiRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                apiRequest.Headers.Add("Cache-Control", "max-age=0");
                apiRequest.Headers.Add("Origin", "https://www.ultratools.com");
                apiRequest.Headers.Add("Upgrade-Insecure-Requests", "1");

                using (var webResponse = apiRequest.GetResponse())
                {
                    using (var stream = webResponse.GetResponseStream())
                    {
                        using (var reader = new StreamReader(stream ?? throw new InvalidOperationException()))
                        {
                            var serviceResponse = reader.ReadToEnd();

                            if (serviceResponse.Contains("Success"))
                            {
                                return "OK";
                            }

                            if (serviceResponse.Contains("RCPT TO failed"))
                            {
                                return "InValid";
                            }

                            if (serviceResponse.Contains("Connect failed"))
                            {
                                return "InValid";
                            }

                            if (serviceResponse.Contains("550 5.7.1"))
                            {
                                return "TryLater";
                            }

                            return "TryLater";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return "Error: " + ex.Message;
            }
        }

        private string GetDomain(string email)
        {
           
            try
            {

                return new MailAddress(email).Host;

            }
            catch (Exception)
            {
                return String.Empty;
            }
            
        }

        /// <summary>
        /// Runs the name test over every imported domain and advances the catch-all bar by one per
        /// domain. The start button set that bar's maximum to the list's count.
        /// </summary>
        private void CheckCatchAll()
        {
            foreach (string domain in _listOfDomains)
            {
                CheckCatchAll(domain);
                _helpers.InvokeIfRequired(progressBarCatchALL,
                    delegate { progressBarCatchALL.Value1 = progressBarCatchALL.Value1 + 1; });
            }

        }

        /// <summary>
        /// Configures a new validator from the options and fills the catch-all list for send-level
        /// runs. It then either walks the rows itself through the online page or hands the whole
        /// table to the validator. The validator is created even for the online loop, so the stop
        /// button's IsBusy check has an instance.
        /// </summary>
        private void backgroundWorkerValidate_DoWork(object sender, DoWorkEventArgs e)
        {
            _preventClose = true;
            // The key comes from the application-scoped vkey setting, which users cannot change at
            // runtime.
            _validator = new EmailAddressValidator(Settings.Default.vkey);
            _validator.DnsServers.Autodetect();
            _validator.HelloDomain = txtDomain.Text;
            _validator.MailFrom = TxtFromAddress.Text;
            // Every autodetected DNS server gets a 5,000 ms UDP timeout.
            foreach (DnsServer server in _validator.DnsServers)
            {
                server.UdpTimeout = 5000;
            }

            _validator.SmtpTimeout = Global.DefaultTimeout;
            // The handlers are attached to this new instance; each run builds its own validator.
            _validator.Verifying += validator_Verifying;
            _validator.Verified += validator_Verified;

            _validator.MaxThreadCount = (int)numericUpDownThreads.Value;
            
            // MX level stops at DnsQuery. Send level also needs the catch-all list, which is built
            // here before any row is checked.
            if (SwitchOnlyMX.Checked)
            {
                _validator.ValidationLevel = AddressValidationLevel.DnsQuery;
            }
            else
            {
                _validator.ValidationLevel = AddressValidationLevel.SendAttempt;
                _catchAllDomains.Clear();
                CheckCatchAll();
            }

            _helpers.InvokeIfRequired(progressBarCatchALL, delegate { progressBarCatchALL.Visible = false; });
            SwitchLoading(true, "Verifying...");
            _helpers.InvokeIfRequired(BtnStopValidation, delegate { BtnStopValidation.Enabled = true; });
            // Rows are checked one at a time with a one-second pause after each, so 600 rows take
            // at least ten minutes. MaxThreadCount plays no part in this loop.
            if (SwitchOnlineEngine.Checked)
            {
                foreach (DataRow row in _emailsDataTable.Rows)
                {
                    // The stop flag is checked before each row; rows not reached keep status
                    // Waiting.
                    if (!_validationRunning)
                    {
                        _validationDone = false;
                        break;
                    }

                    var email = row[_emailColumnId].ToString();
                    // An address that MailAddress rejects throws here and ends the loop; the
                    // completion handler then shows that exception's message.
                    MailAddress addr = new MailAddress(email);
                    
                    // Catch-all rows get no online check at all.
                    if (_catchAllDomains.Contains(addr.Host))
                    {
                        _catchCounter++;
                        _helpers.InvokeIfRequired(ProgressCatchAll, delegate { ProgressCatchAll.Value1 = _catchCounter; });
                        _helpers.InvokeIfRequired(LblcatchAll, delegate { LblcatchAll.Text = _catchCounter.ToString(); });
                        row[StatusColumn] = AddressStatus.Catchall;
                        row[NoteColumn] =
                            "This Domain is Catch-all Domain, It can't be verified, use another Online service like Mirito.example to validate";
                    }
                    else
                    {
                        var result = ValidateEmailOnline(email);
                        // Only the "Error: " result from ValidateEmailOnline starts with "error",
                        // so any other result is a verdict.
                        if (!result.ToLower().StartsWith("error"))
                        {
                            if (result == "OK")
                            {
                                row[StatusColumn] = AddressStatus.Valid;
                                row[NoteColumn] = "The Address is Valid and Safe";
                                _validCounter++;
                                _helpers.InvokeIfRequired(progressValid,
                                    delegate { progressValid.Value1 = _validCounter; });
                                _helpers.InvokeIfRequired(lblValidEmails,
                                    delegate { lblValidEmails.Text = _validCounter.ToString(); });
                            }
                            else if (result == "TryLater")
                            {
                                // Skipped rows are removed from the bounce base, but no label
                                // shows their count.
                                _skippedCounter++;
                                row[StatusColumn] = AddressStatus.TryAgain;
                                row[NoteColumn] =
                                    "The Online Engine Skipped this email to avoid inaccurate results, Validate This Email Later, Or use Another Service Like Mirito.example";
                            }
                            else
                            {
                                // Any result other than OK or TryLater, that is "InValid", lands
                                // here.
                                _inValidCounter++;
                                _helpers.InvokeIfRequired(progressInvalid,
                                    delegate { progressInvalid.Value1 = _inValidCounter; });
                                _helpers.InvokeIfRequired(lblInvalidEmails,
                                    delegate { lblInvalidEmails.Text = _inValidCounter.ToString(); });
                                row[StatusColumn] = AddressStatus.Invalid;
                                row[NoteColumn] = "This Email Is Not Valid";
                            }
                        }
                        else
                        {
                            _errorCounter++;
                            _helpers.InvokeIfRequired(ProgressErrors, delegate { ProgressErrors.Value1 = _errorCounter; });
                            _helpers.InvokeIfRequired(lblErrorsEmails,
                                delegate { lblErrorsEmails.Text = _errorCounter.ToString(); });
                            row[StatusColumn] = AddressStatus.Error;
                            // Removing "Error:" leaves the exception message with a leading space.
                            row[NoteColumn] = result.Replace("Error:", "");
                        }
                    }


                    _processedCounter++;
                    _helpers.InvokeIfRequired(LblProcessedEmails,
                        delegate { LblProcessedEmails.Text = _processedCounter.ToString(); });
                    _helpers.InvokeIfRequired(progressProcessed,
                        delegate { progressProcessed.Value1 = _processedCounter; });
                    // At least 1, so a run where no row got a definite answer shows 0 % and not NaN.
                    var bouncePercentage =
                        (_inValidCounter * 100.0) / Math.Max(1, _total - (_catchCounter + _errorCounter + _skippedCounter));
                    _helpers.InvokeIfRequired(lblBouncePerc,
                        delegate { lblBouncePerc.Text = bouncePercentage.ToString("0.00") + @" %"; });
                    _helpers.InvokeIfRequired(ProgressBounce,
                        delegate { ProgressBounce.Value1 = (int) bouncePercentage; });
                    // The one-second pause follows every row, including catch-all and error rows.
                    Thread.Sleep(1000);
                }
            }
            else
            {
                // Blocks this worker until the validator has handled the whole table.
                RunBulkVerify();
            }
        }

        /// <summary>
        /// When the run finished without a stop or exception, shows the elapsed whole seconds; for
        /// example, 2,750 ms shows "2 seconds" by integer division. Otherwise it shows the
        /// exception's message or "Operation Stopped!". Both cases show Export and View, so partial
        /// results can be saved.
        /// </summary>
        private void backgroundWorkerValidate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _validateStopwatch.Stop();
            _preventClose = false;
            SwitchLoading(false, "Processing...");
            _helpers.InvokeIfRequired(BtnStopValidation, delegate { BtnStopValidation.Visible = false; });
            _helpers.InvokeIfRequired(BtnStartValidation, delegate { BtnStartValidation.Enabled = true; });
            // Options and imports stay locked for the whole run and are unlocked only here.
            OptionsPanel.Enabled = true;
            BtnImportCSV.Enabled = true;
            BtnImportTxt.Enabled = true;
            
            // A run that threw (the validator refused its key, say) is reported by its error.
            if (_validationDone && e.Error == null)
            {
                RadMessageBox.Show(this,
                    "Validation Done in: " + (_validateStopwatch.ElapsedMilliseconds / 1000) +
                    " seconds!",
                    "Validation", MessageBoxButtons.OK, RadMessageIcon.Info);
                _helpers.InvokeIfRequired(BtnExport, delegate { BtnExport.Visible = true; });
                _helpers.InvokeIfRequired(BtnViewResuts, delegate { BtnViewResuts.Visible = true; });
                _helpers.InvokeIfRequired(BtnStartValidation, delegate { BtnStartValidation.Visible = false; });
            }
            else
            {
                RadMessageBox.Show(this, e.Error?.Message ?? "Operation Stopped!", "Validation", MessageBoxButtons.OK,
                    RadMessageIcon.Exclamation);
                _helpers.InvokeIfRequired(BtnExport, delegate { BtnExport.Visible = true; });
                _helpers.InvokeIfRequired(BtnViewResuts, delegate { BtnViewResuts.Visible = true; });
                _helpers.InvokeIfRequired(BtnStartValidation, delegate { BtnStartValidation.Visible = false; });
            }
        }

        /// <summary>
        /// Verifies every row of the table by the Email column using the validator's own threads.
        /// Any exception is handed on to the worker, whose completion handler reports it instead
        /// of the outcome by _validationDone.
        /// </summary>
        public void RunBulkVerify()
        {
            _validator.Verify(_emailsDataTable, EmailColumn);
        }

        /// <summary>
        /// Asks for confirmation twice, or three times at MX level. Then an empty-table guard reads
        /// progressTotal.Value1, which the import workers set to the row count and
        /// ClearCounterValues resets to 0.
        /// </summary>
        private void BtnStartValidation_Click(object sender, EventArgs e)
        {
            if (
                RadMessageBox.Show(this, "Are You Sure You Want To Start Validation?", "Start Validation",
                    MessageBoxButtons.YesNo, RadMessageIcon.Question) != DialogResult.Yes) return;

            if (SwitchOnlyMX.Checked)
            {
                if (
                    RadMessageBox.Show(this, "MX Level is Selected, Continue?", "Start Validation",
                        MessageBoxButtons.YesNo,
                        RadMessageIcon.Question) != DialogResult.Yes) return;
            }

            if (progressTotal.Value1 == 0)
            {
                RadMessageBox.Show("No Emails Found, Please Add at least one email to validate",
                    "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            _processedCounter = 0;
            ClearValues();
            SwitchLoading(true, "Preparing...");
            BtnExport.Visible = false;
            BtnViewResuts.Visible = false;
            _validationRunning = true;
            // Only a stop clears this, so a run that ends normally reports its timing.
            _validationDone = true;
            BtnImportCSV.Enabled = false;
            BtnImportTxt.Enabled = false;
            BtnStopValidation.Visible = true;
            // The worker enables Stop only after the new validator exists and the catch-all pass
            // is done.
            BtnStopValidation.Enabled = false;
            BtnStartValidation.Enabled = false;
            OptionsPanel.Enabled = false;
            _validateStopwatch.Restart();
            progressBarCatchALL.Visible = true;
            progressBarCatchALL.Value1 = 0;
            // One step per distinct domain, matching the single increment per domain in
            // CheckCatchAll.
            progressBarCatchALL.Maximum = _listOfDomains.Count;
            backgroundWorkerValidate.RunWorkerAsync();
        }

        /// <summary>
        /// Stops both paths. The flag ends the online loop before its next row, and Abort stops the
        /// validator's bulk run if it is busy. Both flags go false, so completion reports a stop.
        /// </summary>
        private void BtnStopValidation_Click(object sender, EventArgs e)
        {
            SwitchLoading(true, "Stopping...");
            BtnStopValidation.Enabled = false;
            _validationRunning = false;
            _validationDone = false;
            if (_validator.IsBusy)
            {
                _validator.Abort();
            }
        }

        /// <summary>
        /// Resets the per-run counters and bars but keeps _total and the total bar, so the same
        /// import can be validated again.
        /// </summary>
        private void ClearValues()
        {
            LblProcessedEmails.Text = "0";
            lblValidEmails.Text = "0";
            lblInvalidEmails.Text = "0";
            lblBouncePerc.Text = "0";
            LblcatchAll.Text = "0";

            _processedCounter = 0;
            _validCounter = 0;
            _inValidCounter = 0;
            _skippedCounter = 0;
            _errorCounter = 0;
            _catchCounter = 0;

            _helpers.InvokeIfRequired(progressProcessed, delegate { progressProcessed.Value1 = 0; });
            _helpers.InvokeIfRequired(progressValid, delegate { progressValid.Value1 = 0; });
            _helpers.InvokeIfRequired(progressInvalid, delegate { progressInvalid.Value1 = 0; });
            _helpers.InvokeIfRequired(ProgressErrors, delegate { ProgressErrors.Value1 = 0; });
            _helpers.InvokeIfRequired(ProgressCatchAll, delegate { ProgressCatchAll.Value1 = 0; });
            _helpers.InvokeIfRequired(ProgressBounce, delegate { ProgressBounce.Value1 = 0; });
        }

        /// <summary>
        /// Synchronized takes a lock on this form for the whole call. If the validator raises these
        /// events from several threads, counter increments and row writes therefore do not
        /// interleave. validator_Verified takes the same lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void validator_Verifying(object sender, VerifyingEventArgs e)
        {
            try
            {
                // Catch-all rows are marked, counted as processed here, and have VerifyIt cleared.
                // Any exception, such as an address MailAddress rejects, is swallowed and the row
                // is left to the validator.
                MailAddress addr = new MailAddress(e.Row[EmailColumn].ToString());
                if (_catchAllDomains.Contains(addr.Host))
                {
                    _catchCounter++;
                    _helpers.InvokeIfRequired(ProgressCatchAll, delegate { ProgressCatchAll.Value1 = _catchCounter; });
                    _helpers.InvokeIfRequired(LblcatchAll, delegate { LblcatchAll.Text = _catchCounter.ToString(); });
                    _processedCounter++;
                    _helpers.InvokeIfRequired(LblProcessedEmails,
                        delegate { LblProcessedEmails.Text = _processedCounter.ToString(); });
                    _helpers.InvokeIfRequired(progressProcessed,
                        delegate { progressProcessed.Value1 = _processedCounter; });

                    e.Row[StatusColumn] = AddressStatus.Catchall;
                    e.Row[NoteColumn] =
                        "This Domain is Catch-all Domain, It can't be verified, use another Online service like Mirito.example to validate";
                    e.VerifyIt = false;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Maps the level at which a row's check stopped, together with the status already in the
        /// row, to a new AddressStatus and updates the counters. Rows start as Waiting, so the
        /// Valid and TryAgain branches apply only to rows that already carry one of those statuses.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void validator_Verified(object sender, VerifiedEventArgs e)
        {
            if (e.Reason != null)
            {
                // The validator's reason becomes the note first. The branches below may overwrite
                // it with a fixed message.
                e.Row[NoteColumn] = e.Reason.Message;
            }

            var status = (AddressStatus) e.Row[StatusColumn];
            var newStatus = status;

            switch (e.Result)
            {
                // A row already Invalid stays Invalid; any other row becomes Valid and is counted.
                case AddressValidationLevel.OK:
                    if (status != AddressStatus.Invalid)
                    {
                        newStatus = AddressStatus.Valid;
                        e.Row[NoteColumn] = "The Address is Valid and Safe";
                        _validCounter++;
                        _helpers.InvokeIfRequired(progressValid,
                            delegate { progressValid.Value1 = _validCounter; });
                        _helpers.InvokeIfRequired(lblValidEmails,
                            delegate { lblValidEmails.Text = _validCounter.ToString(); });
                    }

                    break;
                // Failing at syntax level always gives Invalid, whatever the earlier status.
                case AddressValidationLevel.Syntax:
                    newStatus = AddressStatus.Invalid;
                    _inValidCounter++;
                    _helpers.InvokeIfRequired(progressInvalid, delegate { progressInvalid.Value1 = _inValidCounter; });
                    _helpers.InvokeIfRequired(lblInvalidEmails,
                        delegate { lblInvalidEmails.Text = _inValidCounter.ToString(); });

                    break;
                // A row previously Valid or TryAgain is downgraded to Warning without being
                // counted. Any other row, including Waiting, becomes Invalid and is counted.
                case AddressValidationLevel.DnsQuery:
                    if (status == AddressStatus.Valid || status == AddressStatus.TryAgain)
                    {
                        newStatus = AddressStatus.Warning;
                        e.Row[NoteColumn] =
                            "Results Shows that email is almost invalid, but for more accuracy, repeat validation for this email";
                    }
                    else
                    {
                        newStatus = AddressStatus.Invalid;
                        _inValidCounter++;
                        _helpers.InvokeIfRequired(progressInvalid,
                            delegate { progressInvalid.Value1 = _inValidCounter; });
                        _helpers.InvokeIfRequired(lblInvalidEmails,
                            delegate { lblInvalidEmails.Text = _inValidCounter.ToString(); });
                    }

                    break;
                // Same rule as DnsQuery, applied when the check stopped at the SMTP connection.
                case AddressValidationLevel.SmtpConnection:
                    if (status == AddressStatus.Valid || status == AddressStatus.TryAgain)
                    {
                        newStatus = AddressStatus.Warning;
                        e.Row[NoteColumn] =
                            "Results Shows that email is almost invalid, but for more accuracy, repeat validation for this email";
                    }
                    else
                    {
                        newStatus = AddressStatus.Invalid;
                        _inValidCounter++;
                        _helpers.InvokeIfRequired(progressInvalid,
                            delegate { progressInvalid.Value1 = _inValidCounter; });
                        _helpers.InvokeIfRequired(lblInvalidEmails,
                            delegate { lblInvalidEmails.Text = _inValidCounter.ToString(); });
                    }

                    break;
                case AddressValidationLevel.SendAttempt:
                    // Only negative SMTP replies carry IsTransientError. Any other reason, or
                    // none, leaves negativeResponse null, and the status-based branches below
                    // decide.
                    var negativeResponse = e.Reason as IMailBeeNegativeSmtpResponseException;
                    var isNegativeResponse = negativeResponse != null;
                    // A permanent rejection always gives Invalid. For a transient reply or no SMTP
                    // reply, a previously Valid row becomes TryAgain on a transient reply and
                    // Warning otherwise. A TryAgain row becomes Warning either way, and any other
                    // row, such as Waiting, becomes Invalid. For example, a Waiting row answered
                    // with a transient reply ends up Invalid.
                    if (isNegativeResponse && !negativeResponse.IsTransientError)
                    {
                        newStatus = AddressStatus.Invalid;
                        _inValidCounter++;
                        _helpers.InvokeIfRequired(progressInvalid,
                            delegate { progressInvalid.Value1 = _inValidCounter; });
                        _helpers.InvokeIfRequired(lblInvalidEmails,
                            delegate { lblInvalidEmails.Text = _inValidCounter.ToString(); });
                    }
                    else if (status == AddressStatus.Valid)
                    {
                        if (isNegativeResponse)
                        {
                            // Counting the row as skipped removes it from the bounce base.
                            _skippedCounter++;
                            newStatus = AddressStatus.TryAgain;
                            e.Row[NoteColumn] =
                                "The Server responded: Try Again Later,retry validation again later for this email";
                        }
                        else
                        {
                            newStatus = AddressStatus.Warning;
                            e.Row[NoteColumn] =
                                "Results Shows that email is almost invalid, but for more accuracy, repeat validation for this email";
                        }
                    }
                    else if (status == AddressStatus.TryAgain)
                    {
                        if (isNegativeResponse)
                        {
                            newStatus = AddressStatus.Warning;
                            e.Row[NoteColumn] =
                                "Results Shows that email is almost invalid, but for more accuracy, repeat validation for this email";
                        }
                        else
                        {
                            newStatus = AddressStatus.Warning;
                            e.Row[NoteColumn] =
                                "Results Shows that email is almost invalid, but for more accuracy, repeat validation for this email";
                        }
                    }
                    else
                    {
                        newStatus = AddressStatus.Invalid;
                        _inValidCounter++;
                        _helpers.InvokeIfRequired(progressInvalid,
                            delegate { progressInvalid.Value1 = _inValidCounter; });
                        _helpers.InvokeIfRequired(lblInvalidEmails,
                            delegate { lblInvalidEmails.Text = _inValidCounter.ToString(); });
                    }

                    break;
            }

            // The status cell is written only when the mapping changed it.
            if (status != newStatus)
            {
                e.Row[StatusColumn] = newStatus;
            }


            _processedCounter++;
            _helpers.InvokeIfRequired(LblProcessedEmails,
                delegate { LblProcessedEmails.Text = _processedCounter.ToString(); });
            _helpers.InvokeIfRequired(progressProcessed, delegate { progressProcessed.Value1 = _processedCounter; });
            // Bounce is the share of invalid rows among rows that got a definite answer. With
            // _total 100, 10 catch-all, 5 errors, 5 skipped and 20 invalid, 20*100/80 gives 25.00
            // %.
            var bouncePercentage = (_inValidCounter * 100.0) / (_total - (_catchCounter + _errorCounter + _skippedCounter));
            _helpers.InvokeIfRequired(lblBouncePerc,
                delegate { lblBouncePerc.Text = bouncePercentage.ToString("0.00") + @" %"; });
            // The bar gets the truncated value, so 25.97 becomes 25.
            _helpers.InvokeIfRequired(ProgressBounce, delegate { ProgressBounce.Value1 = (int)bouncePercentage; });
        }

        /// <summary>
        /// Marks a domain as catch-all when its lowercased name contains "aol", "yahoo" or
        /// "mail.ru" anywhere, with no network check. So "yahoo.co.uk" matches, and so does any
        /// name that merely contains those letters, such as "baolx.com".
        /// </summary>
        private void CheckCatchAll(string domain)
        {
            if (domain.ToLower().Contains("aol"))
            {
                _catchAllDomains.Add(domain);
            }
            else
            {
                if (domain.ToLower().Contains("yahoo"))
                {
                    _catchAllDomains.Add(domain);
                }
                else
                {
                    if (domain.ToLower().Contains("mail.ru"))
                    {
                        _catchAllDomains.Add(domain);
                    }
                }
            }
        }

        /// <summary>
        /// Exports the live table, so statuses from the last run, complete or stopped, are written.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                Filter = @"CSV files (*.csv)|*.csv",
                FilterIndex = 2,
                RestoreDirectory = true
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            ToCsv(_emailsDataTable, saveFileDialog.FileName);
            RadMessageBox.Show(this, "Validation Results Saved Successfully!", "Save Results",
                MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// Writes a header of column names, then one line per row with commas between cells; DBNull
        /// cells are left empty. Four footer lines follow a blank line after the data.
        /// </summary>
        public static void ToCsv(DataTable dtDataTable, string strFilePath)
        {
            var sw = new StreamWriter(strFilePath, false);
            //headers    
            for (var i = 0; i < dtDataTable.Columns.Count; i++)
            {
                // Writing a DataColumn writes its ToString, which is the column name for these
                // plain columns.
                sw.Write(dtDataTable.Columns[i]);
                if (i < dtDataTable.Columns.Count - 1)
                {
                    sw.Write(",");
                }
            }

            sw.Write(sw.NewLine);
            foreach (DataRow dr in dtDataTable.Rows)
            {
                for (var i = 0; i < dtDataTable.Columns.Count; i++)
                {
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        // An enum column holds the underlying number, so its name comes from the
                        // column's type.
                        var value = dtDataTable.Columns[i].DataType.IsEnum
                            ? Enum.ToObject(dtDataTable.Columns[i].DataType, dr[i]).ToString()
                            : dr[i].ToString();
                        // A value such as Hello, world is wrapped in double quotes so it stays one
                        // field.
                        if (value != null && value.Contains(','))
                        {
                            value = String.Concat("\"", value, "\"");
                            sw.Write(value);
                        }
                        else
                        {
                            sw.Write(value);
                        }
                    }

                    if (i < dtDataTable.Columns.Count - 1)
                    {
                        sw.Write(",");
                    }
                }

                sw.Write(sw.NewLine);
            }

            // These footer lines appear in the exported file after the data rows.
            sw.Write(sw.NewLine);
            sw.Write("Generated By Free Super Email Validator Version 4 (Cyrotor)");
            sw.Write(sw.NewLine);
            sw.Write("More Free Tools: https://cyrotor.example");
            sw.Write(sw.NewLine);
            sw.Write("Free Online Tools: https://Mirito.example");
            sw.Write(sw.NewLine);
            sw.Write("Support Email: support@cyrotor.example");
            sw.Close();
        }

        /// <summary>
        /// RefreshAd runs at load, so _adLink already holds the link for the image shown.
        /// </summary>
        private void pictureBoxAd_Click(object sender, EventArgs e)
        {
            Process.Start(_adLink);
        }

        private void BtnMoreTools_Click(object sender, EventArgs e)
        {
            Process.Start("https://cyrotor.example");
        }

        private void BtnTutorial_Click(object sender, EventArgs e)
        {
            Process.Start("http://links.cyrotor.example/super-email-validator-v4-tutorial");
        }

        private void radLabelElement1_Click(object sender, EventArgs e)
        {
            Process.Start("https://cyrotor.example");
        }

        /// <summary>
        /// Disposes the designer's component container, which holds timer1, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout; several values here are relied on above. panelMain starts hidden
        /// until startup finishes, and SwitchOnlyMX starts checked. The thread count is bounded 1
        /// to 50 with 5 as default. progressTotal's maximum of 50,000 matches the import limit, and
        /// timer1 fires every 20 seconds to rotate the ad. Export and Stop start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilePath = new Telerik.WinControls.UI.RadTextBox();
            this.BtnImportCSV = new Telerik.WinControls.UI.RadButton();
            this.BtnImportTxt = new Telerik.WinControls.UI.RadButton();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.radLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
            this.radLabelElement2 = new Telerik.WinControls.UI.RadLabelElement();
            this.radLabelElement3 = new Telerik.WinControls.UI.RadLabelElement();
            this.OptionsPanel = new Telerik.WinControls.UI.RadGroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownThreads = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.TxtFromAddress = new Telerik.WinControls.UI.RadTextBox();
            this.txtDomain = new Telerik.WinControls.UI.RadTextBox();
            this.SwitchOnlyMX = new Telerik.WinControls.UI.RadCheckBox();
            this.SwitchOnlineEngine = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.pictureBoxAd = new System.Windows.Forms.PictureBox();
            this.progressTotal = new Telerik.WinControls.UI.RadProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalEmails = new System.Windows.Forms.Label();
            this.LblProcessedEmails = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressProcessed = new Telerik.WinControls.UI.RadProgressBar();
            this.lblValidEmails = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.progressValid = new Telerik.WinControls.UI.RadProgressBar();
            this.LblcatchAll = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ProgressErrors = new Telerik.WinControls.UI.RadProgressBar();
            this.lblInvalidEmails = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.progressInvalid = new Telerik.WinControls.UI.RadProgressBar();
            this.lblBouncePerc = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.ProgressBounce = new Telerik.WinControls.UI.RadProgressBar();
            this.lblErrorsEmails = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ProgressCatchAll = new Telerik.WinControls.UI.RadProgressBar();
            this.panelMain = new System.Windows.Forms.Panel();
            this.BtnViewResuts = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.picturePort25 = new System.Windows.Forms.PictureBox();
            this.BtnMoreTools = new Telerik.WinControls.UI.RadButton();
            this.BtnExport = new Telerik.WinControls.UI.RadButton();
            this.BtnTutorial = new Telerik.WinControls.UI.RadButton();
            this.BtnStopValidation = new Telerik.WinControls.UI.RadButton();
            this.BtnStartValidation = new Telerik.WinControls.UI.RadButton();
            this.LabelMainLoading = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.progressBarCatchALL = new Telerik.WinControls.UI.RadProgressBar();
            this.pictureMainLoading = new System.Windows.Forms.PictureBox();
            this.backgroundWorkerMainLoad = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCSVIMport = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerTxtImport = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerValidate = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportCSV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsPanel)).BeginInit();
            this.OptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFromAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchOnlyMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchOnlineEngine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressInvalid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBounce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressCatchAll)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnViewResuts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePort25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMoreTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnTutorial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnStopValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnStartValidation)).BeginInit();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarCatchALL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMainLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Selected File:";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Enabled = false;
            this.txtFilePath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtFilePath.Location = new System.Drawing.Point(123, 28);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(630, 25);
            this.txtFilePath.TabIndex = 1;
            this.txtFilePath.ThemeName = "Office2013Light";
            // 
            // BtnImportCSV
            // 
            this.BtnImportCSV.Location = new System.Drawing.Point(770, 28);
            this.BtnImportCSV.Name = "BtnImportCSV";
            this.BtnImportCSV.Size = new System.Drawing.Size(110, 24);
            this.BtnImportCSV.TabIndex = 2;
            this.BtnImportCSV.Text = "Import CSV";
            this.BtnImportCSV.ThemeName = "Office2013Light";
            this.BtnImportCSV.Click += new System.EventHandler(this.BtnImportCSV_Click);
            // 
            // BtnImportTxt
            // 
            this.BtnImportTxt.Location = new System.Drawing.Point(886, 28);
            this.BtnImportTxt.Name = "BtnImportTxt";
            this.BtnImportTxt.Size = new System.Drawing.Size(110, 24);
            this.BtnImportTxt.TabIndex = 3;
            this.BtnImportTxt.Text = "Import Txt";
            this.BtnImportTxt.ThemeName = "Office2013Light";
            this.BtnImportTxt.Click += new System.EventHandler(this.BtnImportTxt_Click);
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElement1,
            this.radLabelElement2,
            this.radLabelElement3});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 565);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(1010, 27);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 4;
            this.radStatusStrip1.ThemeName = "Office2013Light";
            // 
            // radLabelElement1
            // 
            this.radLabelElement1.BorderVisible = true;
            this.radLabelElement1.Name = "radLabelElement1";
            this.radStatusStrip1.SetSpring(this.radLabelElement1, false);
            this.radLabelElement1.Text = "Cyrotor";
            this.radLabelElement1.TextWrap = true;
            this.radLabelElement1.Click += new System.EventHandler(this.radLabelElement1_Click);
            // 
            // radLabelElement2
            // 
            this.radLabelElement2.BorderVisible = true;
            this.radLabelElement2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radLabelElement2.Name = "radLabelElement2";
            this.radStatusStrip1.SetSpring(this.radLabelElement2, false);
            this.radLabelElement2.Text = "support@cyrotor.example";
            this.radLabelElement2.TextWrap = true;
            // 
            // radLabelElement3
            // 
            this.radLabelElement3.BorderVisible = true;
            this.radLabelElement3.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.radLabelElement3.Name = "radLabelElement3";
            this.radStatusStrip1.SetSpring(this.radLabelElement3, false);
            this.radLabelElement3.Text = "License: Freeware";
            this.radLabelElement3.TextWrap = true;
            // 
            // OptionsPanel
            // 
            this.OptionsPanel.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.OptionsPanel.Controls.Add(this.label7);
            this.OptionsPanel.Controls.Add(this.numericUpDownThreads);
            this.OptionsPanel.Controls.Add(this.label18);
            this.OptionsPanel.Controls.Add(this.label17);
            this.OptionsPanel.Controls.Add(this.TxtFromAddress);
            this.OptionsPanel.Controls.Add(this.txtDomain);
            this.OptionsPanel.Controls.Add(this.SwitchOnlyMX);
            this.OptionsPanel.Controls.Add(this.SwitchOnlineEngine);
            this.OptionsPanel.HeaderAlignment = Telerik.WinControls.UI.HeaderAlignment.Center;
            this.OptionsPanel.HeaderText = "Options";
            this.OptionsPanel.Location = new System.Drawing.Point(768, 135);
            this.OptionsPanel.Name = "OptionsPanel";
            this.OptionsPanel.Size = new System.Drawing.Size(226, 203);
            this.OptionsPanel.TabIndex = 61;
            this.OptionsPanel.Text = "Options";
            this.OptionsPanel.ThemeName = "Office2013Light";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label7.Location = new System.Drawing.Point(11, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 15);
            this.label7.TabIndex = 90;
            this.label7.Text = "Threads Count: ";
            // 
            // numericUpDownThreads
            // 
            this.numericUpDownThreads.Location = new System.Drawing.Point(102, 73);
            this.numericUpDownThreads.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownThreads.Name = "numericUpDownThreads";
            this.numericUpDownThreads.Size = new System.Drawing.Size(64, 20);
            this.numericUpDownThreads.TabIndex = 6;
            this.numericUpDownThreads.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 154);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 15);
            this.label18.TabIndex = 5;
            this.label18.Text = "From Address:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 111);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 15);
            this.label17.TabIndex = 4;
            this.label17.Text = "Helo Domain:";
            // 
            // TxtFromAddress
            // 
            this.TxtFromAddress.Location = new System.Drawing.Point(12, 172);
            this.TxtFromAddress.Name = "TxtFromAddress";
            this.TxtFromAddress.Size = new System.Drawing.Size(205, 20);
            this.TxtFromAddress.TabIndex = 3;
            this.TxtFromAddress.TextChanged += new System.EventHandler(this.TxtFromAddress_TextChanged);
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(12, 129);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(205, 20);
            this.txtDomain.TabIndex = 2;
            this.txtDomain.TextChanged += new System.EventHandler(this.txtDomain_TextChanged);
            // 
            // SwitchOnlyMX
            // 
            this.SwitchOnlyMX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SwitchOnlyMX.Location = new System.Drawing.Point(13, 47);
            this.SwitchOnlyMX.Name = "SwitchOnlyMX";
            this.SwitchOnlyMX.Size = new System.Drawing.Size(121, 18);
            this.SwitchOnlyMX.TabIndex = 1;
            this.SwitchOnlyMX.Text = "DNS MX Level (Fast)";
            this.SwitchOnlyMX.ToggleState = ToggleState.On;
            this.SwitchOnlyMX.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SwitchOnlyMX_ToggleStateChanged);
            // 
            // SwitchOnlineEngine
            // 
            this.SwitchOnlineEngine.Location = new System.Drawing.Point(13, 19);
            this.SwitchOnlineEngine.Name = "SwitchOnlineEngine";
            this.SwitchOnlineEngine.Size = new System.Drawing.Size(90, 18);
            this.SwitchOnlineEngine.TabIndex = 0;
            this.SwitchOnlineEngine.Text = "Online Engine";
            this.SwitchOnlineEngine.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SwitchOnlineEngine_ToggleStateChanged);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.pictureBoxAd);
            this.radGroupBox2.HeaderAlignment = Telerik.WinControls.UI.HeaderAlignment.Center;
            this.radGroupBox2.HeaderText = "Check Also";
            this.radGroupBox2.Location = new System.Drawing.Point(770, 335);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(226, 223);
            this.radGroupBox2.TabIndex = 62;
            this.radGroupBox2.Text = "Check Also";
            this.radGroupBox2.ThemeName = "Office2013Light";
            // 
            // pictureBoxAd
            // 
            this.pictureBoxAd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxAd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxAd.Image = Resources.email_free;
            this.pictureBoxAd.Location = new System.Drawing.Point(0, 21);
            this.pictureBoxAd.Name = "pictureBoxAd";
            this.pictureBoxAd.Size = new System.Drawing.Size(226, 197);
            this.pictureBoxAd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAd.TabIndex = 60;
            this.pictureBoxAd.TabStop = false;
            this.pictureBoxAd.Click += new System.EventHandler(this.pictureBoxAd_Click);
            // 
            // progressTotal
            // 
            this.progressTotal.Location = new System.Drawing.Point(28, 91);
            this.progressTotal.Maximum = 50000;
            this.progressTotal.Name = "progressTotal";
            this.progressTotal.Size = new System.Drawing.Size(725, 14);
            this.progressTotal.TabIndex = 63;
            this.progressTotal.ThemeName = "Office2013Light";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 20);
            this.label2.TabIndex = 64;
            this.label2.Text = "Total Emails:";
            // 
            // lblTotalEmails
            // 
            this.lblTotalEmails.AutoSize = true;
            this.lblTotalEmails.Location = new System.Drawing.Point(152, 69);
            this.lblTotalEmails.Name = "lblTotalEmails";
            this.lblTotalEmails.Size = new System.Drawing.Size(17, 20);
            this.lblTotalEmails.TabIndex = 65;
            this.lblTotalEmails.Text = "0";
            // 
            // LblProcessedEmails
            // 
            this.LblProcessedEmails.AutoSize = true;
            this.LblProcessedEmails.Location = new System.Drawing.Point(152, 108);
            this.LblProcessedEmails.Name = "LblProcessedEmails";
            this.LblProcessedEmails.Size = new System.Drawing.Size(17, 20);
            this.LblProcessedEmails.TabIndex = 68;
            this.LblProcessedEmails.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 20);
            this.label4.TabIndex = 67;
            this.label4.Text = "Processed Emails:";
            // 
            // progressProcessed
            // 
            this.progressProcessed.Location = new System.Drawing.Point(28, 130);
            this.progressProcessed.Name = "progressProcessed";
            this.progressProcessed.Size = new System.Drawing.Size(725, 14);
            this.progressProcessed.TabIndex = 66;
            this.progressProcessed.ThemeName = "Office2013Light";
            // 
            // lblValidEmails
            // 
            this.lblValidEmails.AutoSize = true;
            this.lblValidEmails.Location = new System.Drawing.Point(152, 146);
            this.lblValidEmails.Name = "lblValidEmails";
            this.lblValidEmails.Size = new System.Drawing.Size(17, 20);
            this.lblValidEmails.TabIndex = 71;
            this.lblValidEmails.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 20);
            this.label6.TabIndex = 70;
            this.label6.Text = "Valid Emails:";
            // 
            // progressValid
            // 
            this.progressValid.Location = new System.Drawing.Point(28, 169);
            this.progressValid.Name = "progressValid";
            this.progressValid.Size = new System.Drawing.Size(725, 14);
            this.progressValid.TabIndex = 69;
            this.progressValid.ThemeName = "Office2013Light";
            // 
            // LblcatchAll
            // 
            this.LblcatchAll.AutoSize = true;
            this.LblcatchAll.Location = new System.Drawing.Point(152, 224);
            this.LblcatchAll.Name = "LblcatchAll";
            this.LblcatchAll.Size = new System.Drawing.Size(17, 20);
            this.LblcatchAll.TabIndex = 80;
            this.LblcatchAll.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 224);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 20);
            this.label8.TabIndex = 79;
            this.label8.Text = "Catch-ALL: ";
            // 
            // ProgressErrors
            // 
            this.ProgressErrors.Location = new System.Drawing.Point(28, 286);
            this.ProgressErrors.Name = "ProgressErrors";
            this.ProgressErrors.Size = new System.Drawing.Size(725, 14);
            this.ProgressErrors.TabIndex = 78;
            this.ProgressErrors.ThemeName = "Office2013Light";
            // 
            // lblInvalidEmails
            // 
            this.lblInvalidEmails.AutoSize = true;
            this.lblInvalidEmails.Location = new System.Drawing.Point(152, 186);
            this.lblInvalidEmails.Name = "lblInvalidEmails";
            this.lblInvalidEmails.Size = new System.Drawing.Size(17, 20);
            this.lblInvalidEmails.TabIndex = 74;
            this.lblInvalidEmails.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 185);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(103, 20);
            this.label12.TabIndex = 73;
            this.label12.Text = "Invalid Emails:";
            // 
            // progressInvalid
            // 
            this.progressInvalid.Location = new System.Drawing.Point(28, 208);
            this.progressInvalid.Name = "progressInvalid";
            this.progressInvalid.Size = new System.Drawing.Size(725, 14);
            this.progressInvalid.TabIndex = 72;
            this.progressInvalid.ThemeName = "Office2013Light";
            // 
            // lblBouncePerc
            // 
            this.lblBouncePerc.AutoSize = true;
            this.lblBouncePerc.Location = new System.Drawing.Point(152, 302);
            this.lblBouncePerc.Name = "lblBouncePerc";
            this.lblBouncePerc.Size = new System.Drawing.Size(17, 20);
            this.lblBouncePerc.TabIndex = 86;
            this.lblBouncePerc.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(24, 302);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 20);
            this.label14.TabIndex = 85;
            this.label14.Text = "Bounce:";
            // 
            // ProgressBounce
            // 
            this.ProgressBounce.Location = new System.Drawing.Point(28, 324);
            this.ProgressBounce.Name = "ProgressBounce";
            this.ProgressBounce.Size = new System.Drawing.Size(725, 14);
            this.ProgressBounce.TabIndex = 84;
            this.ProgressBounce.ThemeName = "Office2013Light";
            // 
            // lblErrorsEmails
            // 
            this.lblErrorsEmails.AutoSize = true;
            this.lblErrorsEmails.Location = new System.Drawing.Point(152, 263);
            this.lblErrorsEmails.Name = "lblErrorsEmails";
            this.lblErrorsEmails.Size = new System.Drawing.Size(17, 20);
            this.lblErrorsEmails.TabIndex = 83;
            this.lblErrorsEmails.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(24, 263);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 20);
            this.label16.TabIndex = 82;
            this.label16.Text = "Errors:";
            // 
            // ProgressCatchAll
            // 
            this.ProgressCatchAll.Location = new System.Drawing.Point(28, 247);
            this.ProgressCatchAll.Name = "ProgressCatchAll";
            this.ProgressCatchAll.Size = new System.Drawing.Size(725, 14);
            this.ProgressCatchAll.TabIndex = 81;
            this.ProgressCatchAll.ThemeName = "Office2013Light";
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.BtnViewResuts);
            this.panelMain.Controls.Add(this.label3);
            this.panelMain.Controls.Add(this.radGroupBox3);
            this.panelMain.Controls.Add(this.BtnMoreTools);
            this.panelMain.Controls.Add(this.BtnExport);
            this.panelMain.Controls.Add(this.BtnTutorial);
            this.panelMain.Controls.Add(this.BtnStopValidation);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.txtFilePath);
            this.panelMain.Controls.Add(this.BtnImportCSV);
            this.panelMain.Controls.Add(this.BtnStartValidation);
            this.panelMain.Controls.Add(this.BtnImportTxt);
            this.panelMain.Controls.Add(this.lblBouncePerc);
            this.panelMain.Controls.Add(this.OptionsPanel);
            this.panelMain.Controls.Add(this.label14);
            this.panelMain.Controls.Add(this.radGroupBox2);
            this.panelMain.Controls.Add(this.ProgressBounce);
            this.panelMain.Controls.Add(this.progressTotal);
            this.panelMain.Controls.Add(this.lblErrorsEmails);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.label16);
            this.panelMain.Controls.Add(this.lblTotalEmails);
            this.panelMain.Controls.Add(this.ProgressCatchAll);
            this.panelMain.Controls.Add(this.progressProcessed);
            this.panelMain.Controls.Add(this.LblcatchAll);
            this.panelMain.Controls.Add(this.label4);
            this.panelMain.Controls.Add(this.label8);
            this.panelMain.Controls.Add(this.LblProcessedEmails);
            this.panelMain.Controls.Add(this.ProgressErrors);
            this.panelMain.Controls.Add(this.progressValid);
            this.panelMain.Controls.Add(this.label6);
            this.panelMain.Controls.Add(this.lblValidEmails);
            this.panelMain.Controls.Add(this.progressInvalid);
            this.panelMain.Controls.Add(this.lblInvalidEmails);
            this.panelMain.Controls.Add(this.label12);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1010, 565);
            this.panelMain.TabIndex = 87;
            this.panelMain.Visible = false;
            // 
            // BtnViewResuts
            // 
            this.BtnViewResuts.Image = Resources.iconfinder_icon_111_search_314689;
            this.BtnViewResuts.Location = new System.Drawing.Point(617, 356);
            this.BtnViewResuts.Name = "BtnViewResuts";
            this.BtnViewResuts.Size = new System.Drawing.Size(136, 39);
            this.BtnViewResuts.TabIndex = 7;
            this.BtnViewResuts.Text = "View Emails";
            this.BtnViewResuts.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnViewResuts.ThemeName = "Office2013Light";
            this.BtnViewResuts.Click += new System.EventHandler(this.BtnViewResuts_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(663, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 15);
            this.label3.TabIndex = 87;
            this.label3.Text = "50K Emails Limit";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.picturePort25);
            this.radGroupBox3.HeaderAlignment = Telerik.WinControls.UI.HeaderAlignment.Center;
            this.radGroupBox3.HeaderText = "Port  25 Status";
            this.radGroupBox3.Location = new System.Drawing.Point(770, 67);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(226, 62);
            this.radGroupBox3.TabIndex = 62;
            this.radGroupBox3.Text = "Port  25 Status";
            this.radGroupBox3.ThemeName = "Office2013Light";
            // 
            // picturePort25
            // 
            this.picturePort25.Image = Resources.fluid_loader;
            this.picturePort25.Location = new System.Drawing.Point(87, 21);
            this.picturePort25.Name = "picturePort25";
            this.picturePort25.Size = new System.Drawing.Size(52, 40);
            this.picturePort25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picturePort25.TabIndex = 87;
            this.picturePort25.TabStop = false;
            // 
            // BtnMoreTools
            // 
            this.BtnMoreTools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnMoreTools.Image = Resources.iconfinder_4_5027875;
            this.BtnMoreTools.Location = new System.Drawing.Point(187, 516);
            this.BtnMoreTools.Name = "BtnMoreTools";
            this.BtnMoreTools.Size = new System.Drawing.Size(157, 39);
            this.BtnMoreTools.TabIndex = 6;
            this.BtnMoreTools.Text = "More Free Tools?";
            this.BtnMoreTools.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnMoreTools.ThemeName = "Office2013Light";
            this.BtnMoreTools.Click += new System.EventHandler(this.BtnMoreTools_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Image = Resources.iconfinder_floppy_285657;
            this.BtnExport.Location = new System.Drawing.Point(478, 356);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(136, 39);
            this.BtnExport.TabIndex = 5;
            this.BtnExport.Text = "Save Results";
            this.BtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnExport.ThemeName = "Office2013Light";
            this.BtnExport.Visible = false;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // BtnTutorial
            // 
            this.BtnTutorial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnTutorial.Image = Resources.iconfinder_18___Information_1815567;
            this.BtnTutorial.Location = new System.Drawing.Point(24, 516);
            this.BtnTutorial.Name = "BtnTutorial";
            this.BtnTutorial.Size = new System.Drawing.Size(157, 39);
            this.BtnTutorial.TabIndex = 5;
            this.BtnTutorial.Text = "   Documentation";
            this.BtnTutorial.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnTutorial.ThemeName = "Office2013Light";
            this.BtnTutorial.Click += new System.EventHandler(this.BtnTutorial_Click);
            // 
            // BtnStopValidation
            // 
            this.BtnStopValidation.Enabled = false;
            this.BtnStopValidation.Image = Resources.iconfinder_process_stop_118794;
            this.BtnStopValidation.Location = new System.Drawing.Point(191, 356);
            this.BtnStopValidation.Name = "BtnStopValidation";
            this.BtnStopValidation.Size = new System.Drawing.Size(157, 39);
            this.BtnStopValidation.TabIndex = 4;
            this.BtnStopValidation.Text = "   Stop Validation";
            this.BtnStopValidation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnStopValidation.ThemeName = "Office2013Light";
            this.BtnStopValidation.Visible = false;
            this.BtnStopValidation.Click += new System.EventHandler(this.BtnStopValidation_Click);
            // 
            // BtnStartValidation
            // 
            this.BtnStartValidation.Image = Resources.iconfinder_Arrow_film_movie_play_player_start_video_1886336;
            this.BtnStartValidation.Location = new System.Drawing.Point(28, 356);
            this.BtnStartValidation.Name = "BtnStartValidation";
            this.BtnStartValidation.Size = new System.Drawing.Size(157, 39);
            this.BtnStartValidation.TabIndex = 3;
            this.BtnStartValidation.Text = "   Start Validation";
            this.BtnStartValidation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtnStartValidation.ThemeName = "Office2013Light";
            this.BtnStartValidation.Click += new System.EventHandler(this.BtnStartValidation_Click);
            // 
            // LabelMainLoading
            // 
            this.LabelMainLoading.AutoSize = true;
            this.LabelMainLoading.Location = new System.Drawing.Point(63, 112);
            this.LabelMainLoading.Name = "LabelMainLoading";
            this.LabelMainLoading.Size = new System.Drawing.Size(72, 20);
            this.LabelMainLoading.TabIndex = 90;
            this.LabelMainLoading.Text = "Loading...";
            // 
            // panelLoading
            // 
            this.panelLoading.Controls.Add(this.progressBarCatchALL);
            this.panelLoading.Controls.Add(this.pictureMainLoading);
            this.panelLoading.Controls.Add(this.LabelMainLoading);
            this.panelLoading.Location = new System.Drawing.Point(412, 402);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(200, 154);
            this.panelLoading.TabIndex = 91;
            // 
            // progressBarCatchALL
            // 
            this.progressBarCatchALL.Location = new System.Drawing.Point(4, 135);
            this.progressBarCatchALL.Name = "progressBarCatchALL";
            this.progressBarCatchALL.Size = new System.Drawing.Size(193, 16);
            this.progressBarCatchALL.TabIndex = 91;
            this.progressBarCatchALL.ThemeName = "Office2013Light";
            this.progressBarCatchALL.Visible = false;
            // 
            // pictureMainLoading
            // 
            this.pictureMainLoading.Image = Resources.fluid_loader;
            this.pictureMainLoading.Location = new System.Drawing.Point(17, 3);
            this.pictureMainLoading.Name = "pictureMainLoading";
            this.pictureMainLoading.Size = new System.Drawing.Size(167, 106);
            this.pictureMainLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureMainLoading.TabIndex = 88;
            this.pictureMainLoading.TabStop = false;
            // 
            // backgroundWorkerMainLoad
            // 
            this.backgroundWorkerMainLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerMainLoad_DoWork);
            this.backgroundWorkerMainLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerMainLoad_RunWorkerCompleted);
            // 
            // backgroundWorkerCSVIMport
            // 
            this.backgroundWorkerCSVIMport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCSVIMport_DoWork);
            this.backgroundWorkerCSVIMport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCSVIMport_RunWorkerCompleted);
            // 
            // backgroundWorkerTxtImport
            // 
            this.backgroundWorkerTxtImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerTxtImport_DoWork);
            this.backgroundWorkerTxtImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerTxtImport_RunWorkerCompleted);
            // 
            // backgroundWorkerValidate
            // 
            this.backgroundWorkerValidate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerValidate_DoWork);
            this.backgroundWorkerValidate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerValidate_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 592);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.radStatusStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IconScaling = ImageScaling.None;
            this.MaximizeBox = false;
            this.Name = "MainFrm";
            this.RootElement.ApplyShapeToControl = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Super Email Validator V4.3";
            this.ThemeName = "Office2013Light";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportCSV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsPanel)).EndInit();
            this.OptionsPanel.ResumeLayout(false);
            this.OptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFromAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchOnlyMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchOnlineEngine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressValid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressInvalid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBounce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressCatchAll)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnViewResuts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturePort25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnMoreTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnTutorial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnStopValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnStartValidation)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarCatchALL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureMainLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds components, such as timer1, that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadTextBox txtFilePath;
        private Telerik.WinControls.UI.RadButton BtnImportCSV;
        private Telerik.WinControls.UI.RadButton BtnImportTxt;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private System.Windows.Forms.PictureBox pictureBoxAd;
        private Telerik.WinControls.UI.RadGroupBox OptionsPanel;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadProgressBar progressTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotalEmails;
        private Telerik.WinControls.UI.RadProgressBar progressProcessed;
        private System.Windows.Forms.Label LblProcessedEmails;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblValidEmails;
        private System.Windows.Forms.Label label6;
        private Telerik.WinControls.UI.RadProgressBar progressValid;
        private System.Windows.Forms.Label LblcatchAll;
        private System.Windows.Forms.Label label8;
        private Telerik.WinControls.UI.RadProgressBar ProgressErrors;
        private System.Windows.Forms.Label lblInvalidEmails;
        private System.Windows.Forms.Label label12;
        private Telerik.WinControls.UI.RadProgressBar progressInvalid;
        private System.Windows.Forms.Label lblBouncePerc;
        private System.Windows.Forms.Label label14;
        private Telerik.WinControls.UI.RadProgressBar ProgressBounce;
        private System.Windows.Forms.Label lblErrorsEmails;
        private System.Windows.Forms.Label label16;
        private Telerik.WinControls.UI.RadProgressBar ProgressCatchAll;
        private Telerik.WinControls.UI.RadButton BtnStartValidation;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.PictureBox pictureMainLoading;
        private System.Windows.Forms.Label LabelMainLoading;
        private System.Windows.Forms.Panel panelLoading;
        private Telerik.WinControls.UI.RadButton BtnStopValidation;
        private Telerik.WinControls.UI.RadCheckBox SwitchOnlineEngine;
        private Telerik.WinControls.UI.RadButton BtnExport;
        private Telerik.WinControls.UI.RadCheckBox SwitchOnlyMX;
        private Telerik.WinControls.UI.RadTextBox txtDomain;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private Telerik.WinControls.UI.RadTextBox TxtFromAddress;
        private Telerik.WinControls.UI.RadButton BtnMoreTools;
        private Telerik.WinControls.UI.RadButton BtnTutorial;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private System.Windows.Forms.PictureBox picturePort25;
        private Telerik.WinControls.UI.RadLabelElement radLabelElement1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerMainLoad;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCSVIMport;
        private System.ComponentModel.BackgroundWorker backgroundWorkerTxtImport;
        private System.ComponentModel.BackgroundWorker backgroundWorkerValidate;
        private Telerik.WinControls.UI.RadLabelElement radLabelElement2;
        private System.Windows.Forms.Timer timer1;
        private Telerik.WinControls.UI.RadLabelElement radLabelElement3;
        private System.Windows.Forms.Label label3;
        private Telerik.WinControls.UI.RadButton BtnViewResuts;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownThreads;
        private Telerik.WinControls.UI.RadProgressBar progressBarCatchALL;

        /// <summary>
        /// Row states stored in StatusColumn. Waiting is set at import and Error only by the online
        /// loop; the others are set by the online loop or the validator handlers. The column holds
        /// these numbers, and ToCsv turns them back into names.
        /// </summary>
        private enum AddressStatus
        {
            Waiting = -1,
            Catchall = 4,
            Valid = 0,
            TryAgain = 1,
            Warning = 2,
            Invalid = 3,
            Error = 500
        }
    }
}
