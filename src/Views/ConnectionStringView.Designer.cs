namespace EPOD.Views
{
	partial class ConnectionStringView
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
			this.lblConnectionString = new DevExpress.XtraEditors.LabelControl();
			this.txtConnectionString = new DevExpress.XtraEditors.MemoEdit();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.txtConnectionString.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblConnectionString
			// 
			this.lblConnectionString.Location = new System.Drawing.Point(12, 12);
			this.lblConnectionString.Name = "lblConnectionString";
			this.lblConnectionString.Size = new System.Drawing.Size(360, 13);
			this.lblConnectionString.TabIndex = 0;
			this.lblConnectionString.Text = "Database connection string";
			// 
			// txtConnectionString
			// 
			this.txtConnectionString.Location = new System.Drawing.Point(12, 31);
			this.txtConnectionString.Name = "txtConnectionString";
			this.txtConnectionString.Properties.LinesCount = 5;
			this.txtConnectionString.Size = new System.Drawing.Size(400, 80);
			this.txtConnectionString.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(317, 117);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(95, 36);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// ConnectionStringView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 165);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtConnectionString);
			this.Controls.Add(this.lblConnectionString);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ConnectionStringView";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Connection";
			((System.ComponentModel.ISupportInitialize)(this.txtConnectionString.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl lblConnectionString;
		private DevExpress.XtraEditors.MemoEdit txtConnectionString;
		private DevExpress.XtraEditors.SimpleButton btnSave;
	}
}
