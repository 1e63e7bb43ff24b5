/*
 * An About dialog that appends the running program's four-part version number to the second line
 * of its text box and closes when OK is clicked. InitializeComponent must run first, since
 * setVersionInfo edits text the designer placed in tbAbout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace Autodesk.AutoCAD.Migrate
{
	public partial class HelpAbout : System.Windows.Forms.Form
	{
        private System.Windows.Forms.PictureBox autodeskLogo;
        private System.Windows.Forms.TextBox tbAbout;
        private System.Windows.Forms.Button btnOK;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HelpAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Needs tbAbout already filled by InitializeComponent, because it edits the existing
            // lines.
            setVersionInfo();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        public void setVersionInfo()
        {
            // Changes to this array alone do not show in the box, so it is assigned back to Lines
            // below.
            string[] aboutText = tbAbout.Lines;

            string versionMajor, versionMinor, versionBuild, versionRevision;
            versionMajor = Assembly.GetEntryAssembly().GetName().Version.Major.ToString();
            versionMinor = Assembly.GetEntryAssembly().GetName().Version.Minor.ToString();
            versionBuild = Assembly.GetEntryAssembly().GetName().Version.Build.ToString();
            versionRevision = Assembly.GetEntryAssembly().GetName().Version.Revision.ToString();
            aboutText[1] = aboutText[1] + versionMajor + "." + versionMinor + "." + versionBuild + "." + versionRevision;
            
            tbAbout.Lines = aboutText;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

	}
}
