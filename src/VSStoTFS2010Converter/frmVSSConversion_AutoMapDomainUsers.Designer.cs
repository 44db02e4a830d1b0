using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VSStoTFS2010Converter
{
    public partial class frmVSSConversion_AutoMapDomainUsers : Form
    {
        private IContainer components = null;

        private Label label1;
        private TextBox txtDomain;
        private RadioButton rdoDomainPrefix;
        private RadioButton rdoDomainSuffix;
        private CheckBox chkOverwriteExistingMappings;
        private Button btnOK;
        private Button btnCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.rdoDomainPrefix = new System.Windows.Forms.RadioButton();
            this.rdoDomainSuffix = new System.Windows.Forms.RadioButton();
            this.chkOverwriteExistingMappings = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Domain:";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(64, 12);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(208, 20);
            this.txtDomain.TabIndex = 1;
            // 
            // rdoDomainPrefix
            // 
            this.rdoDomainPrefix.AutoSize = true;
            this.rdoDomainPrefix.Location = new System.Drawing.Point(64, 40);
            this.rdoDomainPrefix.Name = "rdoDomainPrefix";
            this.rdoDomainPrefix.Size = new System.Drawing.Size(93, 17);
            this.rdoDomainPrefix.TabIndex = 2;
            this.rdoDomainPrefix.Text = "DOMAIN\\user";
            this.rdoDomainPrefix.UseVisualStyleBackColor = true;
            // 
            // rdoDomainSuffix
            // 
            this.rdoDomainSuffix.AutoSize = true;
            this.rdoDomainSuffix.Location = new System.Drawing.Point(64, 63);
            this.rdoDomainSuffix.Name = "rdoDomainSuffix";
            this.rdoDomainSuffix.Size = new System.Drawing.Size(93, 17);
            this.rdoDomainSuffix.TabIndex = 3;
            this.rdoDomainSuffix.Text = "user@domain";
            this.rdoDomainSuffix.UseVisualStyleBackColor = true;
            // 
            // chkOverwriteExistingMappings
            // 
            this.chkOverwriteExistingMappings.AutoSize = true;
            this.chkOverwriteExistingMappings.Location = new System.Drawing.Point(64, 90);
            this.chkOverwriteExistingMappings.Name = "chkOverwriteExistingMappings";
            this.chkOverwriteExistingMappings.Size = new System.Drawing.Size(158, 17);
            this.chkOverwriteExistingMappings.TabIndex = 4;
            this.chkOverwriteExistingMappings.Text = "Overwrite existing mappings";
            this.chkOverwriteExistingMappings.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmVSSConversion_AutoMapDomainUsers
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 155);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkOverwriteExistingMappings);
            this.Controls.Add(this.rdoDomainSuffix);
            this.Controls.Add(this.rdoDomainPrefix);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVSSConversion_AutoMapDomainUsers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Map Users to Active Directory Users";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
