namespace MibeVio
{
    partial class VideoModeControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelSource = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.txtVideoSource = new System.Windows.Forms.TextBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.propertyGridExport = new System.Windows.Forms.PropertyGrid();
            this.dataGridViewPlates = new System.Windows.Forms.DataGridView();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.pictureBoxVideo = new System.Windows.Forms.PictureBox();
            this.panelSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSource
            // 
            this.panelSource.Controls.Add(this.btnStop);
            this.panelSource.Controls.Add(this.btnStart);
            this.panelSource.Controls.Add(this.txtVideoSource);
            this.panelSource.Controls.Add(this.labelSource);
            this.panelSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSource.Location = new System.Drawing.Point(0, 0);
            this.panelSource.Name = "panelSource";
            this.panelSource.Size = new System.Drawing.Size(1140, 40);
            this.panelSource.TabIndex = 0;
            // 
            // btnStop
            // 
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Location = new System.Drawing.Point(635, 8);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 24);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Location = new System.Drawing.Point(529, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 24);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // txtVideoSource
            // 
            this.txtVideoSource.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtVideoSource.ForeColor = System.Drawing.Color.White;
            this.txtVideoSource.Location = new System.Drawing.Point(88, 10);
            this.txtVideoSource.Name = "txtVideoSource";
            this.txtVideoSource.Size = new System.Drawing.Size(430, 20);
            this.txtVideoSource.TabIndex = 1;
            // 
            // labelSource
            // 
            this.labelSource.AutoSize = true;
            this.labelSource.Location = new System.Drawing.Point(8, 13);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(74, 13);
            this.labelSource.TabIndex = 0;
            this.labelSource.Text = "Video Source:";
            // 
            // propertyGridExport
            // 
            this.propertyGridExport.Dock = System.Windows.Forms.DockStyle.Left;
            this.propertyGridExport.Location = new System.Drawing.Point(0, 40);
            this.propertyGridExport.Name = "propertyGridExport";
            this.propertyGridExport.Size = new System.Drawing.Size(300, 502);
            this.propertyGridExport.TabIndex = 1;
            // 
            // dataGridViewPlates
            // 
            this.dataGridViewPlates.AllowUserToAddRows = false;
            this.dataGridViewPlates.AllowUserToDeleteRows = false;
            this.dataGridViewPlates.AllowUserToResizeRows = false;
            this.dataGridViewPlates.BackgroundColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewPlates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPlates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPlates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTime,
            this.colPlate,
            this.colImage});
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewPlates.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPlates.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridViewPlates.EnableHeadersVisualStyles = false;
            this.dataGridViewPlates.Location = new System.Drawing.Point(300, 342);
            this.dataGridViewPlates.Name = "dataGridViewPlates";
            this.dataGridViewPlates.ReadOnly = true;
            this.dataGridViewPlates.RowHeadersVisible = false;
            this.dataGridViewPlates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPlates.Size = new System.Drawing.Size(840, 200);
            this.dataGridViewPlates.TabIndex = 2;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "Time";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Width = 150;
            // 
            // colPlate
            // 
            this.colPlate.HeaderText = "Plate";
            this.colPlate.Name = "colPlate";
            this.colPlate.ReadOnly = true;
            this.colPlate.Width = 200;
            // 
            // colImage
            // 
            this.colImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colImage.HeaderText = "Image";
            this.colImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            // 
            // pictureBoxVideo
            // 
            this.pictureBoxVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVideo.Location = new System.Drawing.Point(300, 40);
            this.pictureBoxVideo.Name = "pictureBoxVideo";
            this.pictureBoxVideo.Size = new System.Drawing.Size(840, 302);
            this.pictureBoxVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxVideo.TabIndex = 3;
            this.pictureBoxVideo.TabStop = false;
            // 
            // VideoModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.pictureBoxVideo);
            this.Controls.Add(this.dataGridViewPlates);
            this.Controls.Add(this.propertyGridExport);
            this.Controls.Add(this.panelSource);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "VideoModeControl";
            this.Size = new System.Drawing.Size(1140, 542);
            this.panelSource.ResumeLayout(false);
            this.panelSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVideo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSource;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.TextBox txtVideoSource;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.PropertyGrid propertyGridExport;
        private System.Windows.Forms.DataGridView dataGridViewPlates;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlate;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.PictureBox pictureBoxVideo;
    }
}
