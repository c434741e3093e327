namespace Evvetia.Kege.ExaminationComponent.Controls
{
    partial class PanelButtonScrollControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelButtonScrollControl));
            this.button_Up = new System.Windows.Forms.Button();
            this.panel_QuestionSwitcherScrollable = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonQuestion1 = new Evvetia.Kege.ExaminationComponent.Controls.ButtonQuestion();
            this.buttonQuestion2 = new Evvetia.Kege.ExaminationComponent.Controls.ButtonQuestion();
            this.buttonQuestion3 = new Evvetia.Kege.ExaminationComponent.Controls.ButtonQuestion();
            this.buttonQuestion4 = new Evvetia.Kege.ExaminationComponent.Controls.ButtonQuestion();
            this.buttonQuestion5 = new Evvetia.Kege.ExaminationComponent.Controls.ButtonQuestion();
            this.button_Down = new System.Windows.Forms.Button();
            this.panel_QuestionSwitcherContainer = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_QuestionSwitcherScrollable.SuspendLayout();
            this.panel_QuestionSwitcherContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Up
            // 
            this.button_Up.AutoSize = true;
            this.button_Up.BackColor = System.Drawing.Color.Transparent;
            this.button_Up.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_arrow_up_disabled;
            this.button_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Up.Dock = System.Windows.Forms.DockStyle.Top;
            this.button_Up.FlatAppearance.BorderSize = 0;
            this.button_Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Up.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_Up.Location = new System.Drawing.Point(0, 0);
            this.button_Up.Margin = new System.Windows.Forms.Padding(0);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(36, 41);
            this.button_Up.TabIndex = 0;
            this.button_Up.UseVisualStyleBackColor = false;
            this.button_Up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Up_MouseDown);
            this.button_Up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_Up_MouseUp);
            // 
            // panel_QuestionSwitcherScrollable
            // 
            this.panel_QuestionSwitcherScrollable.AutoSize = true;
            this.panel_QuestionSwitcherScrollable.BackColor = System.Drawing.Color.Transparent;
            this.panel_QuestionSwitcherScrollable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_QuestionSwitcherScrollable.Controls.Add(this.buttonQuestion1);
            this.panel_QuestionSwitcherScrollable.Controls.Add(this.buttonQuestion2);
            this.panel_QuestionSwitcherScrollable.Controls.Add(this.buttonQuestion3);
            this.panel_QuestionSwitcherScrollable.Controls.Add(this.buttonQuestion4);
            this.panel_QuestionSwitcherScrollable.Controls.Add(this.buttonQuestion5);
            this.panel_QuestionSwitcherScrollable.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panel_QuestionSwitcherScrollable.Location = new System.Drawing.Point(0, -10);
            this.panel_QuestionSwitcherScrollable.Margin = new System.Windows.Forms.Padding(0);
            this.panel_QuestionSwitcherScrollable.Name = "panel_QuestionSwitcherScrollable";
            this.panel_QuestionSwitcherScrollable.Size = new System.Drawing.Size(55, 250);
            this.panel_QuestionSwitcherScrollable.TabIndex = 0;
            this.panel_QuestionSwitcherScrollable.WrapContents = false;
            this.panel_QuestionSwitcherScrollable.LocationChanged += new System.EventHandler(this.panel_QuestionSwitcherScrollable_LocationChanged);
            // 
            // buttonQuestion1
            // 
            this.buttonQuestion1.BackColor = System.Drawing.Color.Transparent;
            this.buttonQuestion1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonQuestion1.BackgroundImage")));
            this.buttonQuestion1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonQuestion1.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonQuestion1.FlatAppearance.BorderSize = 0;
            this.buttonQuestion1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonQuestion1.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonQuestion1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.buttonQuestion1.HasAnswer = false;
            this.buttonQuestion1.Location = new System.Drawing.Point(0, 8);
            this.buttonQuestion1.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.buttonQuestion1.Name = "buttonQuestion1";
            this.buttonQuestion1.PdfPageNumber = 0;
            this.buttonQuestion1.QuestionNumber = 0;
            this.buttonQuestion1.Selected = false;
            this.buttonQuestion1.Size = new System.Drawing.Size(36, 34);
            this.buttonQuestion1.TabIndex = 0;
            this.buttonQuestion1.Text = "25";
            this.buttonQuestion1.UseVisualStyleBackColor = false;
            // 
            // buttonQuestion2
            // 
            this.buttonQuestion2.AutoSize = true;
            this.buttonQuestion2.BackColor = System.Drawing.Color.Transparent;
            this.buttonQuestion2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonQuestion2.BackgroundImage")));
            this.buttonQuestion2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonQuestion2.FlatAppearance.BorderSize = 0;
            this.buttonQuestion2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonQuestion2.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonQuestion2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.buttonQuestion2.HasAnswer = false;
            this.buttonQuestion2.Location = new System.Drawing.Point(0, 58);
            this.buttonQuestion2.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.buttonQuestion2.Name = "buttonQuestion2";
            this.buttonQuestion2.PdfPageNumber = 0;
            this.buttonQuestion2.QuestionNumber = 0;
            this.buttonQuestion2.Selected = false;
            this.buttonQuestion2.Size = new System.Drawing.Size(36, 34);
            this.buttonQuestion2.TabIndex = 1;
            this.buttonQuestion2.Text = "25";
            this.buttonQuestion2.UseVisualStyleBackColor = false;
            // 
            // buttonQuestion3
            // 
            this.buttonQuestion3.AutoSize = true;
            this.buttonQuestion3.BackColor = System.Drawing.Color.Transparent;
            this.buttonQuestion3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonQuestion3.BackgroundImage")));
            this.buttonQuestion3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonQuestion3.FlatAppearance.BorderSize = 0;
            this.buttonQuestion3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonQuestion3.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonQuestion3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.buttonQuestion3.HasAnswer = false;
            this.buttonQuestion3.Location = new System.Drawing.Point(0, 108);
            this.buttonQuestion3.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.buttonQuestion3.Name = "buttonQuestion3";
            this.buttonQuestion3.PdfPageNumber = 0;
            this.buttonQuestion3.QuestionNumber = 0;
            this.buttonQuestion3.Selected = false;
            this.buttonQuestion3.Size = new System.Drawing.Size(32, 34);
            this.buttonQuestion3.TabIndex = 2;
            this.buttonQuestion3.Text = "2";
            this.buttonQuestion3.UseVisualStyleBackColor = false;
            // 
            // buttonQuestion4
            // 
            this.buttonQuestion4.AutoSize = true;
            this.buttonQuestion4.BackColor = System.Drawing.Color.Transparent;
            this.buttonQuestion4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonQuestion4.BackgroundImage")));
            this.buttonQuestion4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonQuestion4.FlatAppearance.BorderSize = 0;
            this.buttonQuestion4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonQuestion4.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonQuestion4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.buttonQuestion4.HasAnswer = false;
            this.buttonQuestion4.Location = new System.Drawing.Point(0, 158);
            this.buttonQuestion4.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.buttonQuestion4.Name = "buttonQuestion4";
            this.buttonQuestion4.PdfPageNumber = 0;
            this.buttonQuestion4.QuestionNumber = 0;
            this.buttonQuestion4.Selected = false;
            this.buttonQuestion4.Size = new System.Drawing.Size(32, 34);
            this.buttonQuestion4.TabIndex = 3;
            this.buttonQuestion4.Text = "2";
            this.buttonQuestion4.UseVisualStyleBackColor = false;
            // 
            // buttonQuestion5
            // 
            this.buttonQuestion5.AutoSize = true;
            this.buttonQuestion5.BackColor = System.Drawing.Color.Transparent;
            this.buttonQuestion5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonQuestion5.BackgroundImage")));
            this.buttonQuestion5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonQuestion5.FlatAppearance.BorderSize = 0;
            this.buttonQuestion5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonQuestion5.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonQuestion5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.buttonQuestion5.HasAnswer = false;
            this.buttonQuestion5.Location = new System.Drawing.Point(0, 208);
            this.buttonQuestion5.Margin = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.buttonQuestion5.Name = "buttonQuestion5";
            this.buttonQuestion5.PdfPageNumber = 0;
            this.buttonQuestion5.QuestionNumber = 0;
            this.buttonQuestion5.Selected = false;
            this.buttonQuestion5.Size = new System.Drawing.Size(32, 34);
            this.buttonQuestion5.TabIndex = 4;
            this.buttonQuestion5.Text = "2";
            this.buttonQuestion5.UseVisualStyleBackColor = false;
            // 
            // button_Down
            // 
            this.button_Down.AutoSize = true;
            this.button_Down.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_arrow_down_active;
            this.button_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_Down.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_Down.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_Down.FlatAppearance.BorderSize = 0;
            this.button_Down.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Down.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Down.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_Down.Location = new System.Drawing.Point(0, 418);
            this.button_Down.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.button_Down.Name = "button_Down";
            this.button_Down.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.button_Down.Size = new System.Drawing.Size(36, 35);
            this.button_Down.TabIndex = 1;
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Down_MouseDown);
            this.button_Down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_Up_MouseUp);
            // 
            // panel_QuestionSwitcherContainer
            // 
            this.panel_QuestionSwitcherContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.panel_QuestionSwitcherContainer.Controls.Add(this.panel_QuestionSwitcherScrollable);
            this.panel_QuestionSwitcherContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_QuestionSwitcherContainer.Location = new System.Drawing.Point(0, 41);
            this.panel_QuestionSwitcherContainer.Name = "panel_QuestionSwitcherContainer";
            this.panel_QuestionSwitcherContainer.Size = new System.Drawing.Size(36, 377);
            this.panel_QuestionSwitcherContainer.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(385, 459);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_QuestionSwitcherContainer);
            this.panel1.Controls.Add(this.button_Down);
            this.panel1.Controls.Add(this.button_Up);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(174, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(36, 453);
            this.panel1.TabIndex = 2;
            // 
            // PanelButtonScrollControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PanelButtonScrollControl";
            this.Size = new System.Drawing.Size(385, 459);
            this.panel_QuestionSwitcherScrollable.ResumeLayout(false);
            this.panel_QuestionSwitcherScrollable.PerformLayout();
            this.panel_QuestionSwitcherContainer.ResumeLayout(false);
            this.panel_QuestionSwitcherContainer.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Up;
        private System.Windows.Forms.FlowLayoutPanel panel_QuestionSwitcherScrollable;
        private System.Windows.Forms.Button button_Down;
        private System.Windows.Forms.Panel panel_QuestionSwitcherContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ButtonQuestion buttonQuestion1;
        private ButtonQuestion buttonQuestion2;
        private ButtonQuestion buttonQuestion3;
        private ButtonQuestion buttonQuestion4;
        private ButtonQuestion buttonQuestion5;
        private System.Windows.Forms.Panel panel1;
    }
}
