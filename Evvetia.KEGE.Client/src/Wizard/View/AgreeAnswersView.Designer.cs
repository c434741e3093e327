namespace Evvetia.KEGE.Client.Wizard.View
{
    partial class AgreeAnswersView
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
            this.panel_MainContent = new System.Windows.Forms.Panel();
            this.tableLayout_MainAlign = new System.Windows.Forms.TableLayoutPanel();
            this.label_HashValue = new System.Windows.Forms.Label();
            this.label_KIMBR = new System.Windows.Forms.Label();
            this.btNext = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Congrats = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btAgree = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label_AnswerCounterV = new System.Windows.Forms.Label();
            this.label_AnswerCounterH = new System.Windows.Forms.Label();
            this.answerTableControl1 = new Evvetia.KEGE.Client.Wizard.Controls.AnswerTableControl();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel_Titlebar = new System.Windows.Forms.Panel();
            this.label_Title = new System.Windows.Forms.Label();
            this.panel_MainContent.SuspendLayout();
            this.tableLayout_MainAlign.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel_Titlebar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_MainContent
            // 
            this.panel_MainContent.AutoSize = true;
            this.panel_MainContent.BackColor = System.Drawing.Color.FromArgb(232, 238, 249);
            this.panel_MainContent.Controls.Add(this.tableLayout_MainAlign);
            this.panel_MainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MainContent.Location = new System.Drawing.Point(0, 55);
            this.panel_MainContent.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MainContent.Name = "panel_MainContent";
            this.panel_MainContent.Padding = new System.Windows.Forms.Padding(30, 0, 30, 10);
            this.panel_MainContent.Size = new System.Drawing.Size(1202, 603);
            this.panel_MainContent.TabIndex = 0;
            // 
            // tableLayout_MainAlign
            // 
            this.tableLayout_MainAlign.AutoScroll = true;
            this.tableLayout_MainAlign.AutoSize = true;
            this.tableLayout_MainAlign.ColumnCount = 3;
            this.tableLayout_MainAlign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout_MainAlign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayout_MainAlign.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout_MainAlign.Controls.Add(this.label_HashValue, 1, 6);
            this.tableLayout_MainAlign.Controls.Add(this.label_KIMBR, 1, 2);
            this.tableLayout_MainAlign.Controls.Add(this.btNext, 2, 8);
            this.tableLayout_MainAlign.Controls.Add(this.label2, 1, 7);
            this.tableLayout_MainAlign.Controls.Add(this.label_Congrats, 1, 1);
            this.tableLayout_MainAlign.Controls.Add(this.tableLayoutPanel2, 1, 8);
            this.tableLayout_MainAlign.Controls.Add(this.tableLayoutPanel3, 1, 3);
            this.tableLayout_MainAlign.Controls.Add(this.answerTableControl1, 1, 5);
            this.tableLayout_MainAlign.Controls.Add(this.linkLabel1, 1, 9);
            this.tableLayout_MainAlign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_MainAlign.Location = new System.Drawing.Point(30, 0);
            this.tableLayout_MainAlign.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayout_MainAlign.Name = "tableLayout_MainAlign";
            this.tableLayout_MainAlign.RowCount = 10;
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayout_MainAlign.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayout_MainAlign.Size = new System.Drawing.Size(1142, 593);
            this.tableLayout_MainAlign.TabIndex = 0;
            // 
            // label_HashValue
            // 
            this.label_HashValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_HashValue.AutoSize = true;
            this.label_HashValue.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.label_HashValue.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.label_HashValue.Location = new System.Drawing.Point(407, 466);
            this.label_HashValue.Margin = new System.Windows.Forms.Padding(0);
            this.label_HashValue.Name = "label_HashValue";
            this.label_HashValue.Size = new System.Drawing.Size(327, 25);
            this.label_HashValue.TabIndex = 1;
            this.label_HashValue.Text = "Контрольная сумма: 1a-bc-3d-ee-55";
            this.label_HashValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_KIMBR
            // 
            this.label_KIMBR.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_KIMBR.AutoSize = true;
            this.label_KIMBR.BackColor = System.Drawing.Color.Transparent;
            this.label_KIMBR.Font = new System.Drawing.Font("Segoe UI Light", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label_KIMBR.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.label_KIMBR.Location = new System.Drawing.Point(461, 60);
            this.label_KIMBR.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.label_KIMBR.Name = "label_KIMBR";
            this.label_KIMBR.Size = new System.Drawing.Size(220, 41);
            this.label_KIMBR.TabIndex = 9;
            this.label_KIMBR.Text = " КИМ №  БР №";
            this.label_KIMBR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btNext
            // 
            this.btNext.BackColor = System.Drawing.Color.White;
            this.btNext.BackgroundImage = Evvetia.KEGE.Client.Properties.Resources.kege_examination_save_active;
            this.btNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btNext.FlatAppearance.BorderSize = 0;
            this.btNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNext.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.btNext.ForeColor = System.Drawing.Color.Silver;
            this.btNext.Location = new System.Drawing.Point(1000, 526);
            this.btNext.MaximumSize = new System.Drawing.Size(148, 34);
            this.btNext.MinimumSize = new System.Drawing.Size(148, 34);
            this.btNext.Name = "btNext";
            this.btNext.Padding = new System.Windows.Forms.Padding(3);
            this.btNext.Size = new System.Drawing.Size(148, 34);
            this.btNext.TabIndex = 14;
            this.btNext.Text = "Принять";
            this.btNext.UseVisualStyleBackColor = false;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.label2.Location = new System.Drawing.Point(145, 504);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(852, 19);
            this.label2.TabIndex = 13;
            this.label2.Text = "Ознакомьтесь с сохраненными ответами и подтвердите факт ознакомления.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Congrats
            // 
            this.label_Congrats.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Congrats.AutoSize = true;
            this.label_Congrats.Font = new System.Drawing.Font("Segoe UI", 21.75F);
            this.label_Congrats.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.label_Congrats.Location = new System.Drawing.Point(440, 20);
            this.label_Congrats.Margin = new System.Windows.Forms.Padding(0);
            this.label_Congrats.Name = "label_Congrats";
            this.label_Congrats.Size = new System.Drawing.Size(261, 40);
            this.label_Congrats.TabIndex = 2;
            this.label_Congrats.Text = "Экзамен закончен";
            this.label_Congrats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 852F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btAgree, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(145, 523);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(852, 40);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btAgree
            // 
            this.btAgree.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btAgree.AutoSize = true;
            this.btAgree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAgree.FlatAppearance.BorderSize = 0;
            this.btAgree.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btAgree.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btAgree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAgree.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btAgree.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.btAgree.Image = Evvetia.KEGE.Client.Properties.Resources.ok1_24;
            this.btAgree.Location = new System.Drawing.Point(197, 3);
            this.btAgree.Name = "btAgree";
            this.btAgree.Size = new System.Drawing.Size(457, 34);
            this.btAgree.TabIndex = 4;
            this.btAgree.Tag = "0";
            this.btAgree.Text = "С ответами, сохраненными на станции КЕГЭ, ознакомлен.";
            this.btAgree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAgree.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAgree.UseVisualStyleBackColor = true;
            this.btAgree.Click += new System.EventHandler(this.button1_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.label_AnswerCounterV, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label_AnswerCounterH, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(145, 104);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(852, 50);
            this.tableLayoutPanel3.TabIndex = 8;
            // 
            // label_AnswerCounterV
            // 
            this.label_AnswerCounterV.AutoSize = true;
            this.label_AnswerCounterV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AnswerCounterV.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.label_AnswerCounterV.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.label_AnswerCounterV.Location = new System.Drawing.Point(467, 0);
            this.label_AnswerCounterV.Margin = new System.Windows.Forms.Padding(0);
            this.label_AnswerCounterV.Name = "label_AnswerCounterV";
            this.label_AnswerCounterV.Size = new System.Drawing.Size(52, 50);
            this.label_AnswerCounterV.TabIndex = 5;
            this.label_AnswerCounterV.Text = "0 / 0";
            this.label_AnswerCounterV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AnswerCounterH
            // 
            this.label_AnswerCounterH.AutoSize = true;
            this.label_AnswerCounterH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AnswerCounterH.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.label_AnswerCounterH.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.label_AnswerCounterH.Location = new System.Drawing.Point(333, 0);
            this.label_AnswerCounterH.Margin = new System.Windows.Forms.Padding(0);
            this.label_AnswerCounterH.Name = "label_AnswerCounterH";
            this.label_AnswerCounterH.Size = new System.Drawing.Size(134, 50);
            this.label_AnswerCounterH.TabIndex = 3;
            this.label_AnswerCounterH.Text = "Дано ответов:";
            this.label_AnswerCounterH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // answerTableControl1
            // 
            this.answerTableControl1.BackColor = System.Drawing.Color.Transparent;
            this.answerTableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.answerTableControl1.Location = new System.Drawing.Point(148, 157);
            this.answerTableControl1.Name = "answerTableControl1";
            this.answerTableControl1.Size = new System.Drawing.Size(846, 299);
            this.answerTableControl1.TabIndex = 11;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkLabel1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.linkLabel1.Location = new System.Drawing.Point(148, 563);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.linkLabel1.Size = new System.Drawing.Size(310, 30);
            this.linkLabel1.TabIndex = 16;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Участник не завершил экзамен или был удален";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panel_Titlebar
            // 
            this.panel_Titlebar.BackColor = System.Drawing.Color.FromArgb(34, 53, 91);
            this.panel_Titlebar.Controls.Add(this.label_Title);
            this.panel_Titlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titlebar.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.panel_Titlebar.ForeColor = System.Drawing.Color.White;
            this.panel_Titlebar.Location = new System.Drawing.Point(0, 0);
            this.panel_Titlebar.Name = "panel_Titlebar";
            this.panel_Titlebar.Size = new System.Drawing.Size(1202, 55);
            this.panel_Titlebar.TabIndex = 0;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Title.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.label_Title.ForeColor = System.Drawing.Color.White;
            this.label_Title.Location = new System.Drawing.Point(0, 0);
            this.label_Title.Margin = new System.Windows.Forms.Padding(0);
            this.label_Title.Name = "label_Title";
            this.label_Title.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_Title.Size = new System.Drawing.Size(728, 45);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "Формирование протокола ответов участника КЕГЭ";
            // 
            // AgreeAnswersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_MainContent);
            this.Controls.Add(this.panel_Titlebar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AgreeAnswersView";
            this.Size = new System.Drawing.Size(1202, 658);
            this.panel_MainContent.ResumeLayout(false);
            this.panel_MainContent.PerformLayout();
            this.tableLayout_MainAlign.ResumeLayout(false);
            this.tableLayout_MainAlign.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel_Titlebar.ResumeLayout(false);
            this.panel_Titlebar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_MainContent;
        private System.Windows.Forms.Panel panel_Titlebar;
        private System.Windows.Forms.TableLayoutPanel tableLayout_MainAlign;
        private System.Windows.Forms.Label label_HashValue;
        private System.Windows.Forms.Label label_Congrats;
        private System.Windows.Forms.Label label_AnswerCounterH;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label_AnswerCounterV;
        private System.Windows.Forms.Label label_KIMBR;
        private Evvetia.KEGE.Client.Wizard.Controls.AnswerTableControl answerTableControl1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btAgree;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
