using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;

namespace Evvetia.KEGE.Client.Controls
{
    public partial class CertPackageCtrl : UserControl
    {
        public CertPackageCtrl()
        {
            InitializeComponent();
        }

        public void SetState(CertPackage package)
        {
            if (package != null)
            {
                btnView.BorderColor = Color.Transparent;
                lblMessage.Text = "Пакет с сертификатами загружен: " + package.FileName + ".";
            }
            else
            {
                lblMessage.Text = "Выполните загрузку пакета с сертификатами РЦОИ.";
                btnView.BorderColor = Color.Red;
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            using (var dialog = new CertPackageDlg())
            {
                dialog.ShowDialog(ParentForm);
            }
        }
    }
}
namespace Evvetia.KEGE.Client.Controls
{
    partial class CertPackageCtrl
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
            this.btnView = new Evvetia.KEGE.Client.Wizard.Controls.RedButton();
            this.lblMessage = new System.Windows.Forms.Label();
            System.Windows.Forms.TableLayoutPanel tableLayout = new System.Windows.Forms.TableLayoutPanel();
            tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayout.BackColor = System.Drawing.Color.Transparent;
            tableLayout.ColumnCount = 1;
            tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayout.Controls.Add(this.btnView, 0, 0);
            tableLayout.Controls.Add(this.lblMessage, 0, 1);
            tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayout.Location = new System.Drawing.Point(0, 0);
            tableLayout.Name = "tableLayoutPanel1";
            tableLayout.RowCount = 2;
            tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayout.Size = new System.Drawing.Size(308, 62);
            tableLayout.TabIndex = 0;
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.SystemColors.Control;
            this.btnView.BorderColor = System.Drawing.SystemColors.Control;
            this.btnView.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.btnView.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnView.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnView.Location = new System.Drawing.Point(3, 5);
            this.btnView.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
            this.btnView.MaximumSize = new System.Drawing.Size(190, 26);
            this.btnView.MinimumSize = new System.Drawing.Size(190, 26);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(190, 26);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "Загрузить и просмотреть";
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblMessage.Location = new System.Drawing.Point(3, 41);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 7);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(305, 14);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Выполните загрузку пакета с сертификатами РЦОИ.";
            // 
            // CertPackageCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(tableLayout);
            this.Name = "CertPackageCtrl";
            this.Size = new System.Drawing.Size(308, 62);
            tableLayout.ResumeLayout(false);
            tableLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Wizard.Controls.RedButton btnView;
        private System.Windows.Forms.Label lblMessage;
    }
}
