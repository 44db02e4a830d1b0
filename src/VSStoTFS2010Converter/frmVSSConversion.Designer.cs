using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VSStoTFS2010Converter
{
    public partial class frmVSSConversion : Form
    {
        private IContainer components = null;

        private TextBox txtSourceVSSDatabaseFolder;
        private TextBox txtSQLServerName;
        private TextBox txtDestinationTFSURL;
        private TextBox txtOutputFile;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private DataGridView dgProjectMap;
        private DataGridView dgUserMap;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private Button btnSourceVSSBrowse;
        private Button btnOutputFileBrowse;
        private Button btnLoadFromVSS;
        private Button btnSave;
        private Button btnCancel;
        private SaveFileDialog saveFileDialog1;
        private Label label6;
        private TextBox txtSourceVSSUsername;
        private TextBox txtSourceVSSPassword;
        private Label label7;
        private Label label8;
        private Button btnAutoMapDomainUsers;
        private Button btnVSStoTFSProjectMappingGuidance;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private Button btnAnalyze;
        private Button btnMigrate;
        private Button btnResetDefaults;
        private Button btnSaveAs;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVSSConversion));
            this.txtSourceVSSDatabaseFolder = new System.Windows.Forms.TextBox();
            this.txtSQLServerName = new System.Windows.Forms.TextBox();
            this.txtDestinationTFSURL = new System.Windows.Forms.TextBox();
            this.txtOutputFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnVSStoTFSProjectMappingGuidance = new System.Windows.Forms.Button();
            this.dgProjectMap = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAutoMapDomainUsers = new System.Windows.Forms.Button();
            this.dgUserMap = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.btnSourceVSSBrowse = new System.Windows.Forms.Button();
            this.btnOutputFileBrowse = new System.Windows.Forms.Button();
            this.btnLoadFromVSS = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSourceVSSUsername = new System.Windows.Forms.TextBox();
            this.txtSourceVSSPassword = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnAnalyze = new System.Windows.Forms.Button();
            this.btnMigrate = new System.Windows.Forms.Button();
            this.btnResetDefaults = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgProjectMap)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUserMap)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSourceVSSDatabaseFolder
            // 
            this.txtSourceVSSDatabaseFolder.Location = new System.Drawing.Point(174, 12);
            this.txtSourceVSSDatabaseFolder.Name = "txtSourceVSSDatabaseFolder";
            this.txtSourceVSSDatabaseFolder.Size = new System.Drawing.Size(360, 20);
            this.txtSourceVSSDatabaseFolder.TabIndex = 0;
            this.txtSourceVSSDatabaseFolder.TextChanged += new System.EventHandler(this.FormData_Changed);
            // 
            // txtSQLServerName
            // 
            this.txtSQLServerName.Location = new System.Drawing.Point(174, 66);
            this.txtSQLServerName.Name = "txtSQLServerName";
            this.txtSQLServerName.Size = new System.Drawing.Size(153, 20);
            this.txtSQLServerName.TabIndex = 1;
            this.txtSQLServerName.TextChanged += new System.EventHandler(this.FormData_Changed);
            // 
            // txtDestinationTFSURL
            // 
            this.txtDestinationTFSURL.Location = new System.Drawing.Point(174, 98);
            this.txtDestinationTFSURL.Name = "txtDestinationTFSURL";
            this.txtDestinationTFSURL.Size = new System.Drawing.Size(441, 20);
            this.txtDestinationTFSURL.TabIndex = 4;
            this.txtDestinationTFSURL.TextChanged += new System.EventHandler(this.FormData_Changed);
            // 
            // txtOutputFile
            // 
            this.txtOutputFile.Location = new System.Drawing.Point(174, 124);
            this.txtOutputFile.Name = "txtOutputFile";
            this.txtOutputFile.Size = new System.Drawing.Size(360, 20);
            this.txtOutputFile.TabIndex = 7;
            this.txtOutputFile.TextChanged += new System.EventHandler(this.FormData_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Source VSS Database Folder:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "SQL Server Name:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(333, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "(required by converter)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Destination TFS Collection URL:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Output File:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnVSStoTFSProjectMappingGuidance);
            this.groupBox1.Controls.Add(this.dgProjectMap);
            this.groupBox1.Location = new System.Drawing.Point(5, 182);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(610, 241);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project Map";
            // 
            // btnVSStoTFSProjectMappingGuidance
            // 
            this.btnVSStoTFSProjectMappingGuidance.Location = new System.Drawing.Point(457, 212);
            this.btnVSStoTFSProjectMappingGuidance.Name = "btnVSStoTFSProjectMappingGuidance";
            this.btnVSStoTFSProjectMappingGuidance.Size = new System.Drawing.Size(147, 23);
            this.btnVSStoTFSProjectMappingGuidance.TabIndex = 1;
            this.btnVSStoTFSProjectMappingGuidance.Text = "Project Mapping Guidance";
            this.btnVSStoTFSProjectMappingGuidance.UseVisualStyleBackColor = true;
            this.btnVSStoTFSProjectMappingGuidance.Click += new System.EventHandler(this.btnVSStoTFSProjectMappingGuidance_Click);
            // 
            // dgProjectMap
            // 
            this.dgProjectMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgProjectMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgProjectMap.Location = new System.Drawing.Point(7, 17);
            this.dgProjectMap.Name = "dgProjectMap";
            this.dgProjectMap.RowHeadersWidth = 10;
            this.dgProjectMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgProjectMap.Size = new System.Drawing.Size(597, 193);
            this.dgProjectMap.TabIndex = 0;
            this.dgProjectMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.FormData_Changed);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.FillWeight = 50F;
            this.Column1.HeaderText = "VSS Source Path";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Target TFS Path";
            this.Column2.Name = "Column2";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAutoMapDomainUsers);
            this.groupBox2.Controls.Add(this.dgUserMap);
            this.groupBox2.Location = new System.Drawing.Point(5, 429);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(610, 205);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User Map";
            // 
            // btnAutoMapDomainUsers
            // 
            this.btnAutoMapDomainUsers.Location = new System.Drawing.Point(381, 172);
            this.btnAutoMapDomainUsers.Name = "btnAutoMapDomainUsers";
            this.btnAutoMapDomainUsers.Size = new System.Drawing.Size(223, 23);
            this.btnAutoMapDomainUsers.TabIndex = 1;
            this.btnAutoMapDomainUsers.Text = "Auto Map Users to Active Directory Users";
            this.btnAutoMapDomainUsers.UseVisualStyleBackColor = true;
            this.btnAutoMapDomainUsers.Click += new System.EventHandler(this.btnAutoMapDomainUsers_Click);
            // 
            // dgUserMap
            // 
            this.dgUserMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUserMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4});
            this.dgUserMap.Location = new System.Drawing.Point(7, 18);
            this.dgUserMap.Name = "dgUserMap";
            this.dgUserMap.RowHeadersWidth = 10;
            this.dgUserMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgUserMap.Size = new System.Drawing.Size(597, 148);
            this.dgUserMap.TabIndex = 0;
            this.dgUserMap.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.FormData_Changed);
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.FillWeight = 50F;
            this.Column3.HeaderText = "VSS User";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.FillWeight = 50F;
            this.Column4.HeaderText = "TFS User";
            this.Column4.Name = "Column4";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.Filter = "XML FIles|*.xml|All Files|*.*";
            // 
            // btnSourceVSSBrowse
            // 
            this.btnSourceVSSBrowse.Location = new System.Drawing.Point(540, 10);
            this.btnSourceVSSBrowse.Name = "btnSourceVSSBrowse";
            this.btnSourceVSSBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnSourceVSSBrowse.TabIndex = 15;
            this.btnSourceVSSBrowse.Text = "Browse...";
            this.btnSourceVSSBrowse.UseVisualStyleBackColor = true;
            this.btnSourceVSSBrowse.Click += new System.EventHandler(this.btnSourceVSSBrowse_Click);
            // 
            // btnOutputFileBrowse
            // 
            this.btnOutputFileBrowse.Location = new System.Drawing.Point(540, 122);
            this.btnOutputFileBrowse.Name = "btnOutputFileBrowse";
            this.btnOutputFileBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnOutputFileBrowse.TabIndex = 16;
            this.btnOutputFileBrowse.Text = "Browse...";
            this.btnOutputFileBrowse.UseVisualStyleBackColor = true;
            this.btnOutputFileBrowse.Click += new System.EventHandler(this.btnOutputFileBrowse_Click);
            // 
            // btnLoadFromVSS
            // 
            this.btnLoadFromVSS.Location = new System.Drawing.Point(174, 153);
            this.btnLoadFromVSS.Name = "btnLoadFromVSS";
            this.btnLoadFromVSS.Size = new System.Drawing.Size(167, 23);
            this.btnLoadFromVSS.TabIndex = 17;
            this.btnLoadFromVSS.Text = "Load VSS Settings";
            this.btnLoadFromVSS.UseVisualStyleBackColor = true;
            this.btnLoadFromVSS.Click += new System.EventHandler(this.btnLoadFromVSS_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(8, 640);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(540, 640);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XML FIles|*.xml|All Files|*.*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(2, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "VSS Login:";
            // 
            // txtSourceVSSUsername
            // 
            this.txtSourceVSSUsername.Location = new System.Drawing.Point(235, 38);
            this.txtSourceVSSUsername.Name = "txtSourceVSSUsername";
            this.txtSourceVSSUsername.Size = new System.Drawing.Size(146, 20);
            this.txtSourceVSSUsername.TabIndex = 21;
            this.txtSourceVSSUsername.TextChanged += new System.EventHandler(this.FormData_Changed);
            // 
            // txtSourceVSSPassword
            // 
            this.txtSourceVSSPassword.Location = new System.Drawing.Point(462, 38);
            this.txtSourceVSSPassword.Name = "txtSourceVSSPassword";
            this.txtSourceVSSPassword.PasswordChar = '*';
            this.txtSourceVSSPassword.Size = new System.Drawing.Size(153, 20);
            this.txtSourceVSSPassword.TabIndex = 23;
            this.txtSourceVSSPassword.TextChanged += new System.EventHandler(this.FormData_Changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(171, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Username:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(398, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Password:";
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.Location = new System.Drawing.Point(268, 640);
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.Size = new System.Drawing.Size(112, 23);
            this.btnAnalyze.TabIndex = 26;
            this.btnAnalyze.Text = "Start Analyze";
            this.btnAnalyze.UseVisualStyleBackColor = true;
            this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
            // 
            // btnMigrate
            // 
            this.btnMigrate.Location = new System.Drawing.Point(386, 640);
            this.btnMigrate.Name = "btnMigrate";
            this.btnMigrate.Size = new System.Drawing.Size(118, 23);
            this.btnMigrate.TabIndex = 27;
            this.btnMigrate.Text = "Start Migratation";
            this.btnMigrate.UseVisualStyleBackColor = true;
            this.btnMigrate.Click += new System.EventHandler(this.btnMigrate_Click);
            // 
            // btnResetDefaults
            // 
            this.btnResetDefaults.Location = new System.Drawing.Point(507, 153);
            this.btnResetDefaults.Name = "btnResetDefaults";
            this.btnResetDefaults.Size = new System.Drawing.Size(108, 23);
            this.btnResetDefaults.TabIndex = 18;
            this.btnResetDefaults.Text = "Reset Defaults";
            this.btnResetDefaults.UseVisualStyleBackColor = true;
            this.btnResetDefaults.Click += new System.EventHandler(this.btnResetDefaults_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(110, 640);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(96, 23);
            this.btnSaveAs.TabIndex = 28;
            this.btnSaveAs.Text = "Save As...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // frmVSSConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 675);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnMigrate);
            this.Controls.Add(this.btnAnalyze);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtSourceVSSPassword);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSourceVSSUsername);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnResetDefaults);
            this.Controls.Add(this.btnLoadFromVSS);
            this.Controls.Add(this.btnOutputFileBrowse);
            this.Controls.Add(this.btnSourceVSSBrowse);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOutputFile);
            this.Controls.Add(this.txtDestinationTFSURL);
            this.Controls.Add(this.txtSQLServerName);
            this.Controls.Add(this.txtSourceVSSDatabaseFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmVSSConversion";
            this.Text = "New VSS Conversion";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgProjectMap)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgUserMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
