using System;
using System.IO;
using System.Windows.Forms;
using VSStoTFS2010Converter;
using VSStoTFS2010Converter.Properties;
using Xunit;

namespace VSStoTFS2010Converter.Tests
{
    public class ConversionTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so this initializer runs before
        /// every test.
        /// </summary>
        private readonly frmMain Main = Ui.StartMainWindow();

        [Fact]
        public void LoadVSSSettingsFillsTheProjectAndUserGrids()
        {
            frmVSSConversion Conversion = new frmVSSConversion(null);
            Ui.Set(Conversion, "txtSourceVSSDatabaseFolder", Ui.NewVSSDatabase());
            Ui.Set(Conversion, "txtSourceVSSUsername", "JSmith");
            Ui.Answering(() => Ui.Call(Conversion, "btnLoadFromVSS_Click"));

            // Logging in as "JSmith" succeeds because the stub VSSDatabase looks users up
            // case-insensitively, while the grid shows each name as users.txt spells it.
            Assert.Equal(new[] { new[] { "$/Acme", "" } }, Ui.Rows(Ui.Get<DataGridView>(Conversion, "dgProjectMap")));
            Assert.Equal(new[] { new[] { "Guest", "" }, new[] { "jsmith", "" }, new[] { "mdoe", "" } }, Ui.Rows(Ui.Get<DataGridView>(Conversion, "dgUserMap")));
        }

        [Fact]
        public void LoadVSSSettingsShowsTheErrorForAMissingDatabaseOrUnknownUser()
        {
            frmVSSConversion Conversion = new frmVSSConversion(null);
            Ui.Set(Conversion, "txtSourceVSSUsername", "jsmith");
            Ui.Set(Conversion, "txtSourceVSSDatabaseFolder", Ui.NewFolder());
            // With no srcsafe.ini in the folder, the stub's Open throws FileNotFoundException, and
            // its message is expected to be what the user sees.
            string NoDatabase = Ui.Answering(() => Ui.Call(Conversion, "btnLoadFromVSS_Click"), Ui.Press(DialogResult.OK))[0];
            Assert.Contains("No VSS database", NoDatabase);

            Ui.Set(Conversion, "txtSourceVSSDatabaseFolder", Ui.NewVSSDatabase());
            Ui.Set(Conversion, "txtSourceVSSUsername", "nobody");
            string UnknownUser = Ui.Answering(() => Ui.Call(Conversion, "btnLoadFromVSS_Click"), Ui.Press(DialogResult.OK))[0];
            // The stub rejects a name missing from users.txt with UnauthorizedAccessException,
            // whose message quotes the name.
            Assert.Contains("\"nobody\" is not a user", UnknownUser);
            // After both failed loads, the user grid is expected to hold no rows.
            Assert.Empty(Ui.Rows(Ui.Get<DataGridView>(Conversion, "dgUserMap")));
        }

        private static Action<Form> AutoMap(string Domain, string Option, bool Overwrite)
        {
            return Dialog =>
            {
                Ui.Set(Dialog, "txtDomain", Domain);
                Ui.Get<RadioButton>(Dialog, Option).Checked = true;
                Ui.Get<CheckBox>(Dialog, "chkOverwriteExistingMappings").Checked = Overwrite;
                Ui.Get<Button>(Dialog, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void AutoMapFillsEmptyMappingsAndOverwritesOnlyWhenAsked()
        {
            frmVSSConversion Conversion = new frmVSSConversion(null);
            DataGridView Users = Ui.Get<DataGridView>(Conversion, "dgUserMap");
            Users.Rows.Add("Admin", "");
            Users.Rows.Add("Guest", "");
            Users.Rows.Add("jsmith", "");
            Users.Rows.Add("mdoe", @"OTHER\mary");

            Ui.Answering(() => Ui.Call(Conversion, "btnAutoMapDomainUsers_Click"), AutoMap(@"CORP\", "rdoDomainPrefix", false));
            // The domain text is joined to the user name as typed, so "CORP\" plus "jsmith" gives
            // CORP\jsmith. Without overwrite, mdoe keeps OTHER\mary, and Admin and Guest stay
            // unmapped.
            Assert.Equal(new[] { new[] { "Admin", "" }, new[] { "Guest", "" }, new[] { "jsmith", @"CORP\jsmith" }, new[] { "mdoe", @"OTHER\mary" } }, Ui.Rows(Users));

            Ui.Answering(() => Ui.Call(Conversion, "btnAutoMapDomainUsers_Click"), AutoMap("@corp.com", "rdoDomainSuffix", true));
            // Overwrite replaces both CORP\jsmith and OTHER\mary with name plus "@corp.com". Admin
            // and Guest remain empty even then.
            Assert.Equal(new[] { new[] { "Admin", "" }, new[] { "Guest", "" }, new[] { "jsmith", "jsmith@corp.com" }, new[] { "mdoe", "mdoe@corp.com" } }, Ui.Rows(Users));

            Ui.Answering(() => Ui.Call(Conversion, "btnAutoMapDomainUsers_Click"), Dialog =>
            {
                Ui.Set(Dialog, "txtDomain", "EVIL");
                Ui.Get<RadioButton>(Dialog, "rdoDomainPrefix").Checked = true;
                Ui.Get<CheckBox>(Dialog, "chkOverwriteExistingMappings").Checked = true;
                Ui.Get<Button>(Dialog, "btnCancel").PerformClick();
            });
            // Cancelling the dialog must leave every mapping as the previous step set it.
            Assert.Equal("jsmith@corp.com", Ui.Rows(Users)[2][1]);
        }

        [Fact]
        public void CancelAsksFirstOnlyAfterAnEdit()
        {
            frmVSSConversion Unedited = new frmVSSConversion(null);
            Unedited.Show();
            Ui.Answering(() => Ui.Call(Unedited, "btnCancel_Click"));
            Assert.True(Unedited.IsDisposed);

            frmVSSConversion Edited = new frmVSSConversion(null);
            Edited.Show();
            Ui.Get<DataGridView>(Edited, "dgUserMap").Rows.Add("jsmith", "");
            Ui.Get<DataGridView>(Edited, "dgUserMap").Rows[0].Cells[1].Value = @"CORP\jsmith";
            // Editing a mapping cell marks the window as changed, so Cancel asks first. Answering
            // No keeps the window open.
            Assert.Equal("Cancel without saving?", Ui.Answering(() => Ui.Call(Edited, "btnCancel_Click"), Ui.Press(DialogResult.No))[0]);
            Assert.False(Edited.IsDisposed);

            // Saving counts as no unsaved change.
            Ui.Call(Edited, "Save", Path.Combine(Ui.NewFolder(), "edited.xml"));
            Ui.Answering(() => Ui.Call(Edited, "btnCancel_Click"));
            Assert.True(Edited.IsDisposed);
        }

        /// <summary>
        /// One project and one user mapping are enough for the converter to report both. The stub
        /// builds the collection URL from protocol, name, port and collection, so "http" + "://" +
        /// "tfs" + ":" + "8080" + "/tfs/DefaultCollection" must come back unchanged.
        /// </summary>
        private frmVSSConversion ConversionOfAcme(string OutputFile)
        {
            frmVSSConversion Conversion = new frmVSSConversion(null);
            Ui.Set(Conversion, "txtSourceVSSDatabaseFolder", Ui.NewVSSDatabase());
            Ui.Set(Conversion, "txtDestinationTFSURL", "http://tfs:8080/tfs/DefaultCollection");
            Ui.Set(Conversion, "txtOutputFile", OutputFile);
            Ui.Get<DataGridView>(Conversion, "dgProjectMap").Rows.Add("$/Acme", "$/AcmeTFS");
            Ui.Get<DataGridView>(Conversion, "dgUserMap").Rows.Add("jsmith", @"CORP\jsmith");
            return Conversion;
        }

        [Fact]
        public void AnalyzeRunsTheConverterOnWhatIsOnScreen()
        {
            string Report = Path.Combine(Ui.NewFolder(), "analysis.txt");
            frmVSSConversion Conversion = ConversionOfAcme(Report);
            // Analyze is answered Yes and then OK. Completion is expected because the stub exits
            // with 0 when it records no problem.
            var Shown = Ui.Answering(() => Ui.Call(Conversion, "btnAnalyze_Click"), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK));

            Assert.StartsWith("Analysis complete", Shown[1]);
            string Temp = Settings.Default.TempFolderPath;
            // The window is expected to write UserMappings.xml and Settings.xml into the temp
            // folder, and to run the converter there, since the stub appends VSSConverter.log to
            // its working folder.
            Assert.Contains(@"To=""CORP\jsmith""", File.ReadAllText(Path.Combine(Temp, "UserMappings.xml")));
            Assert.Contains(Path.Combine(Temp, "UserMappings.xml"), File.ReadAllText(Path.Combine(Temp, "Settings.xml")));
            Assert.True(File.Exists(Path.Combine(Temp, "VSSConverter.log")));
            string Analysis = File.ReadAllText(Report);
            Assert.Contains("$/Acme to $/AcmeTFS", Analysis);
            Assert.Contains(@"jsmith to CORP\jsmith", Analysis);
            Assert.Contains("http://tfs:8080/tfs/DefaultCollection", Analysis);
        }

        [Fact]
        public void AnalyzeOfASavedConversionReportsAProjectAddedOnScreenWithoutDestination()
        {
            string ProjectFile = Path.Combine(Ui.NewFolder(), "acme.xml");
            // Saving with the relative output name "analysis.txt" lets the reopened conversion
            // write its report wherever the converter runs.
            Ui.Call(ConversionOfAcme("analysis.txt"), "Save", ProjectFile);
            frmVSSConversion Conversion = new frmVSSConversion(ProjectFile);
            Ui.Get<DataGridView>(Conversion, "dgProjectMap").Rows.Add("$/Beta", "");
            var Shown = Ui.Answering(() => Ui.Call(Conversion, "btnAnalyze_Click"), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK));

            // $/Beta has an empty destination, so the stub records "Project $/Beta has no
            // destination." and exits with 1, which the window is expected to report as a possible
            // error.
            Assert.StartsWith("Analysis may have ended with error", Shown[1]);
            // The stub appends each problem to ConverterErrors.txt in its working folder, which is
            // expected to be the temp folder.
            Assert.Contains("$/Beta", File.ReadAllText(Path.Combine(Settings.Default.TempFolderPath, "ConverterErrors.txt")));
        }

        [Fact]
        public void MigrateRunsTheConverterOnlyAfterConfirmation()
        {
            string Report = Path.Combine(Ui.NewFolder(), "migration.txt");
            frmVSSConversion Conversion = ConversionOfAcme(Report);
            Ui.Answering(() => Ui.Call(Conversion, "btnMigrate_Click"), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.No));
            Assert.False(File.Exists(Report));
            // Declining the second question must stop the run before the converter starts: it
            // leaves no log and no report.
            Assert.False(File.Exists(Path.Combine(Settings.Default.TempFolderPath, "VSSConverter.log")));

            var Shown = Ui.Answering(() => Ui.Call(Conversion, "btnMigrate_Click"), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.Yes), Ui.Press(DialogResult.OK));
            // Migration asks twice before running, so the completion message comes third.
            Assert.StartsWith("Migration complete", Shown[2]);
            // In migrate mode, the stub's report line adds " at " and the collection URL.
            Assert.Contains("Migrated project $/Acme to $/AcmeTFS at http://tfs:8080/tfs/DefaultCollection", File.ReadAllText(Report));
        }
    }
}
