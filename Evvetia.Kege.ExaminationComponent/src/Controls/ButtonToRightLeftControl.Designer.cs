using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Evvetia.Kege.ExaminationComponent.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    partial class ButtonToRightLeftControl
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private static readonly ConcurrentDictionary<ButtonToRightLeftEnum, Dictionary<bool, Bitmap>>
            ImagesState = new ConcurrentDictionary<ButtonToRightLeftEnum, Dictionary<bool, Bitmap>>();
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
            this.components = new System.ComponentModel.Container();
            this.button_ToRight = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // button_ToRight
            // 
            this.button_ToRight.BackColor = System.Drawing.Color.Transparent;
            this.button_ToRight.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_right_active;
            this.button_ToRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ToRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_ToRight.FlatAppearance.BorderSize = 0;
            this.button_ToRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ToRight.ForeColor = System.Drawing.Color.White;
            this.button_ToRight.Location = new System.Drawing.Point(0, 0);
            this.button_ToRight.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.button_ToRight.MaximumSize = new System.Drawing.Size(50, 50);
            this.button_ToRight.MinimumSize = new System.Drawing.Size(50, 50);
            this.button_ToRight.Name = "button_ToRight";
            this.button_ToRight.Size = new System.Drawing.Size(50, 50);
            this.button_ToRight.TabIndex = 3;
            this.button_ToRight.UseVisualStyleBackColor = false;
            this.button_ToRight.EnabledChanged += new System.EventHandler(this.button_ToRight_EnabledChanged);
            this.button_ToRight.Click += new System.EventHandler(this.button_ToRight_Click);
            // 
            // ButtonToRightLeftControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.button_ToRight);
            this.MaximumSize = new System.Drawing.Size(50, 50);
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "ButtonToRightLeftControl";
            this.Size = new System.Drawing.Size(50, 50);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button_ToRight;
        private System.Windows.Forms.ToolTip toolTip1;

        public ButtonToRightLeftControl()
        {
            if (!ImagesState.Any())
            {
                ImagesState[ButtonToRightLeftEnum.Right] = new Dictionary<bool, Bitmap>
                {
                    [true] = Resources.kege_examination_right_active,
                    [false] = Resources.kege_examination_right_disabled
                };

                ImagesState[ButtonToRightLeftEnum.Left] = new Dictionary<bool, Bitmap>
                {
                    [true] = Resources.kege_examination_left_active,
                    [false] = Resources.kege_examination_left_disabled
                };
            }
            InitializeComponent();
        }

        public EventHandler Click;

        private ButtonToRightLeftEnum _buttonType;

        public ButtonToRightLeftEnum ButtonType
        {
            get { return _buttonType; }
            set
            {
                _buttonType = value;
                button_ToRight.BackgroundImage = ImagesState[ButtonType][button_ToRight.Enabled];
                toolTip1.SetToolTip(
                    button_ToRight, _buttonType == ButtonToRightLeftEnum.Left 
                        ? "Предыдущий вопрос" 
                        : "Следующий вопрос");
            }
        }

        public void ButtonEnable(bool state)
        {
            button_ToRight.Enabled = state;
        }

        #endregion
        

        private void button_ToRight_EnabledChanged(object sender, EventArgs e)
        {
            button_ToRight.BackgroundImage = ImagesState[ButtonType][button_ToRight.Enabled];
        }

        private void button_ToRight_Click(object sender, EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        public void Enable(bool b)
        {
            button_ToRight.Enabled = b;
        }
    }
}
