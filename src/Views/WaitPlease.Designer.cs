namespace EPOD.Views
{
	partial class WaitPlease
	{
		private System.ComponentModel.IContainer components = null;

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
			this.lblCaption = new DevExpress.XtraEditors.LabelControl();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblCaption.Location = new System.Drawing.Point(12, 15);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(236, 22);
			this.lblCaption.TabIndex = 0;
			this.lblCaption.Text = "Please wait";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(12, 43);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(236, 16);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "EPOD is starting...";
			// 
			// WaitPlease
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 72);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblCaption);
			this.Name = "WaitPlease";
			this.Text = "EPOD";
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl lblCaption;
		private DevExpress.XtraEditors.LabelControl lblDescription;
	}
}
