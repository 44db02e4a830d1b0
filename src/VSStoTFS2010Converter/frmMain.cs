using System;
using System.IO;
using System.Windows.Forms;
using VSStoTFS2010Converter.Properties;

namespace VSStoTFS2010Converter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The running main window. The other windows append its title to their captions.
        /// </summary>
        public static frmMain ActiveMainForm;

        public frmMain()
        {
            InitializeComponent();
            ActiveMainForm = this;

            // Save removes from and adds to the recent list, and Analyze, Migrate and Delete
            // work in the temp folder, so both must hold a value before any window uses them.
            if (Settings.Default.PreviousProjects == null)
            {
                Settings.Default.PreviousProjects = new System.Collections.Specialized.StringCollection();
            }
            if (String.IsNullOrEmpty(Settings.Default.TempFolderPath))
            {
                Settings.Default.TempFolderPath = Path.Combine(Path.GetTempPath(), "VSStoTFS2010Converter");
            }

            LoadProjects();
        }

        /// <summary>
        /// Lists the recent conversion files, in the order Save keeps them.
        /// </summary>
        public void LoadProjects()
        {
            lstPreviousProjects.Items.Clear();
            foreach (string ProjectFile in Settings.Default.PreviousProjects)
            {
                lstPreviousProjects.Items.Add(ProjectFile);
            }
        }

        private void lstPreviousProjects_DoubleClick(object sender, EventArgs e)
        {
            if (lstPreviousProjects.SelectedItem != null)
            {
                new frmVSSConversion(lstPreviousProjects.SelectedItem.ToString()).Show();
            }
        }

        private void mnuNewVSSConversion_Click(object sender, EventArgs e)
        {
            new frmVSSConversion(null).Show();
        }

        private void mnuOpenVSSConversion_Click(object sender, EventArgs e)
        {
            DialogResult Result = openFileDialog1.ShowDialog(this);
            if (Result == DialogResult.OK)
            {
                new frmVSSConversion(openFileDialog1.FileName).Show();
            }
        }

        private void mnuDeleteTFSProject_Click(object sender, EventArgs e)
        {
            new frmDeleteTFSProject().Show();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
