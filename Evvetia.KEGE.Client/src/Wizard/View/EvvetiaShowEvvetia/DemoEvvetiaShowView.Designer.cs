namespace Evvetia.KEGE.Client.Wizard.View.EvvetiaShowEvvetia
{
    partial class DemoEvvetiaShowView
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
            this.examinationControl1 = new Evvetia.Kege.ExaminationComponent.Controls.ExaminationControl();
            this.SuspendLayout();
            // 
            // examinationControl1
            // 
            this.examinationControl1.AutoSize = true;
            this.examinationControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.examinationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.examinationControl1.Location = new System.Drawing.Point(0, 0);
            this.examinationControl1.Margin = new System.Windows.Forms.Padding(0);
            this.examinationControl1.Name = "examinationControl1";
            this.examinationControl1.Size = new System.Drawing.Size(937, 632);
            this.examinationControl1.TabIndex = 37;
            // 
            // DemoEvvetiaShowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.examinationControl1);
            this.Name = "DemoEvvetiaShowView";
            this.Size = new System.Drawing.Size(937, 632);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Kege.ExaminationComponent.Controls.ExaminationControl examinationControl1;
    }
}
