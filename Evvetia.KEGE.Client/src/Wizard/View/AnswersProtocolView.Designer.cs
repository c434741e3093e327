namespace Evvetia.KEGE.Client.Wizard.View
{
    partial class AnswersProtocolView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_ForTable = new System.Windows.Forms.Panel();
            this.customPdfViewer1 = new Evvetia.PdfViewer.CustomPdfViewer();
            this.btnReturn = new System.Windows.Forms.Button();
            this.label_WindowTitle = new System.Windows.Forms.Label();
            this.panel_MainZone = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Titlebar = new System.Windows.Forms.Panel();
            this.panel_ForTable.SuspendLayout();
            this.panel_MainZone.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Titlebar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_ForTable
            // 
            this.panel_ForTable.AutoSize = true;
            this.panel_ForTable.BackColor = System.Drawing.Color.White;
            this.panel_ForTable.Controls.Add(this.customPdfViewer1);
            this.panel_ForTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ForTable.Location = new System.Drawing.Point(20, 20);
            this.panel_ForTable.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ForTable.Name = "panel_ForTable";
            this.panel_ForTable.Size = new System.Drawing.Size(1090, 683);
            this.panel_ForTable.TabIndex = 0;
            // 
            // customPdfViewer1
            // 
            this.customPdfViewer1.BackColor = System.Drawing.Color.White;
            this.customPdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPdfViewer1.InitialOrientation = null;
            this.customPdfViewer1.InitialPage = null;
            this.customPdfViewer1.InitialPageMode = null;
            this.customPdfViewer1.InitialVisibleNavigationPane = null;
            this.customPdfViewer1.InitialZoomMode = (Foxit.PDF.Viewer.Zoom)1;
            this.customPdfViewer1.InitialZoomPercent = null;
            this.customPdfViewer1.Location = new System.Drawing.Point(0, 0);
            this.customPdfViewer1.MinimumSize = new System.Drawing.Size(200, 150);
            this.customPdfViewer1.Name = "customPdfViewer1";
            this.customPdfViewer1.NavigationPanelWidth = 345;
            this.customPdfViewer1.PageColor = System.Drawing.Color.White;
            this.customPdfViewer1.ShowBookmarkIcon = false;
            this.customPdfViewer1.ShowThumbnailIcon = false;
            this.customPdfViewer1.ShowToolbar = false;
            this.customPdfViewer1.Size = new System.Drawing.Size(1090, 683);
            this.customPdfViewer1.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn.BackgroundImage = Evvetia.KEGE.Client.Properties.Resources.kege_examination_save_active;
            this.btnReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturn.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.btnReturn.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.btnReturn.Location = new System.Drawing.Point(449, 10);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(202, 45);
            this.btnReturn.TabIndex = 1;
            this.btnReturn.Text = "Закрыть";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // label_WindowTitle
            // 
            this.label_WindowTitle.AutoSize = true;
            this.label_WindowTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_WindowTitle.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.label_WindowTitle.ForeColor = System.Drawing.Color.White;
            this.label_WindowTitle.Location = new System.Drawing.Point(20, 0);
            this.label_WindowTitle.Margin = new System.Windows.Forms.Padding(0);
            this.label_WindowTitle.Name = "label_WindowTitle";
            this.label_WindowTitle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_WindowTitle.Size = new System.Drawing.Size(490, 48);
            this.label_WindowTitle.TabIndex = 0;
            this.label_WindowTitle.Text = "Протокол ответов участника КЕГЭ";
            // 
            // panel_MainZone
            // 
            this.panel_MainZone.BackColor = System.Drawing.Color.FromArgb(232, 238, 249);
            this.panel_MainZone.Controls.Add(this.panel_ForTable);
            this.panel_MainZone.Controls.Add(this.tableLayoutPanel1);
            this.panel_MainZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MainZone.Location = new System.Drawing.Point(0, 55);
            this.panel_MainZone.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MainZone.Name = "panel_MainZone";
            this.panel_MainZone.Padding = new System.Windows.Forms.Padding(20);
            this.panel_MainZone.Size = new System.Drawing.Size(1130, 778);
            this.panel_MainZone.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnReturn, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 703);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1090, 55);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel_Titlebar
            // 
            this.panel_Titlebar.BackColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.panel_Titlebar.Controls.Add(this.label_WindowTitle);
            this.panel_Titlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titlebar.Font = new System.Drawing.Font("Segoe UI Light", 22F);
            this.panel_Titlebar.Location = new System.Drawing.Point(0, 0);
            this.panel_Titlebar.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Titlebar.Name = "panel_Titlebar";
            this.panel_Titlebar.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_Titlebar.Size = new System.Drawing.Size(1130, 55);
            this.panel_Titlebar.TabIndex = 3;
            // 
            // AnswersProtocolView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_MainZone);
            this.Controls.Add(this.panel_Titlebar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AnswersProtocolView";
            this.Size = new System.Drawing.Size(1130, 833);
            this.panel_ForTable.ResumeLayout(false);
            this.panel_MainZone.ResumeLayout(false);
            this.panel_MainZone.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_Titlebar.ResumeLayout(false);
            this.panel_Titlebar.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_ForTable;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Label label_WindowTitle;
        private System.Windows.Forms.Panel panel_MainZone;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_Titlebar;
        private Evvetia.PdfViewer.CustomPdfViewer customPdfViewer1;
    }
}
