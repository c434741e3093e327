namespace Evvetia.KEGE.Client.Wizard.View
{
    partial class AuditoriumInfoView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditoriumInfoView));
            this.pnl = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.auditoriumControl1 = new UICommon.Controls.AuditoriumControl();
            this.lblWarningForAct = new System.Windows.Forms.Label();
            this._pnlSourceType = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this._cbSourceType = new System.Windows.Forms.ComboBox();
            this._cbIsReserve = new System.Windows.Forms.CheckBox();
            this.cbb_ExamDate = new System.Windows.Forms.ComboBox();
            this.cbb_Wave = new System.Windows.Forms.ComboBox();
            this.cbb_Subject = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_AuditoriumCode = new Evvetia.Common.Controls.NumericTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl.SuspendLayout();
            this.panel6.SuspendLayout();
            this._pnlSourceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Transparent;
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.panel6);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(12);
            this.pnl.Size = new System.Drawing.Size(1085, 597);
            this.pnl.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.auditoriumControl1);
            this.panel6.Controls.Add(this.lblWarningForAct);
            this.panel6.Controls.Add(this._pnlSourceType);
            this.panel6.Controls.Add(this._cbIsReserve);
            this.panel6.Controls.Add(this.cbb_ExamDate);
            this.panel6.Controls.Add(this.cbb_Wave);
            this.panel6.Controls.Add(this.cbb_Subject);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.tb_AuditoriumCode);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(12, 12);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1059, 571);
            this.panel6.TabIndex = 0;
            // 
            // auditoriumControl1
            // 
            this.auditoriumControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.auditoriumControl1.Location = new System.Drawing.Point(18, 38);
            this.auditoriumControl1.Margin = new System.Windows.Forms.Padding(0);
            this.auditoriumControl1.Name = "auditoriumControl1";
            this.auditoriumControl1.Size = new System.Drawing.Size(534, 85);
            this.auditoriumControl1.TabIndex = 0;
            // 
            // lblWarningForAct
            // 
            this.lblWarningForAct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarningForAct.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWarningForAct.ForeColor = System.Drawing.Color.Red;
            this.lblWarningForAct.Location = new System.Drawing.Point(20, 290);
            this.lblWarningForAct.Name = "lblWarningForAct";
            this.lblWarningForAct.Size = new System.Drawing.Size(1035, 84);
            this.lblWarningForAct.TabIndex = 0;
            this.lblWarningForAct.Text = resources.GetString("lblWarningForAct.Text");
            this.lblWarningForAct.Visible = false;
            // 
            // _pnlSourceType
            // 
            this._pnlSourceType.Controls.Add(this.label2);
            this._pnlSourceType.Controls.Add(this.label14);
            this._pnlSourceType.Controls.Add(this._cbSourceType);
            this._pnlSourceType.Location = new System.Drawing.Point(6, 395);
            this._pnlSourceType.Name = "_pnlSourceType";
            this._pnlSourceType.Size = new System.Drawing.Size(542, 52);
            this._pnlSourceType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(7, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Тип носителя ЭМ:";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(-3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(536, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "Измените тип носителя ЭМ, который будет использован на экзамене";
            // 
            // _cbSourceType
            // 
            this._cbSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbSourceType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._cbSourceType.Items.AddRange(new object[] {
            "CD-диск",
            "Флеш-накопитель",
            "Интернет"});
            this._cbSourceType.Location = new System.Drawing.Point(148, 23);
            this._cbSourceType.Name = "_cbSourceType";
            this._cbSourceType.Size = new System.Drawing.Size(217, 22);
            this._cbSourceType.TabIndex = 110;
            // 
            // _cbIsReserve
            // 
            this._cbIsReserve.AutoSize = true;
            this._cbIsReserve.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._cbIsReserve.Location = new System.Drawing.Point(262, 131);
            this._cbIsReserve.Name = "_cbIsReserve";
            this._cbIsReserve.Size = new System.Drawing.Size(146, 18);
            this._cbIsReserve.TabIndex = 104;
            this._cbIsReserve.Text = "Резервная станция";
            this._cbIsReserve.UseVisualStyleBackColor = true;
            this._cbIsReserve.CheckedChanged += new System.EventHandler(this._cbIsReserve_CheckedChanged);
            // 
            // cbb_ExamDate
            // 
            this.cbb_ExamDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ExamDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbb_ExamDate.Location = new System.Drawing.Point(162, 249);
            this.cbb_ExamDate.Name = "cbb_ExamDate";
            this.cbb_ExamDate.Size = new System.Drawing.Size(217, 22);
            this.cbb_ExamDate.TabIndex = 109;
            // 
            // cbb_Wave
            // 
            this.cbb_Wave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Wave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbb_Wave.FormattingEnabled = true;
            this.cbb_Wave.Location = new System.Drawing.Point(162, 193);
            this.cbb_Wave.Name = "cbb_Wave";
            this.cbb_Wave.Size = new System.Drawing.Size(217, 22);
            this.cbb_Wave.TabIndex = 107;
            // 
            // cbb_Subject
            // 
            this.cbb_Subject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Subject.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbb_Subject.FormattingEnabled = true;
            this.cbb_Subject.Location = new System.Drawing.Point(162, 221);
            this.cbb_Subject.Name = "cbb_Subject";
            this.cbb_Subject.Size = new System.Drawing.Size(217, 22);
            this.cbb_Subject.TabIndex = 108;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(16, 253);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Дата экзамена:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(16, 225);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "Предмет:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(17, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "Этап:";
            // 
            // tb_AuditoriumCode
            // 
            this.tb_AuditoriumCode.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tb_AuditoriumCode.Location = new System.Drawing.Point(195, 129);
            this.tb_AuditoriumCode.MaxLength = 4;
            this.tb_AuditoriumCode.MaxValue = 0;
            this.tb_AuditoriumCode.Name = "tb_AuditoriumCode";
            this.tb_AuditoriumCode.NullValue = null;
            this.tb_AuditoriumCode.Pattern = "0000";
            this.tb_AuditoriumCode.Size = new System.Drawing.Size(55, 22);
            this.tb_AuditoriumCode.TabIndex = 103;
            this.tb_AuditoriumCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_AuditoriumCode.Value = 0;
            this.tb_AuditoriumCode.Validated += new System.EventHandler(this.tb_AuditoriumCode_Validated);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(632, 39);
            this.label8.TabIndex = 0;
            this.label8.Text = "Введите сведения о расположении рабочего места участника экзамена (для резервной \r\nстанции № аудитории указывается на этапе загрузки ключа доступа к ЭМ):";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(3, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(321, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Выберите этап, предмет и дату проведения экзамена:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(21, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "№ аудитории:";
            // 
            // AuditoriumInfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.pnl);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "AuditoriumInfoView";
            this.Size = new System.Drawing.Size(1085, 597);
            this.pnl.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this._pnlSourceType.ResumeLayout(false);
            this._pnlSourceType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox cbb_ExamDate;
        private System.Windows.Forms.ComboBox cbb_Wave;
        private System.Windows.Forms.ComboBox cbb_Subject;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private Evvetia.Common.Controls.NumericTextBox tb_AuditoriumCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel _pnlSourceType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox _cbSourceType;
        private System.Windows.Forms.CheckBox _cbIsReserve;
        private System.Windows.Forms.Label lblWarningForAct;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private UICommon.Controls.AuditoriumControl auditoriumControl1;
    }
}
