namespace Autodesk.AutoCAD.Migrate
{
	public partial class HelpAbout
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.autodeskLogo = new System.Windows.Forms.PictureBox();
			this.tbAbout = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// autodeskLogo
			// 
			this.autodeskLogo.Location = new System.Drawing.Point(12, 12);
			this.autodeskLogo.Name = "autodeskLogo";
			this.autodeskLogo.Size = new System.Drawing.Size(48, 48);
			this.autodeskLogo.TabIndex = 0;
			this.autodeskLogo.TabStop = false;
			// 
			// tbAbout
			// 
			this.tbAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbAbout.Lines = new string[] {
				"MTPorter",
				"Version "};
			this.tbAbout.Location = new System.Drawing.Point(72, 12);
			this.tbAbout.Multiline = true;
			this.tbAbout.Name = "tbAbout";
			this.tbAbout.ReadOnly = true;
			this.tbAbout.Size = new System.Drawing.Size(248, 48);
			this.tbAbout.TabIndex = 1;
			this.tbAbout.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(245, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// HelpAbout
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(332, 107);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnOK,
				this.tbAbout,
				this.autodeskLogo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About MTPorter";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
