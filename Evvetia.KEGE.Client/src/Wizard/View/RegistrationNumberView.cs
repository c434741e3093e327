/*
 * A Windows Forms wizard step that collects a 13-digit registration number in three numeric boxes
 * holding 1, 6 and 6 characters. Typing, arrow keys and a Ctrl+V paste into the first box spread
 * the digits and move focus across the boxes. Every text change re-checks the lengths and shows
 * the Next button only when all three boxes are full. ValidateForm overrides the base check and
 * tests the concatenated Barcode for emptiness, length, digits and a CalcParity check digit. The
 * finish label saves auditorium info, asks for confirmation, stores a new wizard step and raises
 * CloseExam.
 */
using System;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Controls;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Loggers;

namespace Evvetia.KEGE.Client.Wizard.View
{
	public class RegistrationNumberView : WizardViewBase, IRegistrationNumberView, IWizardView
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pn_registrationDataContainer;
		private System.Windows.Forms.Label lbl_Title;
		private NumericTextBox tb_Number3;
		private NumericTextBox tb_Number2;
		private NumericTextBox tb_Number1;
		private System.Windows.Forms.Panel panel7;
		private ColoredButton btn_Start;
		private System.Windows.Forms.Panel panelBody;
		private System.Windows.Forms.Panel parentPanel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label linkLabel1;
		private System.Windows.Forms.Label lb_error;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblTitle;
		private GradientPanel gradientPanel1;
		private System.Windows.Forms.Label lblFinishExam;

		private string Title = "Единый государственный экзамен\n{0}";

		/// <summary>
		/// The three events start with empty delegates, so raising them with no subscribers does
		/// not throw.
		/// </summary>
		public event Action OnStartExam = delegate { };

		public event Action Next = delegate { };

		public event Action CloseExam = delegate { };

		public RegistrationNumberView()
		{
			// This must run first because the lines below use controls that it creates.
			InitializeComponent();
			// This replaces the designer size with the primary screen's working area.
			this.pn_registrationDataContainer.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Size.Width, Screen.PrimaryScreen.WorkingArea.Size.Height);
			this.panelBody.Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Size.Width, Screen.PrimaryScreen.WorkingArea.Size.Height);
			// These handlers also run when code sets Text, as the paste handler does, so a paste
			// re-checks the button and may move focus.
			this.tb_Number1.TextChanged += new System.EventHandler(NumberValidate);
			this.tb_Number2.TextChanged += new System.EventHandler(NumberValidate);
			this.tb_Number3.TextChanged += new System.EventHandler(NumberValidate);
			this.tb_Number1.KeyDown += NumberKeyDown;
			this.tb_Number2.KeyDown += NumberKeyDown;
			this.tb_Number3.KeyDown += NumberKeyDown;
			this.Load += delegate
			{
				// The service is resolved from the container on every Load.
				var svc = AutofacBuilder.Get<IVoiceDatasourceService>();
				// A journal entry is written every time the view loads.
				svc.SaveJournal(ActionEnum.ScanRegistrationNumber.Set(1));
			};
			this.lbl_Title.Text = "Введите номер вашего бланка регистрации";
		}

		/// <summary>
		/// The \n in the format puts subjectName on the second line of the heading.
		/// </summary>
		public void ClearForm(string subjectName)
		{
			Core.Loggers.Events.GetAuditoriumInfo();
			this.lblTitle.Text = string.Format("Единый государственный экзамен\n{0}", subjectName);
		}

		/// <summary>
		/// The parts are joined in box order, so "4", "019328" and "070479" give "4019328070479".
		/// An empty box shortens the result.
		/// </summary>
		public string Barcode
		{
			get
			{
				return this.tb_Number1.Text + this.tb_Number2.Text + this.tb_Number3.Text;
			}
		}

		/// <summary>
		/// This explicit implementation passes the interface property straight to the control's own
		/// Visible.
		/// </summary>
		bool IWizardView.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}

		private void NumberValidate(object sender, System.EventArgs e)
		{
			// The button appears only when the parts are 1, 6 and 6 characters long. Digits and
			// the check digit are checked only in ValidateForm.
			this.btn_Start.Visible = this.tb_Number1.Text.Length == 1 && this.tb_Number2.Text.Length == 6 && this.tb_Number3.Text.Length == 6;
			// Filling a part moves focus to the next control in tab order.
			if ((sender is NumericTextBox t) && t.SelectionStart == t.MaxLength)
			{
				// With forward set to true, this follows tab order inside the parent panel.
				// TabIndex 4, 5 and 6 make the move go from the first box to the second and from
				// the second to the third.
				var nextControl = ((Control)sender).Parent.GetNextControl((Control)sender, true);
				if (nextControl != null)
				{
					nextControl.Focus();
				}
			}
		}

		/// <summary>
		/// Only Right at the end of the text and Left at its start are acted on. Every other key is
		/// left to the box.
		/// </summary>
		private void NumberKeyDown(object sender, KeyEventArgs e)
		{
			if ((sender is NumericTextBox t))
			{
				Control nextControl = null;
				// Arrows cross into the neighbouring part only from the text edge. Handled keeps
				// the caret from also moving.
				if ((e.KeyCode == Keys.Right) && (t.SelectionStart == t.Text.Length))
				{
					nextControl = ((Control)sender).Parent.GetNextControl((Control)sender, true);
				}
				else if ((e.KeyCode == Keys.Left) && (t.SelectionStart == 0))
				{
					// With false, the search goes backwards, so Left at the start of the second
					// box returns to the first.
					nextControl = ((Control)sender).Parent.GetNextControl((Control)sender, false);
				}

				if (nextControl != null)
				{
					nextControl.Focus();
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// The checks run in order and the first failure wins, so at most one problem is reported.
		/// The method returns true only for 13 digits whose last digit matches CalcParity.
		/// </summary>
		public override bool ValidateForm(bool showMessages)
		{
			var errorSb = new System.Text.StringBuilder();
			if (string.IsNullOrEmpty(this.tb_Number1.Text) || string.IsNullOrEmpty(this.tb_Number2.Text) || string.IsNullOrEmpty(this.tb_Number3.Text))
			{
				errorSb.Append("Не указан номер бланка регистрации");
			}
			else if (this.tb_Number1.Text.Length != 1 || this.tb_Number2.Text.Length != 6 || this.tb_Number3.Text.Length != 6)
			{
				errorSb.Append("Не полностью указан номер бланка регистрации");
			}
			else
			{
				// The length checks have already passed, so this test only rejects non-digit
				// characters in the 13.
				var regexObj = new System.Text.RegularExpressions.Regex(@"^\d+$");
				if (!regexObj.Match(this.Barcode).Success)
				{
					errorSb.Append("Номер бланка регистрации должен содержать только цифры");
				}
				else
				{
					// CalcParity reads only the first 12 characters. The checks above guarantee at
					// least that many digits.
					var parity = CalcParity(this.Barcode);
					// The 13th character is the check digit and must equal the digit computed over
					// the first twelve.
					if (this.Barcode.Length != 13 || this.Barcode.Substring(12) != parity.ToString())
					{
						// Unlike the errors collected below, this one is always shown, even when
						// showMessages is false, and it returns without the summary prefix.
						this.Logger.Info("Введён некорректный номер бланка регистрации {0}.", Barcode);
						MessageBox.Show("Введён некорректный номер бланка регистрации.\nПроверьте правильность номера и повторите попытку.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return false;
					}
				}
			}
			if (errorSb.Length > 0)
			{
				// showMessages controls only this summary dialog. The method returns false whether
				// or not the dialog is shown.
				errorSb.Insert(0, "Не все обязательные действия были выполнены:\n\n");
				if (showMessages)
				{
					MessageBox.Show(this, errorSb.ToString(), "Проверка выполнения действий на форме", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				return false;
			}
			else
			{
				return true;
			}
		}

		// пример вызова: int Parity = CalcParity("401932807047");
		// входное поле message должно содержать 12 цифр (номера)
		public static int CalcParity(string message)
		{
			int iRez = 0;
			int iParity = 0;
			// Weights alternate 1 and 3 over exactly the first 12 characters. For "401932807047"
			// the weighted sum is 81 and the check digit is 9. The input must hold at least 12
			// digit characters, or the indexing or conversion throws.
			int[] K = new int[12] { 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3 };
			for (int i = 0; i < 12; i++)
			{
				// Each character is converted on its own, so any non-digit makes Convert.ToInt32
				// throw a FormatException.
				iRez += Convert.ToInt32(message[i].ToString()) * K[i];
			}
			// A sum of 81 gives 10 - 1 = 9; a sum that is a multiple of 10 gives 10, which is
			// mapped to 0 below, so the result is always one digit.
			iParity = 10 - (iRez % 10);
			// "000000000000" sums to 0, so 10 - 0 gives 10, and that is turned into 0 here.
			if (iParity == 10)
			{
				iParity = 0;
			}
			return iParity;
		}

		/// <summary>
		/// Only a paste into the first box is handled. On key release the joined number is split
		/// across all three boxes.
		/// </summary>
		private void tb_Number1_KeyUp(object sender, KeyEventArgs e)
		{
			if ((e.Control) && (e.KeyCode == Keys.V))
			{
				var clipboard = Clipboard.GetText();
				if (!string.IsNullOrEmpty(clipboard))
				{
					// A pasted "4019328070479" splits into "4", "019328" and "070479". Characters
					// past 13 are dropped.
					this.tb_Number1.Text = clipboard.Substring(0, 1);
					// A 4-character paste "4019" gives min(3, 6) = 3, so the second box gets
					// "019". A 1-character paste gives 0 and an empty box.
					var num2length = Math.Min(clipboard.Length - 1, 6);
					// Clearing first makes the next assignment raise TextChanged even when the
					// text is unchanged, so NumberValidate runs again.
					this.tb_Number2.Text = "";
					this.tb_Number2.Text = clipboard.Substring(1, num2length);
					// For clipboard text shorter than 7 characters this is negative, so the third
					// part stays empty.
					num2length = Math.Min(clipboard.Length - 7, 6);
					this.tb_Number3.Text = "";
					if (num2length >= 0)
					{
						// A 10-character paste "4019328070" gives min(3, 6) = 3, so the third box
						// gets "070".
						this.tb_Number3.Text = clipboard.Substring(7, num2length);
					}
				}
			}
		}

		/// <summary>
		/// The button is visible only when all three boxes are full. Only the Next event is raised
		/// here.
		/// </summary>
		private void btn_Start_Click(object sender, EventArgs e)
		{
			this.Next();
		}

		private void linkLabel1_Click(object sender, EventArgs e)
		{
			// The using block disposes the modal dialog after it closes.
			using (var dialog = new RegistrationNumberInfoForm())
			{
				dialog.ShowDialog(this);
			}
		}

		private void lblFinishExam_Click(object sender, EventArgs e)
		{
			var info = Core.Loggers.Events.GetAuditoriumInfo();
			// The info is saved before the dialog is shown.
			Core.Loggers.Events.SaveAuditoriumInfo(info, true);
			using (var dialog = new TerminationExamForm())
			{
				// Any result other than OK leaves the stored step as it was. The first save has
				// already happened by then.
				if (dialog.ShowDialog(this.ParentForm) == DialogResult.OK)
				{
					// The stored step is changed to SaveResultsPresenter before CloseExam is
					// raised.
					info.CurrentWizardStep = typeof(SaveResultsPresenter).FullName;
					Core.Loggers.Events.SaveAuditoriumInfo(info, true);
					this.CloseExam();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The boxes' MaxLength values of 1, 6 and 6 match the length checks in ValidateForm, and
		/// btn_Start starts hidden. The first box's KeyUp handler is attached here, and the other
		/// box handlers are attached in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationNumberView));
			this.pn_registrationDataContainer = new System.Windows.Forms.Panel();
			this.panelBody = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblFinishExam = new System.Windows.Forms.Label();
			this.btn_Start = new ColoredButton();
			this.parentPanel = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.gradientPanel1 = new GradientPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.linkLabel1 = new System.Windows.Forms.Label();
			this.lbl_Title = new System.Windows.Forms.Label();
			this.tb_Number3 = new NumericTextBox();
			this.lb_error = new System.Windows.Forms.Label();
			this.tb_Number1 = new NumericTextBox();
			this.tb_Number2 = new NumericTextBox();
			this.pn_registrationDataContainer.SuspendLayout();
			this.panelBody.SuspendLayout();
			this.panel7.SuspendLayout();
			this.parentPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pn_registrationDataContainer
			// 
			this.pn_registrationDataContainer.BackColor = System.Drawing.Color.Transparent;
			this.pn_registrationDataContainer.Controls.Add(this.panelBody);
			this.pn_registrationDataContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pn_registrationDataContainer.Location = new System.Drawing.Point(0, 0);
			this.pn_registrationDataContainer.Name = "pn_registrationDataContainer";
			this.pn_registrationDataContainer.Padding = new System.Windows.Forms.Padding(10);
			this.pn_registrationDataContainer.Size = new System.Drawing.Size(1280, 696);
			this.pn_registrationDataContainer.TabIndex = 1;
			// 
			// panelBody
			// 
			this.panelBody.Controls.Add(this.panel7);
			this.panelBody.Controls.Add(this.parentPanel);
			this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBody.Location = new System.Drawing.Point(10, 10);
			this.panelBody.Margin = new System.Windows.Forms.Padding(0);
			this.panelBody.Name = "panelBody";
			this.panelBody.Padding = new System.Windows.Forms.Padding(6);
			this.panelBody.Size = new System.Drawing.Size(1260, 676);
			this.panelBody.TabIndex = 9;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.lblFinishExam);
			this.panel7.Controls.Add(this.btn_Start);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(6, 630);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(1248, 40);
			this.panel7.TabIndex = 1;
			// 
			// lblFinishExam
			// 
			this.lblFinishExam.AutoSize = true;
			this.lblFinishExam.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblFinishExam.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblFinishExam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(149)))), ((int)(((byte)(179)))));
			this.lblFinishExam.Location = new System.Drawing.Point(3, 15);
			this.lblFinishExam.Name = "lblFinishExam";
			this.lblFinishExam.Size = new System.Drawing.Size(133, 19);
			this.lblFinishExam.TabIndex = 82;
			this.lblFinishExam.TabStop = true;
			this.lblFinishExam.Text = "Завершить экзамен";
			this.lblFinishExam.Click += new System.EventHandler(this.lblFinishExam_Click);
			// 
			// btn_Start
			// 
			this.btn_Start.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Start.BackgroundImage")));
			this.btn_Start.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn_Start.ColorSchema = ColoredButton.ButtonColorEnum.Blue;
			this.btn_Start.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_Start.Dock = System.Windows.Forms.DockStyle.Right;
			this.btn_Start.FlatAppearance.BorderSize = 0;
			this.btn_Start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Start.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.btn_Start.ForeColor = System.Drawing.Color.White;
			this.btn_Start.Location = new System.Drawing.Point(1090, 0);
			this.btn_Start.Name = "btn_Start";
			this.btn_Start.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.btn_Start.Size = new System.Drawing.Size(158, 40);
			this.btn_Start.TabIndex = 9;
			this.btn_Start.Text = "Далее";
			this.btn_Start.UseVisualStyleBackColor = false;
			this.btn_Start.Visible = false;
			this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
			// 
			// parentPanel
			// 
			this.parentPanel.BackColor = System.Drawing.Color.Transparent;
			this.parentPanel.Controls.Add(this.panel1);
			this.parentPanel.Controls.Add(this.panel2);
			this.parentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.parentPanel.Location = new System.Drawing.Point(6, 6);
			this.parentPanel.Name = "parentPanel";
			this.parentPanel.Padding = new System.Windows.Forms.Padding(3);
			this.parentPanel.Size = new System.Drawing.Size(1248, 664);
			this.parentPanel.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.lblTitle);
			this.panel1.Controls.Add(this.gradientPanel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1242, 80);
			this.panel1.TabIndex = 13;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(38)))), ((int)(((byte)(38)))));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.lblTitle.Size = new System.Drawing.Size(1124, 77);
			this.lblTitle.TabIndex = 26;
			this.lblTitle.Text = "Единый государственный экзамен по предмету {0}";
			// 
			// gradientPanel1
			// 
			this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gradientPanel1.Location = new System.Drawing.Point(0, 77);
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(1242, 3);
			this.gradientPanel1.TabIndex = 27;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this.linkLabel1);
			this.panel2.Controls.Add(this.lbl_Title);
			this.panel2.Controls.Add(this.tb_Number3);
			this.panel2.Controls.Add(this.lb_error);
			this.panel2.Controls.Add(this.tb_Number1);
			this.panel2.Controls.Add(this.tb_Number2);
			this.panel2.Location = new System.Drawing.Point(233, 224);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(783, 264);
			this.panel2.TabIndex = 9;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(149)))), ((int)(((byte)(179)))));
			this.linkLabel1.Location = new System.Drawing.Point(156, 155);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(220, 19);
			this.linkLabel1.TabIndex = 80;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Расположение номера на бланке";
			this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
			// 
			// lbl_Title
			// 
			this.lbl_Title.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lbl_Title.AutoSize = true;
			this.lbl_Title.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
			this.lbl_Title.Location = new System.Drawing.Point(143, 27);
			this.lbl_Title.Name = "lbl_Title";
			this.lbl_Title.Size = new System.Drawing.Size(414, 28);
			this.lbl_Title.TabIndex = 2;
			this.lbl_Title.Text = "Введите номер вашего бланка регистрации";
			// 
			// tb_Number3
			// 
			this.tb_Number3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tb_Number3.BackColor = System.Drawing.Color.White;
			this.tb_Number3.Font = new System.Drawing.Font("Segoe UI Light", 56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.tb_Number3.Location = new System.Drawing.Point(426, 63);
			this.tb_Number3.MaxLength = 6;
			this.tb_Number3.MaxValue = 0;
			this.tb_Number3.Name = "tb_Number3";
			this.tb_Number3.NullValue = null;
			this.tb_Number3.Pattern = null;
			this.tb_Number3.Size = new System.Drawing.Size(213, 82);
			this.tb_Number3.TabIndex = 6;
			this.tb_Number3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_Number3.Value = 0;
			// 
			// lb_error
			// 
			this.lb_error.AutoSize = true;
			this.lb_error.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lb_error.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lb_error.ForeColor = System.Drawing.Color.Red;
			this.lb_error.Location = new System.Drawing.Point(0, 223);
			this.lb_error.Name = "lb_error";
			this.lb_error.Size = new System.Drawing.Size(97, 41);
			this.lb_error.TabIndex = 12;
			this.lb_error.Text = "label2";
			this.lb_error.Visible = false;
			// 
			// tb_Number1
			// 
			this.tb_Number1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tb_Number1.BackColor = System.Drawing.Color.White;
			this.tb_Number1.Font = new System.Drawing.Font("Segoe UI Light", 56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.tb_Number1.Location = new System.Drawing.Point(148, 63);
			this.tb_Number1.MaxLength = 1;
			this.tb_Number1.MaxValue = 0;
			this.tb_Number1.Name = "tb_Number1";
			this.tb_Number1.NullValue = null;
			this.tb_Number1.Pattern = null;
			this.tb_Number1.Size = new System.Drawing.Size(53, 82);
			this.tb_Number1.TabIndex = 4;
			this.tb_Number1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_Number1.Value = 0;
			this.tb_Number1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_Number1_KeyUp);
			// 
			// tb_Number2
			// 
			this.tb_Number2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tb_Number2.BackColor = System.Drawing.Color.White;
			this.tb_Number2.Font = new System.Drawing.Font("Segoe UI Light", 56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.tb_Number2.Location = new System.Drawing.Point(207, 63);
			this.tb_Number2.MaxLength = 6;
			this.tb_Number2.MaxValue = 0;
			this.tb_Number2.Name = "tb_Number2";
			this.tb_Number2.NullValue = null;
			this.tb_Number2.Pattern = null;
			this.tb_Number2.Size = new System.Drawing.Size(213, 82);
			this.tb_Number2.TabIndex = 5;
			this.tb_Number2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_Number2.Value = 0;
			// 
			// RegistrationNumberView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.Controls.Add(this.pn_registrationDataContainer);
			this.Name = "RegistrationNumberView";
			this.Size = new System.Drawing.Size(1280, 696);
			this.pn_registrationDataContainer.ResumeLayout(false);
			this.panelBody.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.parentPanel.ResumeLayout(false);
			this.parentPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
