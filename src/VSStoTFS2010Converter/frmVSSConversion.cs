/*
 * Edits the settings of one VSS-to-TFS conversion and runs the external converter on them. The
 * form's text boxes and two grids (project map and user map) are the working copy.
 * SetVSSConversionData copies them into the VSSConversion object, which then either saves itself
 * to a project file or produces the XML files that VSSConverter.exe reads for analyze and migrate.
 * HasUnsavedChanges is raised by the designer-wired FormData_Changed handler and cleared after
 * construction and after each save; Cancel checks it before closing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VSStoTFS2010Converter.Properties;
using SourceSafeTypeLib;

namespace VSStoTFS2010Converter
{
    public partial class frmVSSConversion : Form
    {
        /// <summary>
        /// Mode is a field with no initializer, so it starts at 0, which is New; only the
        /// file-loading constructor switches it to Edit.
        /// </summary>
        public enum FormMode
        {
            New = 0,
            Edit = 1
        }

        /// <summary>
        /// Path of the project file this form is bound to. While it is null, Save shows a dialog to
        /// ask for one.
        /// </summary>
        public string ProjectFile;
        /// <summary>
        /// Stays null on a new form until SetVSSConversionData or the loading constructor creates
        /// it.
        /// </summary>
        public VSSConversion VSSConversionData;
        public FormMode Mode;
        /// <summary>
        /// Set by FormData_Changed, which fires on text-box TextChanged and grid CellValueChanged.
        /// It is read only by Cancel.
        /// </summary>
        private bool HasUnsavedChanges = false;

        /// <summary>
        /// Resets only the folder dialog's start path, the TFS URL and the SQL server. Credentials,
        /// output file and grids keep their values, and a changed text marks the form unsaved.
        /// </summary>
        private void SetFormDefaults()
        {
            folderBrowserDialog1.SelectedPath = Settings.Default.DefaultVSSRepositoryFolderPath;
            txtDestinationTFSURL.Text = Settings.Default.DefaultTFSCollectionURL;
            txtSQLServerName.Text = Settings.Default.DefaultSQLServer;
        }

        /// <summary>
        /// FileInfo.Name keeps only the file name with its extension. For example,
        /// "C:\Projects\Acme.xml" gives the title "Acme.xml - " followed by the main form's title.
        /// </summary>
        public void SetWindowTitle(string FileName)
        {
            FileInfo FileInformation = new FileInfo(FileName);
            Text = FileInformation.Name + " - " + frmMain.ActiveMainForm.Text;
            FileInformation = null;
        }

        /// <summary>
        /// A null or empty FileName opens a blank form; otherwise the conversion is loaded from
        /// that file and shown in the controls.
        /// </summary>
        public frmVSSConversion(string FileName)
        {
            InitializeComponent();
            SetFormDefaults();

            if (!String.IsNullOrEmpty(FileName))
            {
                Mode = FormMode.Edit;
                ProjectFile = FileName;
                SetWindowTitle(FileName);

                VSSConversionData = new VSSConversion();
                VSSConversionData.Load(FileName);
                if (VSSConversionData != null)
                {
                    txtSourceVSSDatabaseFolder.Text = VSSConversionData.SourceVSSDatabaseFolder;
                    txtSourceVSSUsername.Text = VSSConversionData.SourceVSSUsername;
                    txtSourceVSSPassword.Text = VSSConversionData.SourceVSSPassword;
                    txtSQLServerName.Text = VSSConversionData.SQLServerName;
                    txtOutputFile.Text = VSSConversionData.OutputFile;
                    txtDestinationTFSURL.Text = VSSConversionData.DestinationTFSCollectionURL;

                    // The grids are cleared first so that they hold exactly the loaded maps, one
                    // row per key, in key order, with the mapped value in the second column.
                    dgProjectMap.Rows.Clear();
                    foreach (string SourceVSSProject in VSSConversionData.ProjectMap.Keys)
                    {
                        dgProjectMap.Rows.Add(SourceVSSProject, VSSConversionData.ProjectMap[SourceVSSProject]);
                    }

                    dgUserMap.Rows.Clear();
                    foreach (string SourceVSSUser in VSSConversionData.UserMap.Keys)
                    {
                        dgUserMap.Rows.Add(SourceVSSUser, VSSConversionData.UserMap[SourceVSSUser]);
                    }
                }
            }
            else
            {
                Text = "New VSS Conversion" + " - " + frmMain.ActiveMainForm.Text;
            }
            // Filling in the defaults and the loaded conversion is no edit.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Designer-time constructor: it only applies defaults. The flag is cleared because setting
        /// the default texts raised TextChanged.
        /// </summary>
        public frmVSSConversion()
        {
            InitializeComponent();
            SetFormDefaults();
            HasUnsavedChanges = false;
        }

        private void FormData_Changed(object sender, EventArgs e)
        {
            HasUnsavedChanges = true;
        }

        /// <summary>
        /// Only an OK result copies the chosen folder, so cancelling the dialog leaves the current
        /// text unchanged.
        /// </summary>
        private void btnSourceVSSBrowse_Click(object sender, EventArgs e)
        {
            DialogResult Result = folderBrowserDialog1.ShowDialog(this);
            if (Result == DialogResult.OK)
            {
                txtSourceVSSDatabaseFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// CheckFileExists is false on this dialog, so a file name that does not yet exist can be
        /// picked as the output file.
        /// </summary>
        private void btnOutputFileBrowse_Click(object sender, EventArgs e)
        {
            DialogResult Result = openFileDialog1.ShowDialog(this);
            if (Result == DialogResult.OK)
            {
                txtOutputFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Rebuilds the VSSConversion object from the controls; every save, analyze and migrate
        /// calls it first, so the grids are always the source of truth. The maps are cleared and
        /// refilled on each call, which drops rows the user has deleted.
        /// </summary>
        private void SetVSSConversionData()
        {
            if (VSSConversionData == null) VSSConversionData = new VSSConversion();

            VSSConversionData.SourceVSSDatabaseFolder = txtSourceVSSDatabaseFolder.Text;
            VSSConversionData.SourceVSSUsername = txtSourceVSSUsername.Text;
            VSSConversionData.SourceVSSPassword = txtSourceVSSPassword.Text;
            VSSConversionData.SQLServerName = txtSQLServerName.Text;
            VSSConversionData.OutputFile = txtOutputFile.Text;
            VSSConversionData.DestinationTFSCollectionURL = txtDestinationTFSURL.Text;

            VSSConversionData.ProjectMap.Clear();
            foreach (DataGridViewRow dr in dgProjectMap.Rows)
            {
                // Rows whose first cell is null or empty are skipped, including the grid's blank
                // new-row line. A row with an empty target cell is still kept, with a null value.
                if (dr.DataGridView.Rows.Count > 0 && dr.Cells[0] != null && dr.Cells[0].Value != null && dr.Cells[0].Value.ToString().Length > 0)
                {
                    VSSConversionData.ProjectMap.Add(dr.Cells[0].Value.ToString(), ((dr.Cells[1] != null && dr.Cells[1].Value != null) ? dr.Cells[1].Value.ToString() : null));
                }
            }

            VSSConversionData.UserMap.Clear();
            foreach (DataGridViewRow dr in dgUserMap.Rows)
            {
                if (dr.DataGridView.Rows.Count > 0 && dr.Cells[0] != null && dr.Cells[0].Value != null && dr.Cells[0].Value.ToString().Length > 0)
                {
                    VSSConversionData.UserMap.Add(dr.Cells[0].Value.ToString(), ((dr.Cells[1] != null && dr.Cells[1].Value != null) ? dr.Cells[1].Value.ToString() : null));
                }
            }
        }

        /// <summary>
        /// Reuses ProjectFile; on a never-saved form it is null, so this behaves like Save As.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save(ProjectFile);
        }

        /// <summary>
        /// A null FileName opens the save dialog; if the user cancels, FileName stays null and
        /// nothing is written or changed.
        /// </summary>
        private void Save(string FileName)
        {
            if (FileName == null)
            {
                DialogResult Result = saveFileDialog1.ShowDialog(this);
                if (Result == DialogResult.OK)
                {
                    FileName = saveFileDialog1.FileName;
                }
            }

            if (FileName != null)
            {
                SetVSSConversionData();
                VSSConversionData.Save(FileName);
                HasUnsavedChanges = false;

                // Binding the form to the saved path makes later Save clicks write to it without
                // asking.
                ProjectFile = FileName;
                SetWindowTitle(FileName);

                // Removing before adding moves the file name to the end of the recent-projects
                // list instead of adding it twice. The main form's list is then reloaded to show
                // the change.
                Settings.Default.PreviousProjects.Remove(FileName);
                Settings.Default.PreviousProjects.Add(FileName);
                Settings.Default.Save();
                frmMain.ActiveMainForm.LoadProjects();
            }
        }

        /// <summary>
        /// Does nothing when the folder text is empty. Otherwise it replaces both grids with data
        /// read from the VSS database, leaving every target cell empty for the user to fill.
        /// </summary>
        private void btnLoadFromVSS_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSourceVSSDatabaseFolder.Text))
            {
                VSSDatabase Database = new VSSDatabase();
                try
                {
                    // Adds a backslash only when one is missing. For example, "C:\VSS" and
                    // "C:\VSS\" both become "C:\VSS\srcsafe.ini".
                    Database.Open(txtSourceVSSDatabaseFolder.Text + (!txtSourceVSSDatabaseFolder.Text.EndsWith(@"\") ? @"\" : "") + @"srcsafe.ini", txtSourceVSSUsername.Text, txtSourceVSSPassword.Text);

                    dgProjectMap.Rows.Clear();
                    System.Collections.Specialized.StringCollection Projects = new System.Collections.Specialized.StringCollection();
                    // The project grid gets one row, the database's current project.
                    Projects.Add(Database.CurrentProject);
                    foreach (string Project in Projects)
                    {
                        dgProjectMap.Rows.Add(Project, "");
                    }

                    dgUserMap.Rows.Clear();
                    foreach (IVSSUser User in Database.Users)
                    {
                        // The "admin" account is left out, in any letter case.
                        if (string.Compare(User.Name, "admin", StringComparison.InvariantCultureIgnoreCase) != 0)
                        {
                            dgUserMap.Rows.Add(User.Name, "");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening or reading the database is reported in a message
                    // box, and both grids keep whatever they held at that point.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs on both success and failure, so the database is closed even after an
                    // error.
                    Database.Close();
                    Database = null;
                }
            }
        }

        /// <summary>
        /// The form asks for confirmation only when there are unsaved edits; answering No keeps it
        /// open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (HasUnsavedChanges)
            {
                DialogResult Result = MessageBox.Show("Cancel without saving?", "Cancel", MessageBoxButtons.YesNo);
                if (Result == DialogResult.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Any dialog result other than Cancel applies the mapping. Rows with an empty source name,
        /// and the "admin" and "guest" accounts in any case, are never touched.
        /// </summary>
        private void btnAutoMapDomainUsers_Click(object sender, EventArgs e)
        {
            frmVSSConversion_AutoMapDomainUsers AutoMapDialog = new frmVSSConversion_AutoMapDomainUsers();
            DialogResult Result = AutoMapDialog.ShowDialog(this);

            if (Result != DialogResult.Cancel)
            {
                foreach (DataGridViewRow dr in dgUserMap.Rows)
                {
                    if (dr.DataGridView.Rows.Count > 0 && dr.Cells[0] != null && dr.Cells[0].Value != null && dr.Cells[0].Value.ToString().Length > 0 && string.Compare(dr.Cells[0].Value.ToString(), "admin", StringComparison.InvariantCultureIgnoreCase) != 0 && string.Compare(dr.Cells[0].Value.ToString(), "guest", StringComparison.InvariantCultureIgnoreCase) != 0)
                    {
                        // Without the overwrite option, only rows whose target is null, empty or
                        // whitespace are filled.
                        if (AutoMapDialog.OverwriteExistingMappings || dr.Cells[1].Value == null || dr.Cells[1].Value.ToString().Trim().Length == 0)
                        {
                            string MapDomain = AutoMapDialog.Domain;
                            if (AutoMapDialog.DomainPrefix)
                            {
                                // Only one trailing separator is cut. For example, Domain "CORP\"
                                // and user "jsmith" give "CORP\jsmith".
                                if (MapDomain.EndsWith(@"\") || MapDomain.EndsWith(@"/"))
                                {
                                    MapDomain = MapDomain.Substring(0, MapDomain.Length - 1);
                                }
                                dr.Cells[1].Value = MapDomain + @"\" + dr.Cells[0].Value.ToString();
                            }
                            else if (AutoMapDialog.DomainSuffix)
                            {
                                if (MapDomain.StartsWith("@"))
                                {
                                    MapDomain = MapDomain.Substring(1);
                                }
                                dr.Cells[1].Value = dr.Cells[0].Value.ToString() + "@" + MapDomain;
                            }
                        }
                    }
                }
            }
        }

        private void btnVSStoTFSProjectMappingGuidance_Click(object sender, EventArgs e)
        {
            string strMessage = "TFS uses the same path definition style as VSS.  Both start with $/ where projects and folders are separated by a /.  " + Environment.NewLine + "You can also map different VSS paths in a single VSS database to multiple TFS projects in a single TFS collection.  " + Environment.NewLine + "For TFS, the first item in the path (project/folder) is the name of the target project in TFS.  The remainder of the path " + Environment.NewLine + "consists of the folder structure under that project." + Environment.NewLine + Environment.NewLine + "Example:" + Environment.NewLine + "To map a VSS database named \"Acme\" and only convert items at or below \"$/MyProject\", " + Environment.NewLine + "first create a new Team Project named \"Acme\" and then set the project mapping for the VSS path to \"$/Acme/\"." + Environment.NewLine + Environment.NewLine + "Additional folders can be added to the TFS target path and multiple mappings can be defined." + Environment.NewLine + "For example, \"$/Acme/MyTools/SomeProject\" could map to \"$/DevelopmentTools/SomeProject\" in a different TFS project.";
            MessageBox.Show(strMessage, "Project Mapping Guidance", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The user map is written first because the settings XML is built from its path. Both
        /// files are written before the clear-logs question, so they remain even if the user
        /// cancels.
        /// </summary>
        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            SetVSSConversionData();
            VerifyTempFolderExists();

            string UserMappingXMLPath = Path.Combine(Settings.Default.TempFolderPath, "UserMappings.xml");
            // File.CreateText writes the XML text exactly as returned, with no declaration added;
            // the migrate path writes it differently.
            StreamWriter xml = File.CreateText(UserMappingXMLPath);
            xml.Write(VSSConversionData.UserMappingsXML);
            xml.Close();
            xml.Dispose();
            xml = null;

            string SourceControlSettingsPath = Path.Combine(Settings.Default.TempFolderPath, "Settings.xml");
            xml = File.CreateText(SourceControlSettingsPath);
            xml.Write(VSSConversionData.GetSourceControlConverterXML(UserMappingXMLPath));
            xml.Close();
            xml.Dispose();
            xml = null;

            DialogResult Result = MessageBox.Show("Clear logs before performing analysis?", "Clear logs?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (Result != DialogResult.Cancel)
            {
                // The previous output file is deleted for both Yes and No; only Yes also deletes
                // the two log files in the temp folder.
                if (File.Exists(VSSConversionData.OutputFile))
                {
                    File.Delete(VSSConversionData.OutputFile);
                }

                if (Result == DialogResult.Yes)
                {
                    File.Delete(Path.Combine(Settings.Default.TempFolderPath, "VSSConverter.log"));
                    File.Delete(Path.Combine(Settings.Default.TempFolderPath, "ConverterErrors.txt"));
                }

                // The converter runs with the temp folder as its working directory. WaitForExit
                // blocks the UI thread until it ends, and exit code 0 counts as success.
                System.Diagnostics.Process SourceControlConverter = new System.Diagnostics.Process();
                SourceControlConverter.StartInfo = new System.Diagnostics.ProcessStartInfo(Path.Combine(Settings.Default.VSSConverterAppFolderPath, "VSSConverter.exe"), "analyze \"" + SourceControlSettingsPath + "\"");
                SourceControlConverter.StartInfo.WorkingDirectory = Settings.Default.TempFolderPath;
                SourceControlConverter.Start();
                SourceControlConverter.WaitForExit();
                if (SourceControlConverter.ExitCode == 0)
                {
                    MessageBox.Show("Analysis complete" + Environment.NewLine + Environment.NewLine + "Progress log: " + Path.Combine(Settings.Default.TempFolderPath, "VSSConverter.log") + Environment.NewLine + "Error log " + Path.Combine(Settings.Default.TempFolderPath, "ConverterErrors.txt"), "Analysis Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Analysis may have ended with error.  Review the error and conversion log for more information." + "Migration Complete" + Environment.NewLine + Environment.NewLine + "Progress log: " + Path.Combine(Settings.Default.TempFolderPath, "VSSConverter.log") + Environment.NewLine + "Error log " + Path.Combine(Settings.Default.TempFolderPath, "ConverterErrors.txt"), "Analysis Complete", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                SourceControlConverter.Close();
                SourceControlConverter.Dispose();
                SourceControlConverter = null;
            }
        }

        /// <summary>
        /// Same file preparation as analyze, except each file is prefixed with an XML declaration
        /// and written as UTF-8 before the converter is started with "migrate".
        /// </summary>
        private void btnMigrate_Click(object sender, EventArgs e)
        {
            SetVSSConversionData();
            VerifyTempFolderExists();

            string UserMappingXMLPath = Path.Combine(Settings.Default.TempFolderPath, "UserMappings.xml");
            File.WriteAllText(UserMappingXMLPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + VSSConversionData.UserMappingsXML, Encoding.UTF8);

            string SourceControlSettingsPath = Path.Combine(Settings.Default.TempFolderPath, "Settings.xml");
            File.WriteAllText(SourceControlSettingsPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + VSSConversionData.GetSourceControlConverterXML(UserMappingXMLPath), Encoding.UTF8);

            DialogResult Result = MessageBox.Show("Clear logs before performing migration?", "Clear logs?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (Result != DialogResult.Cancel)
            {
                // The output and logs are deleted only after this confirmation, so answering No
                // keeps them.
                if (MessageBox.Show("Are you sure you want to begin the migration?" + Environment.NewLine + Environment.NewLine + "This application may become unresponsive during the migration process, but it is still running.  Do NOT kill the process until it has completed.", "Confirm Migration Start", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    if (File.Exists(VSSConversionData.OutputFile))
                    {
                        File.Delete(VSSConversionData.OutputFile);
                    }

                    // Yes to the first question also removes the previous log files; No keeps
                    // them, so the new run's logs are added to them.
                    if (Result == DialogResult.Yes)
                    {
                        File.Delete(Path.Combine(Settings.Default.TempFolderPath, "VSSConverter.log"));
                        File.Delete(Path.Combine(Settings.Default.TempFolderPath, "ConverterErrors.txt"));
                    }

                    System.Diagnostics.Process SourceControlConverter = new System.Diagnostics.Process();
                    SourceControlConverter.StartInfo = new System.Diagnostics.ProcessStartInfo(Path.Combine(Settings.Default.VSSConverterAppFolderPath, "VSSConverter.exe"), "migrate \"" + SourceControlSettingsPath + "\"");
                    SourceControlConverter.StartInfo.WorkingDirectory = Settings.Default.TempFolderPath;
                    SourceControlConverter.Start();
                    // The form stays unresponsive here until VSSConverter.exe exits, as the
                    // confirmation text warns.
                    SourceControlConverter.WaitForExit();

                    if (SourceControlConverter.ExitCode == 0)
                    {
                        MessageBox.Show("Migration complete" + Environment.NewLine + Environment.NewLine + "Progress log: " + Path.Combine(Settings.Default.TempFolderPath, "VSSConverter.log") + Environment.NewLine + "Error log " + Path.Combine(Settings.Default.TempFolderPath, "ConverterErrors.txt"), "Migration Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Migration may have ended with error.  Review the error and conversion log for more information." + "Migration Complete" + Environment.NewLine + Environment.NewLine + "Progress log: " + Path.Combine(Settings.Default.TempFolderPath, "VSSConverter.log") + Environment.NewLine + "Error log " + Path.Combine(Settings.Default.TempFolderPath, "ConverterErrors.txt"), "Migration Complete", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    SourceControlConverter.Close();
                    SourceControlConverter.Dispose();
                    SourceControlConverter = null;
                }
            }
        }

        /// <summary>
        /// Called before the temp files are written, because File.CreateText and File.WriteAllText
        /// need the folder to exist; CreateDirectory also creates any missing parent folders.
        /// </summary>
        public static void VerifyTempFolderExists()
        {
            if (Directory.Exists(Settings.Default.TempFolderPath) == false)
            {
                Directory.CreateDirectory(Settings.Default.TempFolderPath);
            }
        }

        /// <summary>
        /// Changes to the TFS URL or SQL server text mark the form unsaved through TextChanged.
        /// </summary>
        private void btnResetDefaults_Click(object sender, EventArgs e)
        {
            SetFormDefaults();
        }

        /// <summary>
        /// Always asks for a file name, then rebinds the form to the chosen file.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            Save(null);
        }
    }
}
