using System;
using System.Windows.Forms;

namespace VSStoTFS2010Converter
{
    public partial class frmVSSConversion_AutoMapDomainUsers : Form
    {
        public string Domain
        {
            get { return txtDomain.Text; }
        }

        /// <summary>
        /// Maps each VSS user to DOMAIN\user.
        /// </summary>
        public bool DomainPrefix
        {
            get { return rdoDomainPrefix.Checked; }
        }

        /// <summary>
        /// Maps each VSS user to user@domain.
        /// </summary>
        public bool DomainSuffix
        {
            get { return rdoDomainSuffix.Checked; }
        }

        public bool OverwriteExistingMappings
        {
            get { return chkOverwriteExistingMappings.Checked; }
        }

        public frmVSSConversion_AutoMapDomainUsers()
        {
            InitializeComponent();
        }
    }
}
