namespace MibeVio
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageVideo = new System.Windows.Forms.TabPage();
            this.tabPageStillImage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataGridViewImages = new System.Windows.Forms.DataGridView();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelSelectionRect = new System.Windows.Forms.Label();
            this.btnEngineSettings = new System.Windows.Forms.Button();
            this.btnStopStill = new System.Windows.Forms.Button();
            this.btnStartStill = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnLoadImages = new System.Windows.Forms.Button();
            this.tabPageLicense = new System.Windows.Forms.TabPage();
            this.btnActivateOffline = new System.Windows.Forms.Button();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRequestTrial = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageStillImage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPageLicense.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageVideo);
            this.tabControl1.Controls.Add(this.tabPageStillImage);
            this.tabControl1.Controls.Add(this.tabPageLicense);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(150, 25);
            this.tabControl1.Location = new System.Drawing.Point(0, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1154, 581);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageVideo
            // 
            this.tabPageVideo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabPageVideo.Location = new System.Drawing.Point(4, 29);
            this.tabPageVideo.Name = "tabPageVideo";
            this.tabPageVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVideo.Size = new System.Drawing.Size(1146, 548);
            this.tabPageVideo.TabIndex = 1;
            this.tabPageVideo.Text = "Video Mode";
            // 
            // tabPageStillImage
            // 
            this.tabPageStillImage.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabPageStillImage.Controls.Add(this.panel1);
            this.tabPageStillImage.Location = new System.Drawing.Point(4, 29);
            this.tabPageStillImage.Name = "tabPageStillImage";
            this.tabPageStillImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStillImage.Size = new System.Drawing.Size(1146, 548);
            this.tabPageStillImage.TabIndex = 0;
            this.tabPageStillImage.Text = "Still Image Mode";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.dataGridViewImages);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1140, 542);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(153, 218);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(987, 324);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // dataGridViewImages
            // 
            this.dataGridViewImages.AllowUserToAddRows = false;
            this.dataGridViewImages.AllowUserToDeleteRows = false;
            this.dataGridViewImages.AllowUserToResizeRows = false;
            this.dataGridViewImages.BackgroundColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImages.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewImages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFileName,
            this.colResult,
            this.colImage,
            this.colTime});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImages.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewImages.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewImages.Location = new System.Drawing.Point(153, 0);
            this.dataGridViewImages.Name = "dataGridViewImages";
            this.dataGridViewImages.ReadOnly = true;
            this.dataGridViewImages.RowHeadersVisible = false;
            this.dataGridViewImages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewImages.Size = new System.Drawing.Size(987, 218);
            this.dataGridViewImages.TabIndex = 1;
            this.dataGridViewImages.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewImages_CellFormatting);
            this.dataGridViewImages.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewImages_CellPainting);
            this.dataGridViewImages.SelectionChanged += new System.EventHandler(this.dataGridViewImages_SelectionChanged);
            // 
            // colFileName
            // 
            this.colFileName.HeaderText = "File Name";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.Width = 180;
            // 
            // colResult
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colResult.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResult.HeaderText = "Result";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            this.colResult.Width = 200;
            // 
            // colImage
            // 
            this.colImage.HeaderText = "Image";
            this.colImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            this.colImage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colImage.Width = 150;
            // 
            // colTime
            // 
            this.colTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTime.HeaderText = "Time (msec)";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel2.Controls.Add(this.labelSelectionRect);
            this.panel2.Controls.Add(this.btnEngineSettings);
            this.panel2.Controls.Add(this.btnStopStill);
            this.panel2.Controls.Add(this.btnStartStill);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnLoadImages);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(153, 542);
            this.panel2.TabIndex = 0;
            // 
            // labelSelectionRect
            // 
            this.labelSelectionRect.AutoSize = true;
            this.labelSelectionRect.Location = new System.Drawing.Point(11, 241);
            this.labelSelectionRect.Name = "labelSelectionRect";
            this.labelSelectionRect.Size = new System.Drawing.Size(0, 13);
            this.labelSelectionRect.TabIndex = 5;
            // 
            // btnEngineSettings
            // 
            this.btnEngineSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEngineSettings.Location = new System.Drawing.Point(3, 83);
            this.btnEngineSettings.Name = "btnEngineSettings";
            this.btnEngineSettings.Size = new System.Drawing.Size(139, 30);
            this.btnEngineSettings.TabIndex = 4;
            this.btnEngineSettings.Text = "LPR Engine Settings";
            this.btnEngineSettings.UseVisualStyleBackColor = true;
            this.btnEngineSettings.Click += new System.EventHandler(this.btnEngineSettings_Click);
            // 
            // btnStopStill
            // 
            this.btnStopStill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopStill.Location = new System.Drawing.Point(3, 176);
            this.btnStopStill.Name = "btnStopStill";
            this.btnStopStill.Size = new System.Drawing.Size(139, 34);
            this.btnStopStill.TabIndex = 3;
            this.btnStopStill.Text = "Stop";
            this.btnStopStill.UseVisualStyleBackColor = true;
            this.btnStopStill.Click += new System.EventHandler(this.btnStopStill_Click);
            // 
            // btnStartStill
            // 
            this.btnStartStill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartStill.Location = new System.Drawing.Point(3, 136);
            this.btnStartStill.Name = "btnStartStill";
            this.btnStartStill.Size = new System.Drawing.Size(139, 34);
            this.btnStartStill.TabIndex = 2;
            this.btnStartStill.Text = "Start";
            this.btnStartStill.UseVisualStyleBackColor = true;
            this.btnStartStill.Click += new System.EventHandler(this.btnStartStill_Click);
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Location = new System.Drawing.Point(3, 41);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(139, 24);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnLoadImages
            // 
            this.btnLoadImages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadImages.Location = new System.Drawing.Point(3, 10);
            this.btnLoadImages.Name = "btnLoadImages";
            this.btnLoadImages.Size = new System.Drawing.Size(139, 24);
            this.btnLoadImages.TabIndex = 0;
            this.btnLoadImages.Text = "Load Images";
            this.btnLoadImages.UseVisualStyleBackColor = true;
            this.btnLoadImages.Click += new System.EventHandler(this.btnLoadImages_Click);
            // 
            // tabPageLicense
            // 
            this.tabPageLicense.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabPageLicense.Controls.Add(this.btnActivateOffline);
            this.tabPageLicense.Controls.Add(this.txtLicenseKey);
            this.tabPageLicense.Controls.Add(this.label2);
            this.tabPageLicense.Controls.Add(this.btnRequestTrial);
            this.tabPageLicense.Controls.Add(this.btnActivate);
            this.tabPageLicense.Controls.Add(this.txtLicense);
            this.tabPageLicense.Controls.Add(this.label1);
            this.tabPageLicense.Location = new System.Drawing.Point(4, 29);
            this.tabPageLicense.Name = "tabPageLicense";
            this.tabPageLicense.Size = new System.Drawing.Size(1146, 548);
            this.tabPageLicense.TabIndex = 2;
            this.tabPageLicense.Text = "License";
            // 
            // btnActivateOffline
            // 
            this.btnActivateOffline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivateOffline.Location = new System.Drawing.Point(226, 185);
            this.btnActivateOffline.Name = "btnActivateOffline";
            this.btnActivateOffline.Size = new System.Drawing.Size(125, 24);
            this.btnActivateOffline.TabIndex = 7;
            this.btnActivateOffline.Text = "Activate Offline";
            this.btnActivateOffline.UseVisualStyleBackColor = true;
            this.btnActivateOffline.Click += new System.EventHandler(this.btnActivateOffline_Click);
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtLicenseKey.ForeColor = System.Drawing.Color.White;
            this.txtLicenseKey.Location = new System.Drawing.Point(85, 128);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(266, 20);
            this.txtLicenseKey.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "License Key:";
            // 
            // btnRequestTrial
            // 
            this.btnRequestTrial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRequestTrial.Location = new System.Drawing.Point(19, 211);
            this.btnRequestTrial.Name = "btnRequestTrial";
            this.btnRequestTrial.Size = new System.Drawing.Size(139, 24);
            this.btnRequestTrial.TabIndex = 4;
            this.btnRequestTrial.Text = "Reguest Trial License";
            this.btnRequestTrial.UseVisualStyleBackColor = true;
            this.btnRequestTrial.Click += new System.EventHandler(this.btnRequestTrial_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivate.Location = new System.Drawing.Point(226, 154);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(125, 24);
            this.btnActivate.TabIndex = 3;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // txtLicense
            // 
            this.txtLicense.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtLicense.ForeColor = System.Drawing.Color.White;
            this.txtLicense.Location = new System.Drawing.Point(19, 37);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.ReadOnly = true;
            this.txtLicense.Size = new System.Drawing.Size(332, 55);
            this.txtLicense.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current license information";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Multiselect = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnHelp);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1154, 34);
            this.panelTop.TabIndex = 2;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Location = new System.Drawing.Point(4, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(77, 22);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.Text = "SDK Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1154, 615);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelTop);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "DTK LPR SDK Demo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPageStillImage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImages)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageLicense.ResumeLayout(false);
            this.tabPageLicense.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageVideo;
        private System.Windows.Forms.TabPage tabPageStillImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPageLicense;
        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRequestTrial;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView dataGridViewImages;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnEngineSettings;
        private System.Windows.Forms.Button btnStopStill;
        private System.Windows.Forms.Button btnStartStill;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnLoadImages;
        private System.Windows.Forms.Label labelSelectionRect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.Button btnActivateOffline;
    }
}
