namespace EPOD.Views
{
	partial class ConfigView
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
			this.components = new System.ComponentModel.Container();
			this.lblSiteName = new DevExpress.XtraEditors.LabelControl();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.configBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.cboPlantType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblPlantType = new DevExpress.XtraEditors.LabelControl();
			this.txtPlantId = new DevExpress.XtraEditors.TextEdit();
			this.lblPlantId = new DevExpress.XtraEditors.LabelControl();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.lblCompanyInfo = new DevExpress.XtraEditors.LabelControl();
			this.txtCompanyInfo = new DevExpress.XtraEditors.MemoEdit();
			this.txtContactInfo = new DevExpress.XtraEditors.MemoEdit();
			this.lblContactInfo = new DevExpress.XtraEditors.LabelControl();
			this.lblNumberOfCopies = new DevExpress.XtraEditors.LabelControl();
			this.txtNumberOfCopies = new DevExpress.XtraEditors.SpinEdit();
			this.lblDefaultPrinter = new DevExpress.XtraEditors.LabelControl();
			this.cboDefaultPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblPrint = new DevExpress.XtraEditors.LabelControl();
			this.chkPrintAutomatically = new DevExpress.XtraEditors.CheckEdit();
			this.lblHodimDbName = new DevExpress.XtraEditors.LabelControl();
			this.txtHODIMDatabaseName = new DevExpress.XtraEditors.TextEdit();
			this.lblTerminalId = new DevExpress.XtraEditors.LabelControl();
			this.txtTerminalId = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboPlantType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPlantId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumberOfCopies.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboDefaultPrinter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPrintAutomatically.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHODIMDatabaseName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTerminalId.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSiteName
			// 
			this.lblSiteName.Location = new System.Drawing.Point(110, 12);
			this.lblSiteName.Name = "lblSiteName";
			this.lblSiteName.Size = new System.Drawing.Size(27, 13);
			this.lblSiteName.TabIndex = 2;
			this.lblSiteName.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "Name", true));
			this.txtName.Location = new System.Drawing.Point(110, 32);
			this.txtName.Name = "txtName";
			this.txtName.Properties.MaxLength = 60;
			this.txtName.Size = new System.Drawing.Size(185, 20);
			this.txtName.TabIndex = 3;
			// 
			// configBindingSource
			// 
			this.configBindingSource.DataSource = typeof(EPOD.Models.Config);
			// 
			// cboPlantType
			// 
			this.cboPlantType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "Type", true));
			this.cboPlantType.Location = new System.Drawing.Point(110, 77);
			this.cboPlantType.Name = "cboPlantType";
			this.cboPlantType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboPlantType.Properties.Items.AddRange(new object[] {
			"Aggregates",
			"Ash",
			"Cement"});
			this.cboPlantType.Size = new System.Drawing.Size(185, 20);
			this.cboPlantType.TabIndex = 7;
			// 
			// lblPlantType
			// 
			this.lblPlantType.Location = new System.Drawing.Point(110, 58);
			this.lblPlantType.Name = "lblPlantType";
			this.lblPlantType.Size = new System.Drawing.Size(51, 13);
			this.lblPlantType.TabIndex = 6;
			this.lblPlantType.Text = "Plant Type";
			// 
			// txtPlantId
			// 
			this.txtPlantId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "PlantCode", true));
			this.txtPlantId.Location = new System.Drawing.Point(12, 32);
			this.txtPlantId.Name = "txtPlantId";
			this.txtPlantId.Properties.MaxLength = 20;
			this.txtPlantId.Size = new System.Drawing.Size(92, 20);
			this.txtPlantId.TabIndex = 1;
			// 
			// lblPlantId
			// 
			this.lblPlantId.Location = new System.Drawing.Point(12, 12);
			this.lblPlantId.Name = "lblPlantId";
			this.lblPlantId.Size = new System.Drawing.Size(37, 13);
			this.lblPlantId.TabIndex = 0;
			this.lblPlantId.Text = "Plant Id";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(108, 431);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(95, 36);
			this.btnSave.TabIndex = 20;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblCompanyInfo
			// 
			this.lblCompanyInfo.Location = new System.Drawing.Point(12, 238);
			this.lblCompanyInfo.Name = "lblCompanyInfo";
			this.lblCompanyInfo.Size = new System.Drawing.Size(104, 13);
			this.lblCompanyInfo.TabIndex = 16;
			this.lblCompanyInfo.Text = "Company Information";
			// 
			// txtCompanyInfo
			// 
			this.txtCompanyInfo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "CompanyInfo", true));
			this.txtCompanyInfo.EditValue = "EXAMPLE MINING (PTY) LTD\r\nPrivate Bag x00\r\n\r\nReg. No: 0000/000000/00";
			this.txtCompanyInfo.Location = new System.Drawing.Point(12, 257);
			this.txtCompanyInfo.Name = "txtCompanyInfo";
			this.txtCompanyInfo.Properties.LinesCount = 4;
			this.txtCompanyInfo.Properties.MaxLength = 200;
			this.txtCompanyInfo.Size = new System.Drawing.Size(283, 69);
			this.txtCompanyInfo.TabIndex = 17;
			// 
			// txtContactInfo
			// 
			this.txtContactInfo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "ContactInfo", true));
			this.txtContactInfo.EditValue = "Tel: +00-00-000-0000\r\nFax: +00-00-000-0000\r\n\r\nVAT: 0000000000";
			this.txtContactInfo.Location = new System.Drawing.Point(12, 351);
			this.txtContactInfo.Name = "txtContactInfo";
			this.txtContactInfo.Properties.LinesCount = 4;
			this.txtContactInfo.Properties.MaxLength = 200;
			this.txtContactInfo.Size = new System.Drawing.Size(283, 74);
			this.txtContactInfo.TabIndex = 19;
			// 
			// lblContactInfo
			// 
			this.lblContactInfo.Location = new System.Drawing.Point(12, 332);
			this.lblContactInfo.Name = "lblContactInfo";
			this.lblContactInfo.Size = new System.Drawing.Size(97, 13);
			this.lblContactInfo.TabIndex = 18;
			this.lblContactInfo.Text = "Contact Information";
			// 
			// lblNumberOfCopies
			// 
			this.lblNumberOfCopies.Location = new System.Drawing.Point(12, 57);
			this.lblNumberOfCopies.Name = "lblNumberOfCopies";
			this.lblNumberOfCopies.Size = new System.Drawing.Size(57, 13);
			this.lblNumberOfCopies.TabIndex = 4;
			this.lblNumberOfCopies.Text = "Print Copies";
			// 
			// txtNumberOfCopies
			// 
			this.txtNumberOfCopies.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "NumberOfCopies", true));
			this.txtNumberOfCopies.EditValue = new decimal(new int[] {
			3,
			0,
			0,
			0});
			this.txtNumberOfCopies.Location = new System.Drawing.Point(12, 77);
			this.txtNumberOfCopies.Name = "txtNumberOfCopies";
			this.txtNumberOfCopies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtNumberOfCopies.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
			this.txtNumberOfCopies.Properties.IsFloatValue = false;
			this.txtNumberOfCopies.Properties.Mask.EditMask = "N00";
			this.txtNumberOfCopies.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtNumberOfCopies.Properties.MaxValue = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.txtNumberOfCopies.Size = new System.Drawing.Size(92, 20);
			this.txtNumberOfCopies.TabIndex = 5;
			// 
			// lblDefaultPrinter
			// 
			this.lblDefaultPrinter.Location = new System.Drawing.Point(12, 103);
			this.lblDefaultPrinter.Name = "lblDefaultPrinter";
			this.lblDefaultPrinter.Size = new System.Drawing.Size(70, 13);
			this.lblDefaultPrinter.TabIndex = 8;
			this.lblDefaultPrinter.Text = "Default Printer";
			// 
			// cboDefaultPrinter
			// 
			this.cboDefaultPrinter.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "DefaultPrinter", true));
			this.cboDefaultPrinter.Location = new System.Drawing.Point(12, 122);
			this.cboDefaultPrinter.Name = "cboDefaultPrinter";
			this.cboDefaultPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboDefaultPrinter.Size = new System.Drawing.Size(283, 20);
			this.cboDefaultPrinter.TabIndex = 9;
			// 
			// lblPrint
			// 
			this.lblPrint.Location = new System.Drawing.Point(12, 193);
			this.lblPrint.Name = "lblPrint";
			this.lblPrint.Size = new System.Drawing.Size(22, 13);
			this.lblPrint.TabIndex = 12;
			this.lblPrint.Text = "Print";
			// 
			// chkPrintAutomatically
			// 
			this.chkPrintAutomatically.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "PrintAutomatically", true));
			this.chkPrintAutomatically.EditValue = null;
			this.chkPrintAutomatically.Location = new System.Drawing.Point(12, 212);
			this.chkPrintAutomatically.Name = "chkPrintAutomatically";
			this.chkPrintAutomatically.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.chkPrintAutomatically.Properties.Caption = "Automatically";
			this.chkPrintAutomatically.Size = new System.Drawing.Size(92, 19);
			this.chkPrintAutomatically.TabIndex = 13;
			// 
			// lblHodimDbName
			// 
			this.lblHodimDbName.Location = new System.Drawing.Point(14, 148);
			this.lblHodimDbName.Name = "lblHodimDbName";
			this.lblHodimDbName.Size = new System.Drawing.Size(78, 13);
			this.lblHodimDbName.TabIndex = 10;
			this.lblHodimDbName.Text = "Hodim Database";
			// 
			// txtHODIMDatabaseName
			// 
			this.txtHODIMDatabaseName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.configBindingSource, "HODIMDatabaseName", true));
			this.txtHODIMDatabaseName.Location = new System.Drawing.Point(14, 167);
			this.txtHODIMDatabaseName.Name = "txtHODIMDatabaseName";
			this.txtHODIMDatabaseName.Size = new System.Drawing.Size(283, 20);
			this.txtHODIMDatabaseName.TabIndex = 11;
			// 
			// lblTerminalId
			// 
			this.lblTerminalId.Location = new System.Drawing.Point(110, 193);
			this.lblTerminalId.Name = "lblTerminalId";
			this.lblTerminalId.Size = new System.Drawing.Size(53, 13);
			this.lblTerminalId.TabIndex = 14;
			this.lblTerminalId.Text = "Terminal Id";
			// 
			// txtTerminalId
			// 
			this.txtTerminalId.Location = new System.Drawing.Point(110, 211);
			this.txtTerminalId.Name = "txtTerminalId";
			this.txtTerminalId.Properties.MaxLength = 60;
			this.txtTerminalId.Size = new System.Drawing.Size(185, 20);
			this.txtTerminalId.TabIndex = 15;
			// 
			// ConfigView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 479);
			this.Controls.Add(this.lblHodimDbName);
			this.Controls.Add(this.lblPrint);
			this.Controls.Add(this.lblNumberOfCopies);
			this.Controls.Add(this.lblContactInfo);
			this.Controls.Add(this.lblCompanyInfo);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtPlantId);
			this.Controls.Add(this.lblPlantId);
			this.Controls.Add(this.cboDefaultPrinter);
			this.Controls.Add(this.cboPlantType);
			this.Controls.Add(this.txtTerminalId);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDefaultPrinter);
			this.Controls.Add(this.lblTerminalId);
			this.Controls.Add(this.lblPlantType);
			this.Controls.Add(this.lblSiteName);
			this.Controls.Add(this.txtContactInfo);
			this.Controls.Add(this.txtCompanyInfo);
			this.Controls.Add(this.txtNumberOfCopies);
			this.Controls.Add(this.chkPrintAutomatically);
			this.Controls.Add(this.txtHODIMDatabaseName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ConfigView";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuration";
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboPlantType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPlantId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCompanyInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumberOfCopies.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboDefaultPrinter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPrintAutomatically.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHODIMDatabaseName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTerminalId.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LabelControl lblSiteName;
		private DevExpress.XtraEditors.TextEdit txtName;
		private DevExpress.XtraEditors.ComboBoxEdit cboPlantType;
		private DevExpress.XtraEditors.LabelControl lblPlantType;
		private DevExpress.XtraEditors.TextEdit txtPlantId;
		private DevExpress.XtraEditors.LabelControl lblPlantId;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private DevExpress.XtraEditors.LabelControl lblCompanyInfo;
		private DevExpress.XtraEditors.MemoEdit txtCompanyInfo;
		private DevExpress.XtraEditors.MemoEdit txtContactInfo;
		private DevExpress.XtraEditors.LabelControl lblContactInfo;
		private DevExpress.XtraEditors.LabelControl lblNumberOfCopies;
		private DevExpress.XtraEditors.SpinEdit txtNumberOfCopies;
		private System.Windows.Forms.BindingSource configBindingSource;
		private DevExpress.XtraEditors.LabelControl lblDefaultPrinter;
		private DevExpress.XtraEditors.ComboBoxEdit cboDefaultPrinter;
		private DevExpress.XtraEditors.LabelControl lblPrint;
		private DevExpress.XtraEditors.CheckEdit chkPrintAutomatically;
		private DevExpress.XtraEditors.LabelControl lblHodimDbName;
		private DevExpress.XtraEditors.TextEdit txtHODIMDatabaseName;
		private DevExpress.XtraEditors.LabelControl lblTerminalId;
		private DevExpress.XtraEditors.TextEdit txtTerminalId;
	}
}
