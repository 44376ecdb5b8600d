namespace IOLUserTool
{
    partial class frmDevice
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1");
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series("Operating hours");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.portToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ioLinkModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sioModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fallbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.chartHours = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gbProcess = new System.Windows.Forms.GroupBox();
            this.lblCapL1 = new System.Windows.Forms.Label();
            this.lblTempL1 = new System.Windows.Forms.Label();
            this.lblCapL2 = new System.Windows.Forms.Label();
            this.lblTempL2 = new System.Windows.Forms.Label();
            this.lblCapQ = new System.Windows.Forms.Label();
            this.lblTempQ = new System.Windows.Forms.Label();
            this.lblCapOut1 = new System.Windows.Forms.Label();
            this.picOut1 = new System.Windows.Forms.PictureBox();
            this.lblCapOut2 = new System.Windows.Forms.Label();
            this.picOut2 = new System.Windows.Forms.PictureBox();
            this.gbIdent = new System.Windows.Forms.GroupBox();
            this.lblCapProduct = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblCapSerial = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblCapFirmware = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblCapTag = new System.Windows.Forms.Label();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.flpGroups = new System.Windows.Forms.FlowLayoutPanel();
            this.flpCommands = new System.Windows.Forms.FlowLayoutPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslEvents = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartHours)).BeginInit();
            this.gbProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOut1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOut2)).BeginInit();
            this.gbIdent.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1040, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // portToolStripMenuItem
            // 
            this.portToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ioLinkModeToolStripMenuItem,
            this.sioModeToolStripMenuItem,
            this.fallbackToolStripMenuItem});
            this.portToolStripMenuItem.Name = "portToolStripMenuItem";
            this.portToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.portToolStripMenuItem.Text = "Port mode";
            // 
            // ioLinkModeToolStripMenuItem
            // 
            this.ioLinkModeToolStripMenuItem.Name = "ioLinkModeToolStripMenuItem";
            this.ioLinkModeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.ioLinkModeToolStripMenuItem.Text = "IO-Link mode";
            this.ioLinkModeToolStripMenuItem.Click += new System.EventHandler(this.ioLinkModeToolStripMenuItem_Click);
            // 
            // sioModeToolStripMenuItem
            // 
            this.sioModeToolStripMenuItem.Name = "sioModeToolStripMenuItem";
            this.sioModeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.sioModeToolStripMenuItem.Text = "SIO mode";
            this.sioModeToolStripMenuItem.Click += new System.EventHandler(this.sioModeToolStripMenuItem_Click);
            // 
            // fallbackToolStripMenuItem
            // 
            this.fallbackToolStripMenuItem.Name = "fallbackToolStripMenuItem";
            this.fallbackToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.fallbackToolStripMenuItem.Text = "Fallback";
            this.fallbackToolStripMenuItem.Click += new System.EventHandler(this.fallbackToolStripMenuItem_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.chartHours);
            this.pnlTop.Controls.Add(this.gbProcess);
            this.pnlTop.Controls.Add(this.gbIdent);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 24);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1040, 180);
            this.pnlTop.TabIndex = 1;
            // 
            // chartHours
            // 
            chartArea1.AxisX.Title = "Class";
            chartArea1.AxisY.Title = "Operating hours";
            this.chartHours.ChartAreas.Add(chartArea1);
            this.chartHours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartHours.Location = new System.Drawing.Point(660, 0);
            this.chartHours.Name = "chartHours";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            this.chartHours.Series.Add(series1);
            this.chartHours.Size = new System.Drawing.Size(380, 180);
            this.chartHours.TabIndex = 2;
            // 
            // gbProcess
            // 
            this.gbProcess.Controls.Add(this.lblCapL1);
            this.gbProcess.Controls.Add(this.lblTempL1);
            this.gbProcess.Controls.Add(this.lblCapL2);
            this.gbProcess.Controls.Add(this.lblTempL2);
            this.gbProcess.Controls.Add(this.lblCapQ);
            this.gbProcess.Controls.Add(this.lblTempQ);
            this.gbProcess.Controls.Add(this.lblCapOut1);
            this.gbProcess.Controls.Add(this.picOut1);
            this.gbProcess.Controls.Add(this.lblCapOut2);
            this.gbProcess.Controls.Add(this.picOut2);
            this.gbProcess.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbProcess.Location = new System.Drawing.Point(360, 0);
            this.gbProcess.Name = "gbProcess";
            this.gbProcess.Size = new System.Drawing.Size(300, 180);
            this.gbProcess.TabIndex = 1;
            this.gbProcess.TabStop = false;
            this.gbProcess.Text = "Process data";
            // 
            // lblCapL1
            // 
            this.lblCapL1.AutoSize = true;
            this.lblCapL1.Location = new System.Drawing.Point(12, 28);
            this.lblCapL1.Name = "lblCapL1";
            this.lblCapL1.Text = "Temperature L1 [\u00B0C]";
            // 
            // lblTempL1
            // 
            this.lblTempL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTempL1.Location = new System.Drawing.Point(150, 22);
            this.lblTempL1.Name = "lblTempL1";
            this.lblTempL1.Size = new System.Drawing.Size(130, 24);
            this.lblTempL1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapL2
            // 
            this.lblCapL2.AutoSize = true;
            this.lblCapL2.Location = new System.Drawing.Point(12, 56);
            this.lblCapL2.Name = "lblCapL2";
            this.lblCapL2.Text = "Temperature L2 [\u00B0C]";
            // 
            // lblTempL2
            // 
            this.lblTempL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTempL2.Location = new System.Drawing.Point(150, 50);
            this.lblTempL2.Name = "lblTempL2";
            this.lblTempL2.Size = new System.Drawing.Size(130, 24);
            this.lblTempL2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapQ
            // 
            this.lblCapQ.AutoSize = true;
            this.lblCapQ.Location = new System.Drawing.Point(12, 84);
            this.lblCapQ.Name = "lblCapQ";
            this.lblCapQ.Text = "Temperature Q [\u00B0C]";
            // 
            // lblTempQ
            // 
            this.lblTempQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTempQ.Location = new System.Drawing.Point(150, 78);
            this.lblTempQ.Name = "lblTempQ";
            this.lblTempQ.Size = new System.Drawing.Size(130, 24);
            this.lblTempQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapOut1
            // 
            this.lblCapOut1.AutoSize = true;
            this.lblCapOut1.Location = new System.Drawing.Point(12, 120);
            this.lblCapOut1.Name = "lblCapOut1";
            this.lblCapOut1.Text = "Switch output 1";
            // 
            // picOut1
            // 
            this.picOut1.Location = new System.Drawing.Point(264, 118);
            this.picOut1.Name = "picOut1";
            this.picOut1.Size = new System.Drawing.Size(16, 16);
            this.picOut1.TabStop = false;
            // 
            // lblCapOut2
            // 
            this.lblCapOut2.AutoSize = true;
            this.lblCapOut2.Location = new System.Drawing.Point(12, 146);
            this.lblCapOut2.Name = "lblCapOut2";
            this.lblCapOut2.Text = "Switch output 2";
            // 
            // picOut2
            // 
            this.picOut2.Location = new System.Drawing.Point(264, 144);
            this.picOut2.Name = "picOut2";
            this.picOut2.Size = new System.Drawing.Size(16, 16);
            this.picOut2.TabStop = false;
            // 
            // gbIdent
            // 
            this.gbIdent.Controls.Add(this.lblCapProduct);
            this.gbIdent.Controls.Add(this.lblProduct);
            this.gbIdent.Controls.Add(this.lblCapSerial);
            this.gbIdent.Controls.Add(this.lblSerial);
            this.gbIdent.Controls.Add(this.lblCapFirmware);
            this.gbIdent.Controls.Add(this.lblFirmware);
            this.gbIdent.Controls.Add(this.lblCapTag);
            this.gbIdent.Controls.Add(this.txtTag);
            this.gbIdent.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbIdent.Location = new System.Drawing.Point(0, 0);
            this.gbIdent.Name = "gbIdent";
            this.gbIdent.Size = new System.Drawing.Size(360, 180);
            this.gbIdent.TabIndex = 0;
            this.gbIdent.TabStop = false;
            this.gbIdent.Text = "Identification";
            // 
            // lblCapProduct
            // 
            this.lblCapProduct.AutoSize = true;
            this.lblCapProduct.Location = new System.Drawing.Point(12, 28);
            this.lblCapProduct.Name = "lblCapProduct";
            this.lblCapProduct.Text = "Product name";
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(120, 28);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(225, 18);
            // 
            // lblCapSerial
            // 
            this.lblCapSerial.AutoSize = true;
            this.lblCapSerial.Location = new System.Drawing.Point(12, 56);
            this.lblCapSerial.Name = "lblCapSerial";
            this.lblCapSerial.Text = "Serial number";
            // 
            // lblSerial
            // 
            this.lblSerial.Location = new System.Drawing.Point(120, 56);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(225, 18);
            // 
            // lblCapFirmware
            // 
            this.lblCapFirmware.AutoSize = true;
            this.lblCapFirmware.Location = new System.Drawing.Point(12, 84);
            this.lblCapFirmware.Name = "lblCapFirmware";
            this.lblCapFirmware.Text = "Firmware revision";
            // 
            // lblFirmware
            // 
            this.lblFirmware.Location = new System.Drawing.Point(120, 84);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(225, 18);
            // 
            // lblCapTag
            // 
            this.lblCapTag.AutoSize = true;
            this.lblCapTag.Location = new System.Drawing.Point(12, 115);
            this.lblCapTag.Name = "lblCapTag";
            this.lblCapTag.Text = "Application tag";
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(120, 112);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(225, 20);
            this.txtTag.TabIndex = 0;
            // 
            // flpGroups
            // 
            this.flpGroups.AutoScroll = true;
            this.flpGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpGroups.Location = new System.Drawing.Point(0, 204);
            this.flpGroups.Name = "flpGroups";
            this.flpGroups.Size = new System.Drawing.Size(1040, 554);
            this.flpGroups.TabIndex = 2;
            // 
            // flpCommands
            // 
            this.flpCommands.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpCommands.Location = new System.Drawing.Point(0, 758);
            this.flpCommands.Name = "flpCommands";
            this.flpCommands.Size = new System.Drawing.Size(1040, 40);
            this.flpCommands.TabIndex = 3;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tsslEvents});
            this.statusStrip1.Location = new System.Drawing.Point(0, 798);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1040, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.AutoSize = false;
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(200, 17);
            // 
            // tsslEvents
            // 
            this.tsslEvents.Name = "tsslEvents";
            this.tsslEvents.Size = new System.Drawing.Size(825, 17);
            this.tsslEvents.Spring = true;
            // 
            // frmDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 820);
            this.Controls.Add(this.flpGroups);
            this.Controls.Add(this.flpCommands);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmDevice";
            this.ShowIcon = false;
            this.Text = "frmDevice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDevice_FormClosing);
            this.Load += new System.EventHandler(this.frmDevice_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartHours)).EndInit();
            this.gbProcess.ResumeLayout(false);
            this.gbProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOut1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOut2)).EndInit();
            this.gbIdent.ResumeLayout(false);
            this.gbIdent.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem portToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ioLinkModeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem sioModeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem fallbackToolStripMenuItem;
        private System.Windows.Forms.Panel pnlTop;
        internal System.Windows.Forms.DataVisualization.Charting.Chart chartHours;
        private System.Windows.Forms.GroupBox gbProcess;
        private System.Windows.Forms.Label lblCapL1;
        internal System.Windows.Forms.Label lblTempL1;
        private System.Windows.Forms.Label lblCapL2;
        internal System.Windows.Forms.Label lblTempL2;
        private System.Windows.Forms.Label lblCapQ;
        internal System.Windows.Forms.Label lblTempQ;
        private System.Windows.Forms.Label lblCapOut1;
        internal System.Windows.Forms.PictureBox picOut1;
        private System.Windows.Forms.Label lblCapOut2;
        internal System.Windows.Forms.PictureBox picOut2;
        private System.Windows.Forms.GroupBox gbIdent;
        private System.Windows.Forms.Label lblCapProduct;
        internal System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblCapSerial;
        internal System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblCapFirmware;
        internal System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Label lblCapTag;
        internal System.Windows.Forms.TextBox txtTag;
        internal System.Windows.Forms.FlowLayoutPanel flpGroups;
        internal System.Windows.Forms.FlowLayoutPanel flpCommands;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        internal System.Windows.Forms.ToolStripStatusLabel tsslEvents;
    }
}
