namespace Evvetia.KEGE.Client.Wizard.View.EvvetiaShowEvvetia
{
    partial class DemoEvvetiaPrepareView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoEvvetiaPrepareView));
            this.btnRetry = new Evvetia.Common.Controls.ColoredButton();
            this.pn_fiddler = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pn_Text = new System.Windows.Forms.Panel();
            this.lbMessage = new System.Windows.Forms.Label();
            this.contentRTF = new System.Windows.Forms.RichTextBox();
            this.pn_bottom = new System.Windows.Forms.Panel();
            this.coloredButton1 = new Evvetia.Common.Controls.ColoredButton();
            this.bt_Next = new Evvetia.Common.Controls.ColoredButton();
            this.btn_Previos = new Evvetia.Common.Controls.ColoredButton();
            this.pn_Title = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.gradientPanel1 = new Evvetia.KEGE.Client.Wizard.Controls.GradientPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pn_Content = new System.Windows.Forms.Panel();
            this.pn_fiddler.SuspendLayout();
            this.pn_Text.SuspendLayout();
            this.pn_bottom.SuspendLayout();
            this.pn_Title.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pn_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRetry
            // 
            this.btnRetry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnRetry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRetry.BackgroundImage")));
            this.btnRetry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRetry.ColorSchema = Evvetia.Common.Controls.ColoredButton.ButtonColorEnum.Green;
            this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRetry.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRetry.Enabled = false;
            this.btnRetry.FlatAppearance.BorderSize = 0;
            this.btnRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRetry.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.btnRetry.ForeColor = System.Drawing.Color.White;
            this.btnRetry.Location = new System.Drawing.Point(20, 458);
            this.btnRetry.MaximumSize = new System.Drawing.Size(301, 45);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnRetry.Size = new System.Drawing.Size(301, 45);
            this.btnRetry.TabIndex = 12;
            this.btnRetry.Text = "Просмотр КИМ";
            this.btnRetry.UseVisualStyleBackColor = false;
            this.btnRetry.Click += new System.EventHandler(this.btn_ShowEvvetia_Click);
            // 
            // pn_fiddler
            // 
            this.pn_fiddler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pn_fiddler.Controls.Add(this.panel6);
            this.pn_fiddler.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_fiddler.Location = new System.Drawing.Point(20, 433);
            this.pn_fiddler.MaximumSize = new System.Drawing.Size(150, 50);
            this.pn_fiddler.Name = "pn_fiddler";
            this.pn_fiddler.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.pn_fiddler.Size = new System.Drawing.Size(150, 25);
            this.pn_fiddler.TabIndex = 16;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::Evvetia.KEGE.Client.Properties.Resources.flipper;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(40, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(110, 25);
            this.panel6.TabIndex = 0;
            // 
            // pn_Text
            // 
            this.pn_Text.BackColor = System.Drawing.Color.White;
            this.pn_Text.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pn_Text.Controls.Add(this.lbMessage);
            this.pn_Text.Controls.Add(this.contentRTF);
            this.pn_Text.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_Text.Location = new System.Drawing.Point(20, 10);
            this.pn_Text.Name = "pn_Text";
            this.pn_Text.Size = new System.Drawing.Size(1536, 423);
            this.pn_Text.TabIndex = 8;
            // 
            // lbMessage
            // 
            this.lbMessage.BackColor = System.Drawing.Color.White;
            this.lbMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMessage.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbMessage.ForeColor = System.Drawing.Color.Red;
            this.lbMessage.Location = new System.Drawing.Point(0, 410);
            this.lbMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(1536, 39);
            this.lbMessage.TabIndex = 15;
            this.lbMessage.Text = "errorMessage";
            // 
            // contentRTF
            // 
            this.contentRTF.BackColor = System.Drawing.SystemColors.Window;
            this.contentRTF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contentRTF.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentRTF.Font = new System.Drawing.Font("Segoe UI Light", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.contentRTF.HideSelection = false;
            this.contentRTF.Location = new System.Drawing.Point(0, 0);
            this.contentRTF.Name = "contentRTF";
            this.contentRTF.ReadOnly = true;
            this.contentRTF.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.contentRTF.Size = new System.Drawing.Size(1536, 410);
            this.contentRTF.TabIndex = 2;
            this.contentRTF.Text = resources.GetString("contentRTF.Text");
            this.contentRTF.SizeChanged += new System.EventHandler(this.contentRTF_SizeChanged);
            // 
            // pn_bottom
            // 
            this.pn_bottom.Controls.Add(this.coloredButton1);
            this.pn_bottom.Controls.Add(this.bt_Next);
            this.pn_bottom.Controls.Add(this.btn_Previos);
            this.pn_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pn_bottom.Location = new System.Drawing.Point(0, 779);
            this.pn_bottom.Name = "pn_bottom";
            this.pn_bottom.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pn_bottom.Size = new System.Drawing.Size(1576, 40);
            this.pn_bottom.TabIndex = 32;
            // 
            // coloredButton1
            // 
            this.coloredButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("coloredButton1.BackgroundImage")));
            this.coloredButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.coloredButton1.ColorSchema = Evvetia.Common.Controls.ColoredButton.ButtonColorEnum.Default;
            this.coloredButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.coloredButton1.FlatAppearance.BorderSize = 0;
            this.coloredButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.coloredButton1.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.coloredButton1.ForeColor = System.Drawing.Color.White;
            this.coloredButton1.Location = new System.Drawing.Point(1154, 0);
            this.coloredButton1.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.coloredButton1.Name = "coloredButton1";
            this.coloredButton1.Size = new System.Drawing.Size(238, 40);
            this.coloredButton1.TabIndex = 16;
            this.coloredButton1.Text = "Просмотр КИМ";
            this.coloredButton1.UseVisualStyleBackColor = false;
            this.coloredButton1.Visible = false;
            // 
            // bt_Next
            // 
            this.bt_Next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Next.BackgroundImage")));
            this.bt_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Next.ColorSchema = Evvetia.Common.Controls.ColoredButton.ButtonColorEnum.Default;
            this.bt_Next.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_Next.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_Next.FlatAppearance.BorderSize = 0;
            this.bt_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Next.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.bt_Next.ForeColor = System.Drawing.Color.White;
            this.bt_Next.Location = new System.Drawing.Point(1398, 0);
            this.bt_Next.Name = "bt_Next";
            this.bt_Next.Size = new System.Drawing.Size(158, 40);
            this.bt_Next.TabIndex = 15;
            this.bt_Next.Text = "Выполнено";
            this.bt_Next.UseVisualStyleBackColor = false;
            this.bt_Next.Visible = false;
            this.bt_Next.Click += new System.EventHandler(this.bt_Next_Click);
            // 
            // btn_Previos
            // 
            this.btn_Previos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Previos.BackgroundImage")));
            this.btn_Previos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Previos.ColorSchema = Evvetia.Common.Controls.ColoredButton.ButtonColorEnum.Red;
            this.btn_Previos.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Previos.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Previos.FlatAppearance.BorderSize = 0;
            this.btn_Previos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Previos.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.btn_Previos.ForeColor = System.Drawing.Color.White;
            this.btn_Previos.Location = new System.Drawing.Point(20, 0);
            this.btn_Previos.Name = "btn_Previos";
            this.btn_Previos.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_Previos.Size = new System.Drawing.Size(171, 40);
            this.btn_Previos.TabIndex = 14;
            this.btn_Previos.Text = "Назад";
            this.btn_Previos.UseVisualStyleBackColor = false;
            this.btn_Previos.Click += new System.EventHandler(this.btn_Previos_Click);
            // 
            // pn_Title
            // 
            this.pn_Title.Controls.Add(this.panel11);
            this.pn_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pn_Title.Location = new System.Drawing.Point(0, 0);
            this.pn_Title.Margin = new System.Windows.Forms.Padding(6);
            this.pn_Title.Name = "pn_Title";
            this.pn_Title.Size = new System.Drawing.Size(1576, 63);
            this.pn_Title.TabIndex = 8;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.gradientPanel1);
            this.panel11.Controls.Add(this.label2);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.panel11.Size = new System.Drawing.Size(1576, 60);
            this.panel11.TabIndex = 13;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanel1.Location = new System.Drawing.Point(40, 57);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(1536, 3);
            this.gradientPanel1.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Light", 50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.label2.Location = new System.Drawing.Point(30, -13);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(658, 67);
            this.label2.TabIndex = 23;
            this.label2.Text = "Проверка технического КИМ";
            // 
            // pn_Content
            // 
            this.pn_Content.AutoScroll = true;
            this.pn_Content.Controls.Add(this.btnRetry);
            this.pn_Content.Controls.Add(this.pn_fiddler);
            this.pn_Content.Controls.Add(this.pn_Text);
            this.pn_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_Content.Location = new System.Drawing.Point(0, 63);
            this.pn_Content.Name = "pn_Content";
            this.pn_Content.Padding = new System.Windows.Forms.Padding(20, 10, 20, 0);
            this.pn_Content.Size = new System.Drawing.Size(1576, 716);
            this.pn_Content.TabIndex = 0;
            // 
            // DemoEvvetiaPrepareView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pn_Content);
            this.Controls.Add(this.pn_bottom);
            this.Controls.Add(this.pn_Title);
            this.Name = "DemoEvvetiaPrepareView";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.Size = new System.Drawing.Size(1576, 829);
            this.pn_fiddler.ResumeLayout(false);
            this.pn_Text.ResumeLayout(false);
            this.pn_bottom.ResumeLayout(false);
            this.pn_Title.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pn_Content.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_Title;
        private Evvetia.Common.Controls.ColoredButton btnRetry;
        private System.Windows.Forms.Panel panel11;
        private Controls.GradientPanel gradientPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pn_Text;
        private System.Windows.Forms.Panel pn_bottom;
        private Evvetia.Common.Controls.ColoredButton bt_Next;
        private Evvetia.Common.Controls.ColoredButton btn_Previos;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Panel pn_fiddler;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RichTextBox contentRTF;
        private System.Windows.Forms.Panel pn_Content;
        private Evvetia.Common.Controls.ColoredButton coloredButton1;
    }
}
