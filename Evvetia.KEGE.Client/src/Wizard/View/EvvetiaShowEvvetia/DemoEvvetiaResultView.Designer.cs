namespace Evvetia.KEGE.Client.Wizard.View.EvvetiaShowEvvetia
{
    partial class DemoEvvetiaResultView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoEvvetiaResultView));
            this.pn_registrationDataContainer = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btn_Previos = new Evvetia.Common.Controls.ColoredButton();
            this.bt_Next = new Evvetia.Common.Controls.ColoredButton();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.gradientPanel1 = new Evvetia.KEGE.Client.Wizard.Controls.GradientPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pn_registrationDataContainer.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_registrationDataContainer
            // 
            this.pn_registrationDataContainer.Controls.Add(this.panel2);
            this.pn_registrationDataContainer.Controls.Add(this.panel13);
            this.pn_registrationDataContainer.Controls.Add(this.label12);
            this.pn_registrationDataContainer.Controls.Add(this.panel3);
            this.pn_registrationDataContainer.Controls.Add(this.panel10);
            this.pn_registrationDataContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_registrationDataContainer.Location = new System.Drawing.Point(0, 74);
            this.pn_registrationDataContainer.Name = "pn_registrationDataContainer";
            this.pn_registrationDataContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pn_registrationDataContainer.Size = new System.Drawing.Size(1103, 552);
            this.pn_registrationDataContainer.TabIndex = 9;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btn_Previos);
            this.panel10.Controls.Add(this.bt_Next);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(10, 502);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1083, 40);
            this.panel10.TabIndex = 33;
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
            this.btn_Previos.Location = new System.Drawing.Point(0, 0);
            this.btn_Previos.Name = "btn_Previos";
            this.btn_Previos.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_Previos.Size = new System.Drawing.Size(171, 40);
            this.btn_Previos.TabIndex = 14;
            this.btn_Previos.Text = "Нет";
            this.btn_Previos.UseVisualStyleBackColor = false;
            this.btn_Previos.Click += new System.EventHandler(this.btn_Previos_Click);
            // 
            // bt_Next
            // 
            this.bt_Next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_Next.BackgroundImage")));
            this.bt_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Next.ColorSchema = Evvetia.Common.Controls.ColoredButton.ButtonColorEnum.Blue;
            this.bt_Next.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_Next.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_Next.FlatAppearance.BorderSize = 0;
            this.bt_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Next.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.bt_Next.ForeColor = System.Drawing.Color.White;
            this.bt_Next.Location = new System.Drawing.Point(925, 0);
            this.bt_Next.Name = "bt_Next";
            this.bt_Next.Size = new System.Drawing.Size(158, 40);
            this.bt_Next.TabIndex = 13;
            this.bt_Next.Text = "Да";
            this.bt_Next.UseVisualStyleBackColor = false;
            this.bt_Next.Click += new System.EventHandler(this.bt_Next_Click);
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Segoe UI Light", 42F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.label12.Location = new System.Drawing.Point(73, 10);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(1020, 67);
            this.label12.TabIndex = 25;
            this.label12.Text = "Все страницы отображаются корректно?";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::Evvetia.KEGE.Client.Properties.Resources.medium_wide_flipped;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label10);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.ForeColor = System.Drawing.Color.Red;
            this.panel2.Location = new System.Drawing.Point(73, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1020, 189);
            this.panel2.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Segoe UI Light", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(1020, 136);
            this.label10.TabIndex = 24;
            this.label10.Text = "Важно!!! Проверка качества отображения КИМ должна быть проведена в присутствии чл" +
    "ена ГЭК за день до экзамена в процессе проверки технической готовности аудитори" +
    "и";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel13
            // 
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(73, 492);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1020, 10);
            this.panel13.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(6);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(30, 10, 30, 10);
            this.panel1.Size = new System.Drawing.Size(1103, 74);
            this.panel1.TabIndex = 8;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.gradientPanel1);
            this.panel11.Controls.Add(this.label3);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(30, 10);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.panel11.Size = new System.Drawing.Size(1043, 60);
            this.panel11.TabIndex = 14;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanel1.Location = new System.Drawing.Point(40, 57);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(1003, 3);
            this.gradientPanel1.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Light", 50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
            this.label3.Location = new System.Drawing.Point(30, -13);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(817, 67);
            this.label3.TabIndex = 23;
            this.label3.Text = "Оценка качества отображения КИМ";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(10, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(63, 492);
            this.panel3.TabIndex = 34;
            // 
            // DemoEvvetiaResultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pn_registrationDataContainer);
            this.Controls.Add(this.panel1);
            this.Name = "DemoEvvetiaResultView";
            this.Size = new System.Drawing.Size(1103, 626);
            this.pn_registrationDataContainer.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_registrationDataContainer;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel1;
        private Evvetia.Common.Controls.ColoredButton bt_Next;
        private Evvetia.Common.Controls.ColoredButton btn_Previos;
        private System.Windows.Forms.Panel panel11;
        private Controls.GradientPanel gradientPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel3;
    }
}
