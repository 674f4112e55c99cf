using System;
using System.Windows.Forms;
using AutoLib;

namespace ReportModule
{
	/// <summary>
	/// A property sheet: one tab a page, each captioned with its page's Text, and OK and Cancel.
	/// </summary>
	public class PropertySheetPublic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public PropertySheetPublic()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new System.Drawing.Size(384, 240);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(236, 258);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(317, 258);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// PropertySheetPublic
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 290);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PropertySheetPublic";
			this.ShowInTaskbar = false;
			this.Text = "Properties";
			this.Load += new System.EventHandler(this.PropertySheetPublic_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Puts the page, a form, inside a new tab captioned with the page's Text.
		/// </summary>
		public void AddPage(Form page)
		{
			TabPage tab_page = new TabPage(page.Text);

			page.TopLevel = false;
			page.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			page.Dock = System.Windows.Forms.DockStyle.Fill;
			tab_page.Controls.Add(page);
			tabControl.TabPages.Add(tab_page);
		}

		/// <summary>
		/// The pages are shown only once the sheet opens: a form shown before a modal dialog
		/// starts is disabled while the dialog runs.
		/// </summary>
		private void PropertySheetPublic_Load(object sender, System.EventArgs e)
		{
			foreach(TabPage tab_page in tabControl.TabPages) {
				tab_page.Controls[0].Show();
			}
		}

		public void AddPageTagAI(PropertyPageTag page, string tag)
		{
			AddPageTag(page, tag, "AI");
		}

		public void AddPageTagDI(PropertyPageTag page, string tag)
		{
			AddPageTag(page, tag, "DI");
		}

		public void AddPageTagST(PropertyPageTag page, string tag)
		{
			AddPageTag(page, tag, "ST");
		}

		/// <summary>
		/// Puts the tag and the host's tags of that kind on the tag page, then adds it.
		/// </summary>
		private void AddPageTag(PropertyPageTag page, string tag, string kind)
		{
			page.textBoxTag.Text = tag;
			page.listBoxTag.Items.AddRange(TagDatabase.GetTagNames(kind));
			AddPage(page);
		}
	}
}
