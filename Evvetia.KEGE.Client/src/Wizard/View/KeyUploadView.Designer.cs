namespace Evvetia.KEGE.Client.Wizard.View
{
    partial class KeyUploadView
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlAuditorium = new System.Windows.Forms.Panel();
            this.tb_AuditoriumCode = new Evvetia.Common.Controls.NumericTextBox();
            this.lblAuditoriumText = new System.Windows.Forms.Label();
            this._flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnl_KeyUpload = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btn_KeyUpload = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panel11.SuspendLayout();
            this.pnlAuditorium.SuspendLayout();
            this.pnl_KeyUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.pnlAuditorium);
            this.panel11.Controls.Add(this._flpMain);
            this.panel11.Controls.Add(this.label1);
            this.panel11.Controls.Add(this.panel1);
            this.panel11.Controls.Add(this.pnl_KeyUpload);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.panel11.Size = new System.Drawing.Size(1100, 634);
            this.panel11.TabIndex = 9;
            // 
            // pnlAuditorium
            // 
            this.pnlAuditorium.Controls.Add(this.tb_AuditoriumCode);
            this.pnlAuditorium.Controls.Add(this.lblAuditoriumText);
            this.pnlAuditorium.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAuditorium.Location = new System.Drawing.Point(12, 185);
            this.pnlAuditorium.Name = "pnlAuditorium";
            this.pnlAuditorium.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.pnlAuditorium.Size = new System.Drawing.Size(1074, 46);
            this.pnlAuditorium.TabIndex = 29;
            // 
            // tb_AuditoriumCode
            // 
            this.tb_AuditoriumCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.tb_AuditoriumCode.Location = new System.Drawing.Point(679, 12);
            this.tb_AuditoriumCode.MaxLength = 4;
            this.tb_AuditoriumCode.MaxValue = 0;
            this.tb_AuditoriumCode.Name = "tb_AuditoriumCode";
            this.tb_AuditoriumCode.NullValue = null;
            this.tb_AuditoriumCode.Pattern = "0000";
            this.tb_AuditoriumCode.Size = new System.Drawing.Size(41, 26);
            this.tb_AuditoriumCode.TabIndex = 12;
            this.tb_AuditoriumCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_AuditoriumCode.Value = 0;
            this.tb_AuditoriumCode.Validated += new System.EventHandler(this.tb_AuditoriumCode_Validated);
            // 
            // lblAuditoriumText
            // 
            this.lblAuditoriumText.AutoSize = true;
            this.lblAuditoriumText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAuditoriumText.Location = new System.Drawing.Point(0, 12);
            this.lblAuditoriumText.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblAuditoriumText.Name = "lblAuditoriumText";
            this.lblAuditoriumText.Padding = new System.Windows.Forms.Padding(0, 3, 5, 0);
            this.lblAuditoriumText.Size = new System.Drawing.Size(679, 21);
            this.lblAuditoriumText.TabIndex = 11;
            this.lblAuditoriumText.Text = "Данной резервной станции будет присвоен № аудитории, для которой был сформирован " +
    "ключ:";
            // 
            // _flpMain
            // 
            this._flpMain.AutoScroll = true;
            this._flpMain.BackColor = System.Drawing.Color.White;
            this._flpMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._flpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this._flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flpMain.Location = new System.Drawing.Point(12, 55);
            this._flpMain.Name = "_flpMain";
            this._flpMain.Padding = new System.Windows.Forms.Padding(2);
            this._flpMain.Size = new System.Drawing.Size(1074, 130);
            this._flpMain.TabIndex = 26;
            this._flpMain.WrapContents = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(161, 271);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 36);
            this.label1.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(12, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1074, 10);
            this.panel1.TabIndex = 27;
            // 
            // pnl_KeyUpload
            // 
            this.pnl_KeyUpload.Controls.Add(this.linkLabel1);
            this.pnl_KeyUpload.Controls.Add(this.btn_KeyUpload);
            this.pnl_KeyUpload.Controls.Add(this.label7);
            this.pnl_KeyUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_KeyUpload.Location = new System.Drawing.Point(12, 11);
            this.pnl_KeyUpload.Name = "pnl_KeyUpload";
            this.pnl_KeyUpload.Size = new System.Drawing.Size(1074, 34);
            this.pnl_KeyUpload.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabel1.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkLabel1.Location = new System.Drawing.Point(897, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(177, 34);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Загрузить ключ по паролю";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btn_KeyUpload
            // 
            this.btn_KeyUpload.BackColor = System.Drawing.SystemColors.Control;
            this.btn_KeyUpload.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_KeyUpload.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_KeyUpload.Location = new System.Drawing.Point(185, 0);
            this.btn_KeyUpload.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.btn_KeyUpload.Name = "btn_KeyUpload";
            this.btn_KeyUpload.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btn_KeyUpload.Size = new System.Drawing.Size(128, 34);
            this.btn_KeyUpload.TabIndex = 8;
            this.btn_KeyUpload.Text = "Выбрать файл";
            this.btn_KeyUpload.UseVisualStyleBackColor = false;
            this.btn_KeyUpload.Click += new System.EventHandler(this.btn_KeyUpload_Click);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(185, 34);
            this.label7.TabIndex = 9;
            this.label7.Text = "Загрузить ключ доступа к ЭМ:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // KeyUploadView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel11);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "KeyUploadView";
            this.Size = new System.Drawing.Size(1100, 634);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlAuditorium.ResumeLayout(false);
            this.pnlAuditorium.PerformLayout();
            this.pnl_KeyUpload.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel pnl_KeyUpload;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_KeyUpload;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.FlowLayoutPanel _flpMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlAuditorium;
        private Evvetia.Common.Controls.NumericTextBox tb_AuditoriumCode;
        private System.Windows.Forms.Label lblAuditoriumText;
    }
}
