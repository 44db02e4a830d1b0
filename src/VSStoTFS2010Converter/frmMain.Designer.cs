using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VSStoTFS2010Converter
{
    public partial class frmMain : Form
    {
        private IContainer components = null;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuNewVSSConversion;
        private ToolStripMenuItem mnuOpenVSSConversion;
        private ToolStripMenuItem mnuDeleteTFSProject;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuExit;
        private Label label1;
        private ListBox lstPreviousProjects;
        private OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewVSSConversion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenVSSConversion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteTFSProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lstPreviousProjects = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(484, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewVSSConversion,
            this.mnuOpenVSSConversion,
            this.mnuDeleteTFSProject,
            this.toolStripSeparator1,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuNewVSSConversion
            // 
            this.mnuNewVSSConversion.Name = "mnuNewVSSConversion";
            this.mnuNewVSSConversion.Text = "&New VSS Conversion";
            this.mnuNewVSSConversion.Click += new System.EventHandler(this.mnuNewVSSConversion_Click);
            // 
            // mnuOpenVSSConversion
            // 
            this.mnuOpenVSSConversion.Name = "mnuOpenVSSConversion";
            this.mnuOpenVSSConversion.Text = "&Open VSS Conversion...";
            this.mnuOpenVSSConversion.Click += new System.EventHandler(this.mnuOpenVSSConversion_Click);
            // 
            // mnuDeleteTFSProject
            // 
            this.mnuDeleteTFSProject.Name = "mnuDeleteTFSProject";
            this.mnuDeleteTFSProject.Text = "&Delete TFS Team Project";
            this.mnuDeleteTFSProject.Click += new System.EventHandler(this.mnuDeleteTFSProject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Recent VSS Conversions (double-click to open):";
            // 
            // lstPreviousProjects
            // 
            this.lstPreviousProjects.Location = new System.Drawing.Point(12, 52);
            this.lstPreviousProjects.Name = "lstPreviousProjects";
            this.lstPreviousProjects.Size = new System.Drawing.Size(460, 199);
            this.lstPreviousProjects.TabIndex = 2;
            this.lstPreviousProjects.DoubleClick += new System.EventHandler(this.lstPreviousProjects_DoubleClick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.Filter = "XML Files|*.xml|All Files|*.*";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 263);
            this.Controls.Add(this.lstPreviousProjects);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "VSS to TFS 2010 Converter";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
