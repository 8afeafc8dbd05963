namespace JALTAVAN
{
    partial class DiagnosisEventHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisEventHistory));
            this.gbxDiagnosisEventHistory = new System.Windows.Forms.GroupBox();
            this.prntlstviewDiagEventHistory = new PrintableListView();
            this.clmSeverity = new System.Windows.Forms.ColumnHeader();
            this.clmCondition = new System.Windows.Forms.ColumnHeader();
            this.clmPosCause = new System.Windows.Forms.ColumnHeader();
            this.clmSugAction = new System.Windows.Forms.ColumnHeader();
            this.clmTimeStamp = new System.Windows.Forms.ColumnHeader();
            this.imglstIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnLoadData = new System.Windows.Forms.Button();
            this.gbxDiagnosisEventHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDiagnosisEventHistory
            // 
            this.gbxDiagnosisEventHistory.Controls.Add(this.prntlstviewDiagEventHistory);
            this.gbxDiagnosisEventHistory.Controls.Add(this.btnPrint);
            this.gbxDiagnosisEventHistory.Controls.Add(this.btnSave);
            this.gbxDiagnosisEventHistory.Controls.Add(this.btnDelete);
            this.gbxDiagnosisEventHistory.Location = new System.Drawing.Point(18, 16);
            this.gbxDiagnosisEventHistory.Name = "gbxDiagnosisEventHistory";
            this.gbxDiagnosisEventHistory.Size = new System.Drawing.Size(569, 358);
            this.gbxDiagnosisEventHistory.TabIndex = 0;
            this.gbxDiagnosisEventHistory.TabStop = false;
            // 
            // prntlstviewDiagEventHistory
            // 
            this.prntlstviewDiagEventHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSeverity,
            this.clmCondition,
            this.clmPosCause,
            this.clmSugAction,
            this.clmTimeStamp});
            this.prntlstviewDiagEventHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prntlstviewDiagEventHistory.FitToPage = true;
            this.prntlstviewDiagEventHistory.GridLines = true;
            this.prntlstviewDiagEventHistory.LargeImageList = this.imglstIcons;
            this.prntlstviewDiagEventHistory.Location = new System.Drawing.Point(3, 16);
            this.prntlstviewDiagEventHistory.Name = "prntlstviewDiagEventHistory";
            this.prntlstviewDiagEventHistory.Size = new System.Drawing.Size(563, 339);
            this.prntlstviewDiagEventHistory.SmallImageList = this.imglstIcons;
            this.prntlstviewDiagEventHistory.StateImageList = this.imglstIcons;
            this.prntlstviewDiagEventHistory.TabIndex = 1;
            this.prntlstviewDiagEventHistory.Title = "";
            this.prntlstviewDiagEventHistory.UseCompatibleStateImageBehavior = false;
            this.prntlstviewDiagEventHistory.View = System.Windows.Forms.View.Details;
            this.prntlstviewDiagEventHistory.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.prntlstviewDiagEventHistory_ColumnClick);
            // 
            // clmSeverity
            // 
            this.clmSeverity.Width = 73;
            // 
            // clmCondition
            // 
            this.clmCondition.Width = 120;
            // 
            // clmPosCause
            // 
            this.clmPosCause.Width = 130;
            // 
            // clmSugAction
            // 
            this.clmSugAction.Width = 130;
            // 
            // clmTimeStamp
            // 
            this.clmTimeStamp.Width = 100;
            // 
            // imglstIcons
            // 
            this.imglstIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstIcons.ImageStream")));
            this.imglstIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstIcons.Images.SetKeyName(0, "device failure");
            this.imglstIcons.Images.SetKeyName(1, "device off specification");
            this.imglstIcons.Images.SetKeyName(2, "device maintenance required");
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(522, -3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(19, 18);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(546, -3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(19, 18);
            this.btnSave.TabIndex = 3;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(522, -3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(19, 18);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(27, 13);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(84, 14);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "Event History";
            // 
            // btnLoadData
            // 
            this.btnLoadData.Location = new System.Drawing.Point(505, 387);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(75, 23);
            this.btnLoadData.TabIndex = 4;
            this.btnLoadData.Text = "Load Data";
            this.btnLoadData.UseVisualStyleBackColor = true;
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // DiagnosisEventHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLoadData);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.gbxDiagnosisEventHistory);
            this.Name = "DiagnosisEventHistory";
            this.Size = new System.Drawing.Size(608, 424);
            this.gbxDiagnosisEventHistory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbxDiagnosisEventHistory;
        private PrintableListView prntlstviewDiagEventHistory;
        private System.Windows.Forms.ColumnHeader clmSeverity;
        private System.Windows.Forms.ColumnHeader clmCondition;
        private System.Windows.Forms.ColumnHeader clmPosCause;
        private System.Windows.Forms.ColumnHeader clmSugAction;
        private System.Windows.Forms.ColumnHeader clmTimeStamp;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnLoadData;
        private System.Windows.Forms.ImageList imglstIcons;
    }
}
