/*
 * Page with a tag box and a public list the caller fills; picking a list entry copies its text
 * into the box, which the caller reads back.
 */
using System;
using System.Windows.Forms;

namespace ReportModule
{
	/// <summary>
	/// The tag page: the formula's tag, and the host's tags of one kind; picking one puts it in
	/// the tag box.
	/// </summary>
	public class PropertyPageTag : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTag;
		public System.Windows.Forms.TextBox textBoxTag;
		public System.Windows.Forms.ListBox listBoxTag;

		public PropertyPageTag()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTag = new System.Windows.Forms.Label();
			this.textBoxTag = new System.Windows.Forms.TextBox();
			this.listBoxTag = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// labelTag
			// 
			this.labelTag.Location = new System.Drawing.Point(12, 14);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(60, 20);
			this.labelTag.Text = "Tag";
			// 
			// textBoxTag
			// 
			this.textBoxTag.Location = new System.Drawing.Point(80, 12);
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.Size = new System.Drawing.Size(260, 20);
			// 
			// listBoxTag
			// 
			this.listBoxTag.Location = new System.Drawing.Point(80, 40);
			this.listBoxTag.Name = "listBoxTag";
			this.listBoxTag.Size = new System.Drawing.Size(260, 150);
			this.listBoxTag.SelectedIndexChanged += new System.EventHandler(this.listBoxTag_SelectedIndexChanged);
			// 
			// PropertyPageTag
			// 
			this.ClientSize = new System.Drawing.Size(376, 210);
			this.Controls.Add(this.labelTag);
			this.Controls.Add(this.textBoxTag);
			this.Controls.Add(this.listBoxTag);
			this.Name = "PropertyPageTag";
			this.Text = "Tag";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void listBoxTag_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Typing in the box does not touch the list; a cleared selection leaves the box as it
			// is.
			if(listBoxTag.SelectedItem != null) textBoxTag.Text = listBoxTag.SelectedItem.ToString();
		}
	}
}
