/*
 * Drives the main window and the windows it opens by calling their private handlers through
 * reflection, checking the state a user would see. Settings.Default is process-wide state shared
 * by every window, so each test sets the values it relies on before it creates frmMain. One test
 * saves a conversion, finds it in the main window's recent list, and reopens it from there to
 * check that every field survives.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VSStoTFS2010Converter;
using VSStoTFS2010Converter.Properties;
using Xunit;

namespace VSStoTFS2010Converter.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartFillsMissingSettingsAndListsRecentConversions()
        {
            // Clearing both settings before construction shows what frmMain fills in: an empty
            // recent list and a folder named after the program under the system temp path.
            Settings.Default.PreviousProjects = null;
            Settings.Default.TempFolderPath = "";
            using (new frmMain())
            {
                Assert.Empty(Settings.Default.PreviousProjects);
                Assert.Equal(Path.Combine(Path.GetTempPath(), "VSStoTFS2010Converter"), Settings.Default.TempFolderPath);
            }

            // This adds to the list the first window created; the second window reads it when it
            // is built, so it appears as the list box's first item.
            Settings.Default.PreviousProjects.Add("acme.xml");
            using (frmMain Main = new frmMain())
            {
                Assert.Equal("acme.xml", Ui.Get<ListBox>(Main, "lstPreviousProjects").Items[0]);
            }
        }

        [Fact]
        public void NewVSSConversionOpensWithTheDefaults()
        {
            Settings.Default.DefaultTFSCollectionURL = "http://tfs:8080/tfs/DefaultCollection";
            Settings.Default.DefaultSQLServer = @"DB01\SQLEXPRESS";
            // StartMainWindow resets only the recent list, the temp folder and the application
            // folder, so the defaults set just above reach the new conversion window.
            frmMain Main = Ui.StartMainWindow();
            Ui.Call(Main, "mnuNewVSSConversion_Click");

            // Opened returns the most recently opened form of that type, which is the one the menu
            // handler just showed.
            frmVSSConversion Conversion = Ui.Opened<frmVSSConversion>();
            Assert.Equal("New VSS Conversion - " + Main.Text, Conversion.Text);
            Assert.Equal("http://tfs:8080/tfs/DefaultCollection", Ui.Get<TextBox>(Conversion, "txtDestinationTFSURL").Text);
            Assert.Equal(@"DB01\SQLEXPRESS", Ui.Get<TextBox>(Conversion, "txtSQLServerName").Text);
            Conversion.Close();
        }

        [Fact]
        public void SavedConversionIsListedAndReopensWithAllItsFields()
        {
            frmMain Main = Ui.StartMainWindow();
            string VSSFolder = Ui.NewVSSDatabase();
            string ProjectFile = Path.Combine(Ui.NewFolder(), "acme.xml");
            // The conversion is built directly rather than from the menu, and Save is given a path
            // so no file dialog appears, yet saving still adds the file to the main window's
            // recent list.
            frmVSSConversion Conversion = new frmVSSConversion(null);
            Ui.Set(Conversion, "txtSourceVSSDatabaseFolder", VSSFolder);
            Ui.Set(Conversion, "txtSourceVSSUsername", "jsmith");
            Ui.Set(Conversion, "txtSourceVSSPassword", "s3cret");
            Ui.Set(Conversion, "txtSQLServerName", @"DB01\SQLEXPRESS");
            Ui.Set(Conversion, "txtDestinationTFSURL", "https://tfs.example.com:8443/tfs/Coll");
            Ui.Set(Conversion, "txtOutputFile", "report.txt");
            Ui.Get<DataGridView>(Conversion, "dgProjectMap").Rows.Add("$/Acme", "$/AcmeTFS");
            Ui.Get<DataGridView>(Conversion, "dgUserMap").Rows.Add("jsmith", @"CORP\jsmith");
            Ui.Call(Conversion, "Save", ProjectFile);

            Assert.Equal("acme.xml - " + Main.Text, Conversion.Text);
            string Saved = File.ReadAllText(ProjectFile);
            // The reopened window shows the password again, so it is kept in the file only in a
            // form other than its plain text.
            Assert.DoesNotContain("s3cret", Saved);
            ListBox Recent = Ui.Get<ListBox>(Main, "lstPreviousProjects");
            Assert.Equal(new object[] { ProjectFile }, new System.Collections.ArrayList(Recent.Items).ToArray());

            Recent.SelectedIndex = 0;
            Ui.Call(Main, "lstPreviousProjects_DoubleClick");
            frmVSSConversion Reopened = Ui.Opened<frmVSSConversion>();
            // Double-clicking the entry builds a new window from the file rather than reusing the
            // one already open.
            Assert.NotSame(Conversion, Reopened);
            Assert.Equal(VSSFolder, Ui.Get<TextBox>(Reopened, "txtSourceVSSDatabaseFolder").Text);
            Assert.Equal("jsmith", Ui.Get<TextBox>(Reopened, "txtSourceVSSUsername").Text);
            Assert.Equal("s3cret", Ui.Get<TextBox>(Reopened, "txtSourceVSSPassword").Text);
            Assert.Equal(@"DB01\SQLEXPRESS", Ui.Get<TextBox>(Reopened, "txtSQLServerName").Text);
            Assert.Equal("https://tfs.example.com:8443/tfs/Coll", Ui.Get<TextBox>(Reopened, "txtDestinationTFSURL").Text);
            Assert.Equal("report.txt", Ui.Get<TextBox>(Reopened, "txtOutputFile").Text);
            Assert.Equal(new[] { new[] { "$/Acme", "$/AcmeTFS" } }, Ui.Rows(Ui.Get<DataGridView>(Reopened, "dgProjectMap")));
            Assert.Equal(new[] { new[] { "jsmith", @"CORP\jsmith" } }, Ui.Rows(Ui.Get<DataGridView>(Reopened, "dgUserMap")));

            // Save on a conversion that has a file writes to it without asking for a name.
            Ui.Set(Reopened, "txtOutputFile", "report2.txt");
            // Passing no answers makes Answering fail if any modal window appears during the save.
            Ui.Answering(() => Ui.Call(Reopened, "btnSave_Click"));
            // Reading the file through VSSConversion checks what was written, independently of
            // either window.
            VSSConversion Data = new VSSConversion();
            Data.Load(ProjectFile);
            Assert.Equal("report2.txt", Data.OutputFile);
            // Saving again to a file already in the list does not add a second entry.
            Assert.Single(Settings.Default.PreviousProjects);
        }

        [Fact]
        public void DeleteTFSTeamProjectOpensItsWindow()
        {
            Settings.Default.DefaultTFSCollectionURL = "http://tfs:8080/tfs/DefaultCollection";
            frmMain Main = Ui.StartMainWindow();
            Ui.Call(Main, "mnuDeleteTFSProject_Click");

            // The delete window also takes its title from the main window and its collection from
            // the default setting.
            frmDeleteTFSProject Delete = Ui.Opened<frmDeleteTFSProject>();
            Assert.Equal("Delete Team Project - " + Main.Text, Delete.Text);
            Assert.Equal("http://tfs:8080/tfs/DefaultCollection", Ui.Get<TextBox>(Delete, "txtTFSCollectionURL").Text);
            Delete.Close();
        }
    }
}
