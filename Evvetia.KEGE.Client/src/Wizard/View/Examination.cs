/*
 * Wizard page that hosts an ExaminationControl filling the whole view and forwards its
 * close-application event to the inherited CloseApplication method. The constructor builds the
 * child controls first and then subscribes to the event. Callers reach the hosted control through
 * GetControl, and the wizard shows or hides the page through the explicit IWizardView.Visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Ookii.Dialogs.WinForms;

namespace Evvetia.KEGE.Client.Wizard.View
{
    public class Examination : WizardViewBase, IExamination, IWizardView
    {
        #region Fields
        private IContainer components;
        private Timer timer_Examination;
        private VistaOpenFileDialog openFileDialog_ImportMatrix;
        private ToolTip toolTip1;
        private Evvetia.Kege.ExaminationComponent.Controls.ExaminationControl examination1;
        #endregion

        #region .ctor

        /// <summary>
        /// Конструктор
        /// </summary>
        public Examination()
        {
            InitializeComponent();
            // The subscription must follow InitializeComponent, because examination1 is still null
            // before it and this line would throw.
            this.examination1.OnCloseApplication += new Action(this.CloseApplication);
        }


        #endregion

        #region Properties
        /// <summary>
        /// Контрол
        /// </summary>
        public Kege.ExaminationComponent.Controls.ExaminationControl GetControl
        {
            get { return examination1; }
        }

        #endregion

        #region Overrides Methods

        /// <summary>
        /// Очистка ресурсов, используемых пользователем
        /// </summary>
        /// <param name="disposing">Значение "true", если управляемые ресурсы следует удалить; для значения "false"-нет</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the timer and tooltip that were registered
            // with it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer_Examination = new System.Windows.Forms.Timer(components);
            openFileDialog_ImportMatrix = new VistaOpenFileDialog();
            toolTip1 = new ToolTip(components);
            examination1 = new Evvetia.Kege.ExaminationComponent.Controls.ExaminationControl();
            SuspendLayout();
            // 
            // timer_Examination
            // 
            timer_Examination.Interval = 60000;
            // 
            // openFileDialog_ImportMatrix
            // 
            openFileDialog_ImportMatrix.FileName = "openFileDialog1";
            // 
            // examination1
            // 
            examination1.AutoSize = true;
            examination1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            examination1.Dock = DockStyle.Fill;
            examination1.Location = new System.Drawing.Point(0, 0);
            examination1.Margin = new System.Windows.Forms.Padding(0);
            examination1.Name = "examination1";
            examination1.Size = new System.Drawing.Size(1846, 959);
            examination1.TabIndex = 1;
            // 
            // Examination
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            Controls.Add(examination1);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "Examination";
            Size = new System.Drawing.Size(1846, 959);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region IWizardView Members

        /// <summary>
        /// This explicit implementation forwards to the control's own Visible, so setting it shows
        /// or hides the page together with its hosted control.
        /// </summary>
        bool IWizardView.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        #endregion
    }
}
