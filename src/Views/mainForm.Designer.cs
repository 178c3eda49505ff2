namespace EPOD.Views
{
	partial class mainForm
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
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btnConfiguration = new DevExpress.XtraEditors.SimpleButton();
			this.gridNotes = new System.Windows.Forms.DataGridView();
			this.colPrint = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colDeliveryNoteId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLoadedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTruckPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colShipTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colIsPrinted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.deliveryNoteBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
			this.tmrSend = new System.Windows.Forms.Timer(this.components);
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deliveryNoteBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnConfiguration);
			this.pnlButtons.Controls.Add(this.btnPrint);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(784, 48);
			this.pnlButtons.TabIndex = 0;
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(6, 6);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(95, 36);
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Text = "&Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnConfiguration
			// 
			this.btnConfiguration.Location = new System.Drawing.Point(107, 6);
			this.btnConfiguration.Name = "btnConfiguration";
			this.btnConfiguration.Size = new System.Drawing.Size(95, 36);
			this.btnConfiguration.TabIndex = 1;
			this.btnConfiguration.Text = "&Configuration";
			this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
			// 
			// gridNotes
			// 
			this.gridNotes.AllowUserToAddRows = false;
			this.gridNotes.AllowUserToDeleteRows = false;
			this.gridNotes.AutoGenerateColumns = false;
			this.gridNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colPrint,
			this.colDeliveryNoteId,
			this.colLoadedOn,
			this.colTruckPlate,
			this.colShipTo,
			this.colStatus,
			this.colIsPrinted});
			this.gridNotes.DataSource = this.deliveryNoteBindingSource;
			this.gridNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridNotes.Name = "gridNotes";
			this.gridNotes.RowHeadersVisible = false;
			this.gridNotes.TabIndex = 1;
			this.gridNotes.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridNotes_CellFormatting);
			this.gridNotes.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridNotes_CurrentCellDirtyStateChanged);
			// 
			// colPrint
			// 
			this.colPrint.DataPropertyName = "Print";
			this.colPrint.HeaderText = "Print";
			this.colPrint.Name = "colPrint";
			this.colPrint.Width = 50;
			// 
			// colDeliveryNoteId
			// 
			this.colDeliveryNoteId.DataPropertyName = "DeliveryNoteId";
			this.colDeliveryNoteId.HeaderText = "Delivery Note";
			this.colDeliveryNoteId.Name = "colDeliveryNoteId";
			this.colDeliveryNoteId.ReadOnly = true;
			this.colDeliveryNoteId.Width = 130;
			// 
			// colLoadedOn
			// 
			this.colLoadedOn.DataPropertyName = "LoadedOn";
			this.colLoadedOn.HeaderText = "Loaded On";
			this.colLoadedOn.Name = "colLoadedOn";
			this.colLoadedOn.ReadOnly = true;
			this.colLoadedOn.Width = 130;
			// 
			// colTruckPlate
			// 
			this.colTruckPlate.DataPropertyName = "TruckPlate";
			this.colTruckPlate.HeaderText = "Truck";
			this.colTruckPlate.Name = "colTruckPlate";
			this.colTruckPlate.ReadOnly = true;
			// 
			// colShipTo
			// 
			this.colShipTo.DataPropertyName = "ShipToLine1";
			this.colShipTo.HeaderText = "Ship To";
			this.colShipTo.Name = "colShipTo";
			this.colShipTo.ReadOnly = true;
			this.colShipTo.Width = 200;
			// 
			// colStatus
			// 
			this.colStatus.DataPropertyName = "Status";
			this.colStatus.HeaderText = "Status";
			this.colStatus.Name = "colStatus";
			this.colStatus.ReadOnly = true;
			// 
			// colIsPrinted
			// 
			this.colIsPrinted.DataPropertyName = "IsPrinted";
			this.colIsPrinted.HeaderText = "Printed";
			this.colIsPrinted.Name = "colIsPrinted";
			this.colIsPrinted.ReadOnly = true;
			this.colIsPrinted.Width = 60;
			// 
			// deliveryNoteBindingSource
			// 
			this.deliveryNoteBindingSource.DataSource = typeof(EPOD.Models.DeliveryNote);
			// 
			// tmrRefresh
			// 
			this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
			// 
			// tmrSend
			// 
			this.tmrSend.Tick += new System.EventHandler(this.tmrSend_Tick);
			// 
			// mainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 461);
			this.Controls.Add(this.gridNotes);
			this.Controls.Add(this.pnlButtons);
			this.Name = "mainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EPOD - Delivery Notes";
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deliveryNoteBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlButtons;
		private DevExpress.XtraEditors.SimpleButton btnPrint;
		private DevExpress.XtraEditors.SimpleButton btnConfiguration;
		private System.Windows.Forms.DataGridView gridNotes;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colPrint;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDeliveryNoteId;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLoadedOn;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTruckPlate;
		private System.Windows.Forms.DataGridViewTextBoxColumn colShipTo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colIsPrinted;
		private System.Windows.Forms.BindingSource deliveryNoteBindingSource;
		private System.Windows.Forms.Timer tmrRefresh;
		private System.Windows.Forms.Timer tmrSend;
	}
}
