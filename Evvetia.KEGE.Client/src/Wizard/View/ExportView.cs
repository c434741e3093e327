/*
 * Runs the export step of a WinForms wizard. Export of participants' saved answers is allowed only
 * when three conditions hold: the answer check on a flash drive has passed or been skipped, a
 * certificate package is loaded, and a token has been validated. The view raises OnCheckWorks,
 * OnExport, OnSaveErrors and OnBack for its subscriber, which sends state back through Report,
 * SetCertPackageState, ResetCheckResults and ClearCheckTokenStatus. The shared state lives in
 * _checkResults, _packageIsLoaded, _tokenChecked and _checkedDrive. After each change,
 * SetCheckTokenEnable and SetExportEnabled run again so the token control, the button borders and
 * the Export button match that state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Evvetia.Common.Dialog;
using Evvetia.Common.WMI;
using Evvetia.KEGE.Client.Dto;
using Evvetia.KEGE.Client.Wizard.Controls;
using Ookii.Dialogs.WinForms;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.KEGE.Client.Wizard.View
{
	internal class ExportView : WizardViewBase, IExportView

	{
		#region Fields
		/// <summary>
		/// One entry per checked answer; a true Value marks a failed check. Null or an empty list
		/// means nothing has been checked yet.
		/// </summary>
		List<KeyValuePair<Tuple<Answer, string, string, string>, bool>> _checkResults = null;
		/// <summary>
		/// Set only by SetCertPackageState. Both the token control's Enabled state and the Export
		/// button depend on it.
		/// </summary>
		bool _packageIsLoaded = false;
		/// <summary>
		/// Written only by UpdateTokenState, which means it is true only after the latest token
		/// message had STATUS_OK.
		/// </summary>
		bool _tokenChecked = false;
		/// <summary>
		/// Holds a drive only after a check with no errors, so Export can reuse it without asking
		/// for the drive again.
		/// </summary>
		DriveInfo _checkedDrive = null;
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel mainPanel;
		private System.Windows.Forms.TableLayoutPanel chkPackagePanel;
		private RedButton btnCheckAnswers;
		private System.Windows.Forms.TableLayoutPanel pnlToken;
		private RedButton btnCertPackage;
		private System.Windows.Forms.PropertyGrid pgInfo;
		private System.Windows.Forms.ListBox ListBoxReport;
		private System.Windows.Forms.LinkLabel lnkSaveErrors;
		private System.Windows.Forms.CheckBox chkCheckWorks;
		private CoTableLayoutPanel pnlControl;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnExport;
		private TokenValidationControl tokenValidationCtrl;
		private System.Windows.Forms.Panel pnlCheckWorksStatus;
		private System.Windows.Forms.Panel pnlCheckTokenStatus;
		private System.Windows.Forms.Panel split;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Panel panel1;
		#endregion

		public event Action OnBack;
		public event Action<DriveInfo> OnCheckWorks;
		public event Action<DriveInfo> OnExport;
		public event Action<IEnumerable<ExpotExamItem>, string> OnSaveErrors;

		public bool DisableCheckExport
		{
			// True when the user has ticked the box that skips the answer check.
			get { return chkCheckWorks.Checked; }
		}

		public Kege.Datasource.Data.ExamInfo ExamInfo { get; set; }

		public ExportView()
		{
			// This must run before the handlers below are attached, because they use controls that
			// InitializeComponent creates.
			InitializeComponent();
			lnkSaveErrors.Visible = false;
			OnViewLoad += () =>
			{
				btnCheckAnswers.Size = btnCertPackage.Size = new System.Drawing.Size(277, 36);
			};

			// Both token callbacks go through UpdateTokenState. Every message from the token
			// control therefore updates _tokenChecked and the Export button, not just the status
			// text.
			tokenValidationCtrl.TokenValidated += () =>
			{
				UpdateTokenState(CheckRuleResult.STATUS_OK, "Токен проверен! Не извлекайте токен члена ГЭК из компьютера до окончания процесса экспорта данных.");
			};

			tokenValidationCtrl.SetMessage += (t) =>
			{
				UpdateTokenState(t.CheckResult, t.ToString());
			};
		}

		/// <summary>
		/// Обработчик вызова события Onload
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Each time the view loads, earlier answer results are dropped, so the status panel
			// starts at the RAW prompt and the token control is re-evaluated.
			ResetCheckResults();
		}

		/// <summary>
		/// Обновить состояние окна проверки токена
		/// </summary>
		private void UpdateTokenState(CheckRuleResult state, string message)
		{
			// Only STATUS_OK sets the flag. Any other message from the token control clears it and
			// disables Export.
			_tokenChecked = state == CheckRuleResult.STATUS_OK;
			// The old status control is removed first, so the panel holds one status at a time.
			pnlCheckTokenStatus.Controls.Clear();
			var status = new EvvetiaDecryptstatus()
			{
				Message = message,
				Status = state
			};
			// The status is 100 px wider than its measured text and at least 18 px high.
			status.Size = new System.Drawing.Size((int)status.GetSizeF().Width + 100, Math.Max((int)status.GetSizeF().Height + 2, 18));
			pnlCheckTokenStatus.Controls.Add(status);
			// Export is re-evaluated here because _tokenChecked may have just changed.
			SetExportEnabled();
		}

		/// <summary>
		/// True when the check is skipped, or when there is at least one result and none failed. An
		/// empty result list counts as not checked.
		/// </summary>
		private bool WorksChecked()
		{
			// A ticked skip box makes this true even when _checkResults holds failed entries.
			if (chkCheckWorks.Checked)
			{
				return true;
			}
			else
			{
				if (_checkResults != null && _checkResults.Any())
				{
					return _checkResults.All(i => !i.Value);
				}
				return false;
			}
		}

		/// <summary>
		/// Обновить состояние проверки токена
		/// </summary>
		private void SetCheckTokenEnable()
		{
			// The token can only be validated after the certificate package is loaded and the
			// answers have passed or been skipped.
			tokenValidationCtrl.Enabled = _packageIsLoaded && WorksChecked();
		}

		/// <summary>
		/// Обновить состояние проверки выгружаемой папки
		/// </summary>
		private void UpdateCheckState()
		{
			// As with the token panel, the previous status is removed before the new one is added.
			pnlCheckWorksStatus.Controls.Clear();
			// RAW when nothing has been checked, STATUS_OK when every entry passed, and
			// STATUS_ERROR when any entry failed.
			var checkedStatus = _checkResults == null || !_checkResults.Any() ? CheckRuleResult.RAW :
				_checkResults.All(i => !i.Value) ? CheckRuleResult.STATUS_OK : CheckRuleResult.STATUS_ERROR;
			var message = checkedStatus == CheckRuleResult.STATUS_ERROR ? "Ошибка! Выполните сохранение поврежденных ответов повторно." :
				checkedStatus == CheckRuleResult.STATUS_OK ? "Ответы проверены! Не извлекайте флеш-накопитель до окончания процесса экспорта данных." :
				"Подключите флеш-накопитель с ответами участников и нажмите кнопку \"Проверить сохраненные ответы\".";
			var status = new EvvetiaDecryptstatus()
			{
				Message = message,
				Status = checkedStatus
			};

			// The same sizing rule as the token status. For example, text measured at 300 x 14
			// gives a status of 400 x 18.
			status.Size = new System.Drawing.Size((int)status.GetSizeF().Width + 100, Math.Max((int)status.GetSizeF().Height + 2, 18));
			pnlCheckWorksStatus.Controls.Add(status);
			// Export depends on the answer results, so the button state is refreshed after every
			// status change.
			SetExportEnabled();
		}

		/// <summary>
		/// Вывести сообщения в список
		/// </summary>
		public void Report(DriveInfo drive, IEnumerable<KeyValuePair<Tuple<Answer, string, string, string>, bool>> source)
		{
			// The results are copied into a list so the later enumerations all see the same items.
			_checkResults = source.ToList();
			ListBoxReport.Items.Clear();
			foreach (KeyValuePair<Tuple<Answer, string, string, string>, bool> item in _checkResults)
			{
				// The failed flag comes from the pair's Value. Of the tuple, only the answer's
				// FileName, Item2 and Item3 are used here.
				ItemReport report = new ItemReport(item.Key.Item1.FileName, item.Key.Item2, item.Key.Item3, item.Value);
				if (!report.HasError)
				{
					// Fields are zero-padded for display. For example, Region 7 gives "07", Ppe 5
					// gives "005" and AuditoriumNumber 12 gives "0012".
					ExpotExamItem e = new ExpotExamItem()
					{
						Region = $"{item.Key.Item1.Region:00}",
						Ppe = $"{item.Key.Item1.Ppe:000}",
						Auditorium = $"{item.Key.Item1.WorkstationExam.AuditoriumNumber:0000}",
						Place = $"{item.Key.Item1.WorkstationExam.Place:000}",
						Date = $"{item.Key.Item1.ExamDate:dd.MM.yyyy}",
						Subject = $"{item.Key.Item1.Subject:00}",
					};
					// Only entries without an error receive exam details. Error entries keep
					// whatever ExamItem ItemReport gives them.
					report.ExamItem = e;
				}
				ListBoxReport.Items.Add(report);
			}
			// Setting SelectedIndex raises SelectedIndexChanged, so pgInfo shows the first entry's
			// details straight away.
			if (ListBoxReport.Items.Count > 0)
			{
				ListBoxReport.SelectedIndex = 0;
			}
			// The error flag is read from the built report items rather than from _checkResults.
			bool hasError = ListBoxReport.Items.OfType<ItemReport>().Any(r => r.HasError);
			// A drive whose check found any error is not kept, so Export will ask for the drive
			// again.
			_checkedDrive = hasError == false ? drive : null;

			lnkSaveErrors.Visible = false;
			// UpdateCheckState ends by calling SetExportEnabled, so the Export button reflects the
			// new results.
			SetCheckTokenEnable();
			// SetCheckTokenEnable runs first so the token control reflects the new results before
			// the status and Export are redrawn.
			UpdateCheckState();
		}

		/// <summary>
		/// Сбросить результаты проверки работ участников
		/// </summary>
		public void ResetCheckResults()
		{
			// This clears only the answer check. The package and token state are kept.
			_checkResults = null;
			_checkedDrive = null;
			pgInfo.SelectedObject = null;
			ListBoxReport.Items.Clear();
			UpdateCheckState();
			SetCheckTokenEnable();
		}

		/// <summary>
		/// Восстановить значение пропуска проверки ответов перед экспортом
		/// </summary>
		public void ResetSkipCheckAnswers()
		{
			// If the box was ticked, unticking it raises CheckedChanged, which re-runs both enable
			// checks.
			chkCheckWorks.Checked = false;
		}

		/// <summary>
		/// Сбросить состояние проверки токена
		/// </summary>
		public void ClearCheckTokenStatus()
		{
			pnlCheckTokenStatus.Controls.Clear();
			// The token control is set up again before the RAW state is applied. That state clears
			// _tokenChecked and disables Export.
			tokenValidationCtrl.Setup();
			tokenValidationCtrl.IgnoreKey = true;
			tokenValidationCtrl.LoadContainer = true;
			UpdateTokenState(CheckRuleResult.RAW, "Подключите токен члена ГЭК и нажмите кнопку \"Обновить информацию о токене\".");
		}

		/// <summary>
		/// Обновим состояние ввода пакета сертификатов
		/// </summary>
		public void SetCertPackageState(bool isLoaded)
		{
			// The red border marks the package as still needed. It clears once
			// SetCertPackageState(true) is called.
			btnCertPackage.BorderColor = isLoaded ? System.Drawing.Color.Transparent : System.Drawing.Color.Red;
			_packageIsLoaded = isLoaded;
			SetCheckTokenEnable();
		}

		private void ListBoxReport_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The type pattern skips a null selection, such as after the list is cleared.
			if (ListBoxReport.SelectedItem is ItemReport listBoxItem)
			{
				pgInfo.SelectedObject = listBoxItem.ExamItem;
			}
		}

		private void SaveErrors()
		{
			// The filter limits the dialog to .txt files, and the chosen path is passed on
			// unchanged.
			var saveFileDialog = new SaveFileDialog() { Filter = "(*.txt)|*.txt" };
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Only the report items flagged with errors are passed on with the chosen file
				// name.
				OnSaveErrors(ListBoxReport.Items.OfType<ItemReport>().Where(i => i.HasError).Select(s => s.ExamItem), saveFileDialog.FileName);
			}
		}

		private void lnkSaveErrors_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SaveErrors();
		}

		private void btnCheckAnswers_Click(object sender, EventArgs e)
		{
			// The same drive dialog is used in btnExport_Click.
			SelectDriveDialog selectDrive = new SelectDriveDialog()
			{
				ErrorInfo = "вставьте флеш-карту, на которой находятся сохранённые ответы участников",
				HeaderText = "Выберите флеш-накопитель, на котором сохранены данные."
			};
			if (selectDrive.ShowDialog(ParentForm) == DialogResult.OK)
			{
				// A confirmed dialog with no drive selected raises nothing.
				if (!string.IsNullOrEmpty(selectDrive.SelectedDrive))
				{
					// DriveFolder.Get turns the selected drive string into the DriveInfo sent with
					// the event.
					OnCheckWorks?.Invoke(DriveFolder.Get(selectDrive.SelectedDrive));
				}
			}
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// With no subscriber, the click does nothing.
			OnBack?.Invoke();
		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			DriveInfo drive;

			// The remembered drive is used only when the check is not skipped. Otherwise the user
			// picks a drive, and a cancel or an empty choice raises no event.
			if (chkCheckWorks.Checked == false && _checkedDrive != null)
			{
				drive = _checkedDrive;
			}
			else
			{
				SelectDriveDialog selectDrive = new SelectDriveDialog()
				{
					ErrorInfo = "вставьте флеш-карту, на которой находятся сохранённые ответы участников",
					HeaderText = "Выберите флеш-накопитель, на котором сохранены данные."
				};
				if (selectDrive.ShowDialog(ParentForm) == DialogResult.OK)
				{
					if (!string.IsNullOrEmpty(selectDrive.SelectedDrive))
					{
						drive = DriveFolder.Get(selectDrive.SelectedDrive);
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}
			}

			// Reached only with a drive set, either the remembered one or a freshly selected one.
			OnExport?.Invoke(drive);
		}

		/// <summary>
		/// Ticking or unticking the skip box changes both the token gate and the Export gate, so
		/// both are recomputed.
		/// </summary>
		private void chkCheckWorks_CheckedChanged(object sender, System.EventArgs e)
		{
			SetCheckTokenEnable();
			SetExportEnabled();
		}

		private void SetExportEnabled()
		{
			// Export needs three things: a passed or skipped answer check, a loaded package and a
			// validated token.
			var read = _checkResults != null && _checkResults.Any() && _checkResults.All(i => !i.Value);
			// valid combines the answer gate with the package and token flags that follow. Any
			// false flag disables Export.
			bool valid = chkCheckWorks.Checked || (_checkResults != null && read);
			valid &= _packageIsLoaded;
			valid &= _tokenChecked;
			// The check button keeps a red border until the answers pass or the check is skipped.
			btnCheckAnswers.BorderColor = chkCheckWorks.Checked || read ? System.Drawing.Color.Transparent : System.Drawing.Color.Red;
			btnExport.Enabled = valid;
			// Light green marks the Export button as ready. Otherwise it takes the default control
			// colour.
			btnExport.BackColor = valid ? System.Drawing.Color.FromArgb(192, 255, 192) : System.Drawing.SystemColors.Control;
		}

		private void btnCertPackage_Click(object sender, EventArgs e)
		{
			// The dialog result is not used here. Package state changes only through
			// SetCertPackageState.
			using (var dlg = new CertPackageDlg())
			{
				dlg.ShowDialog(ParentForm);
			}
		}

		/// <summary>
		/// Explicit implementation that forwards to the control's own Visible property, so the
		/// wizard can show and hide the step.
		/// </summary>
		bool IWizardView.Visible
		{
			get { return this.Visible; }
			set { this.Visible = value; }
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container when there is one, then lets the base class dispose
			// the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout in mainPanel, a grid with two columns (70/30) and nine rows. From top
		/// to bottom the rows hold an intro label, the check button with its status, a label, the
		/// token row with its status, a label, and a stretching row with the report list on the
		/// left and the property grid on the right. They are followed by a 35 px row for the skip
		/// checkbox and save link, a 2 px grey divider and the Back/Export button bar. Layout is
		/// suspended while the controls are added and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label3;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportView));
			this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
			this.chkPackagePanel = new System.Windows.Forms.TableLayoutPanel();
			this.pnlCheckWorksStatus = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnCheckAnswers = new RedButton();
			this.pnlToken = new System.Windows.Forms.TableLayoutPanel();
			this.btnCertPackage = new RedButton();
			this.tokenValidationCtrl = new TokenValidationControl();
			this.pnlCheckTokenStatus = new System.Windows.Forms.Panel();
			this.pgInfo = new System.Windows.Forms.PropertyGrid();
			this.ListBoxReport = new System.Windows.Forms.ListBox();
			this.lnkSaveErrors = new System.Windows.Forms.LinkLabel();
			this.chkCheckWorks = new System.Windows.Forms.CheckBox();
			this.pnlControl = new CoTableLayoutPanel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.split = new System.Windows.Forms.Panel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			this.mainPanel.SuspendLayout();
			this.chkPackagePanel.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnlToken.SuspendLayout();
			this.pnlControl.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			this.mainPanel.SetColumnSpan(label1, 2);
			label1.Dock = System.Windows.Forms.DockStyle.Fill;
			label1.Font = new System.Drawing.Font("Tahoma", 9F);
			label1.Location = new System.Drawing.Point(4, 6);
			label1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(1250, 36);
			label1.TabIndex = 0;
			label1.Text = resources.GetString("label1.Text");
			// 
			// label2
			// 
			label2.AutoSize = true;
			this.mainPanel.SetColumnSpan(label2, 2);
			label2.Dock = System.Windows.Forms.DockStyle.Fill;
			label2.Font = new System.Drawing.Font("Tahoma", 9F);
			label2.Location = new System.Drawing.Point(4, 169);
			label2.Margin = new System.Windows.Forms.Padding(4, 12, 4, 6);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(1250, 54);
			label2.TabIndex = 2;
			label2.Text = resources.GetString("label2.Text");
			// 
			// label3
			// 
			label3.AutoSize = true;
			this.mainPanel.SetColumnSpan(label3, 2);
			label3.Dock = System.Windows.Forms.DockStyle.Fill;
			label3.Font = new System.Drawing.Font("Tahoma", 9F);
			label3.Location = new System.Drawing.Point(4, 330);
			label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(1250, 36);
			label3.TabIndex = 5;
			label3.Text = resources.GetString("label3.Text");
			// 
			// mainPanel
			// 
			this.mainPanel.AutoSize = true;
			this.mainPanel.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.mainPanel.ColumnCount = 2;
			this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
			this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.mainPanel.Controls.Add(label1, 0, 0);
			this.mainPanel.Controls.Add(label2, 0, 2);
			this.mainPanel.Controls.Add(this.chkPackagePanel, 0, 1);
			this.mainPanel.Controls.Add(this.pnlToken, 0, 3);
			this.mainPanel.Controls.Add(label3, 0, 4);
			this.mainPanel.Controls.Add(this.pgInfo, 1, 5);
			this.mainPanel.Controls.Add(this.lnkSaveErrors, 1, 6);
			this.mainPanel.Controls.Add(this.chkCheckWorks, 0, 6);
			this.mainPanel.Controls.Add(this.pnlControl, 0, 8);
			this.mainPanel.Controls.Add(this.split, 0, 7);
			this.mainPanel.Controls.Add(this.panel1, 0, 5);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.RowCount = 9;
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.mainPanel.Size = new System.Drawing.Size(1258, 729);
			this.mainPanel.TabIndex = 0;
			// 
			// chkPackagePanel
			// 
			this.chkPackagePanel.AutoSize = true;
			this.chkPackagePanel.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.chkPackagePanel.ColumnCount = 1;
			this.mainPanel.SetColumnSpan(this.chkPackagePanel, 2);
			this.chkPackagePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.chkPackagePanel.Controls.Add(this.pnlCheckWorksStatus, 0, 1);
			this.chkPackagePanel.Controls.Add(this.panel2, 0, 0);
			this.chkPackagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkPackagePanel.Location = new System.Drawing.Point(4, 52);
			this.chkPackagePanel.Margin = new System.Windows.Forms.Padding(4);
			this.chkPackagePanel.Name = "chkPackagePanel";
			this.chkPackagePanel.RowCount = 2;
			this.chkPackagePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.chkPackagePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
			this.chkPackagePanel.Size = new System.Drawing.Size(1250, 101);
			this.chkPackagePanel.TabIndex = 3;
			// 
			// pnlCheckWorksStatus
			// 
			this.pnlCheckWorksStatus.BackColor = System.Drawing.Color.White;
			this.pnlCheckWorksStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.chkPackagePanel.SetColumnSpan(this.pnlCheckWorksStatus, 2);
			this.pnlCheckWorksStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCheckWorksStatus.Font = new System.Drawing.Font("Tahoma", 9F);
			this.pnlCheckWorksStatus.Location = new System.Drawing.Point(4, 56);
			this.pnlCheckWorksStatus.Margin = new System.Windows.Forms.Padding(4);
			this.pnlCheckWorksStatus.Name = "pnlCheckWorksStatus";
			this.pnlCheckWorksStatus.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.pnlCheckWorksStatus.Size = new System.Drawing.Size(1242, 41);
			this.pnlCheckWorksStatus.TabIndex = 5;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnCheckAnswers);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1250, 48);
			this.panel2.TabIndex = 2;
			// 
			// btnCheckAnswers
			// 
			this.btnCheckAnswers.BorderColor = System.Drawing.Color.Red;
			this.btnCheckAnswers.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.btnCheckAnswers.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnCheckAnswers.Location = new System.Drawing.Point(4, 4);
			this.btnCheckAnswers.Margin = new System.Windows.Forms.Padding(4);
			this.btnCheckAnswers.Name = "btnCheckAnswers";
			this.btnCheckAnswers.Size = new System.Drawing.Size(277, 36);
			this.btnCheckAnswers.TabIndex = 0;
			this.btnCheckAnswers.Text = "Проверить сохраненные ответы";
			this.btnCheckAnswers.UseVisualStyleBackColor = false;
			this.btnCheckAnswers.Click += new System.EventHandler(this.btnCheckAnswers_Click);
			// 
			// pnlToken
			// 
			this.pnlToken.AutoSize = true;
			this.pnlToken.ColumnCount = 2;
			this.mainPanel.SetColumnSpan(this.pnlToken, 2);
			this.pnlToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pnlToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.pnlToken.Controls.Add(this.btnCertPackage, 1, 0);
			this.pnlToken.Controls.Add(this.tokenValidationCtrl, 0, 0);
			this.pnlToken.Controls.Add(this.pnlCheckTokenStatus, 0, 1);
			this.pnlToken.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlToken.Location = new System.Drawing.Point(4, 233);
			this.pnlToken.Margin = new System.Windows.Forms.Padding(4);
			this.pnlToken.Name = "pnlToken";
			this.pnlToken.RowCount = 2;
			this.pnlToken.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlToken.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlToken.Size = new System.Drawing.Size(1250, 93);
			this.pnlToken.TabIndex = 4;
			// 
			// btnCertPackage
			// 
			this.btnCertPackage.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.btnCertPackage.BorderColor = System.Drawing.Color.Red;
			this.btnCertPackage.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.btnCertPackage.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCertPackage.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnCertPackage.Location = new System.Drawing.Point(969, 4);
			this.btnCertPackage.Margin = new System.Windows.Forms.Padding(4);
			this.btnCertPackage.Name = "btnCertPackage";
			this.btnCertPackage.Size = new System.Drawing.Size(277, 36);
			this.btnCertPackage.TabIndex = 2;
			this.btnCertPackage.Text = "Пакет сертификатов";
			this.btnCertPackage.UseVisualStyleBackColor = false;
			this.btnCertPackage.Click += new System.EventHandler(this.btnCertPackage_Click);
			// 
			// tokenValidationCtrl
			// 
			this.tokenValidationCtrl.AutoSize = true;
			this.tokenValidationCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tokenValidationCtrl.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.tokenValidationCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tokenValidationCtrl.Font = new System.Drawing.Font("Tahoma", 9F);
			this.tokenValidationCtrl.IgnoreKey = false;
			this.tokenValidationCtrl.Location = new System.Drawing.Point(3, 4);
			this.tokenValidationCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 4, 4);
			this.tokenValidationCtrl.Name = "tokenValidationCtrl";
			this.tokenValidationCtrl.Size = new System.Drawing.Size(958, 36);
			this.tokenValidationCtrl.TabIndex = 3;
			// 
			// pnlCheckTokenStatus
			// 
			this.pnlCheckTokenStatus.BackColor = System.Drawing.Color.White;
			this.pnlCheckTokenStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlToken.SetColumnSpan(this.pnlCheckTokenStatus, 2);
			this.pnlCheckTokenStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCheckTokenStatus.Font = new System.Drawing.Font("Tahoma", 9F);
			this.pnlCheckTokenStatus.Location = new System.Drawing.Point(4, 48);
			this.pnlCheckTokenStatus.Margin = new System.Windows.Forms.Padding(4);
			this.pnlCheckTokenStatus.Name = "pnlCheckTokenStatus";
			this.pnlCheckTokenStatus.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.pnlCheckTokenStatus.Size = new System.Drawing.Size(1242, 41);
			this.pnlCheckTokenStatus.TabIndex = 4;
			// 
			// pgInfo
			// 
			this.pgInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgInfo.Font = new System.Drawing.Font("Tahoma", 9F);
			this.pgInfo.HelpVisible = false;
			this.pgInfo.Location = new System.Drawing.Point(884, 370);
			this.pgInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
			this.pgInfo.Name = "pgInfo";
			this.pgInfo.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.pgInfo.Size = new System.Drawing.Size(370, 261);
			this.pgInfo.TabIndex = 7;
			this.pgInfo.ToolbarVisible = false;
			// 
			// ListBoxReport
			// 
			this.ListBoxReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ListBoxReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListBoxReport.Font = new System.Drawing.Font("Tahoma", 9F);
			this.ListBoxReport.FormattingEnabled = true;
			this.ListBoxReport.ItemHeight = 18;
			this.ListBoxReport.Location = new System.Drawing.Point(0, 0);
			this.ListBoxReport.Margin = new System.Windows.Forms.Padding(0);
			this.ListBoxReport.Name = "ListBoxReport";
			this.ListBoxReport.Size = new System.Drawing.Size(870, 259);
			this.ListBoxReport.TabIndex = 8;
			this.ListBoxReport.SelectedIndexChanged += new System.EventHandler(this.ListBoxReport_SelectedIndexChanged);
			// 
			// lnkSaveErrors
			// 
			this.lnkSaveErrors.AutoSize = true;
			this.lnkSaveErrors.Dock = System.Windows.Forms.DockStyle.Right;
			this.lnkSaveErrors.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lnkSaveErrors.Location = new System.Drawing.Point(1043, 637);
			this.lnkSaveErrors.Margin = new System.Windows.Forms.Padding(4, 6, 4, 0);
			this.lnkSaveErrors.Name = "lnkSaveErrors";
			this.lnkSaveErrors.Size = new System.Drawing.Size(211, 29);
			this.lnkSaveErrors.TabIndex = 9;
			this.lnkSaveErrors.TabStop = true;
			this.lnkSaveErrors.Text = "Сохранить отчет об ошибках";
			this.lnkSaveErrors.Visible = false;
			this.lnkSaveErrors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveErrors_LinkClicked);
			// 
			// chkCheckWorks
			// 
			this.chkCheckWorks.AutoSize = true;
			this.chkCheckWorks.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkCheckWorks.Font = new System.Drawing.Font("Tahoma", 9F);
			this.chkCheckWorks.Location = new System.Drawing.Point(8, 635);
			this.chkCheckWorks.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
			this.chkCheckWorks.Name = "chkCheckWorks";
			this.chkCheckWorks.Size = new System.Drawing.Size(241, 27);
			this.chkCheckWorks.TabIndex = 10;
			this.chkCheckWorks.Text = "Отключить проверку экспорта";
			this.chkCheckWorks.UseVisualStyleBackColor = true;
			this.chkCheckWorks.CheckedChanged += new System.EventHandler(this.chkCheckWorks_CheckedChanged);
			// 
			// pnlControl
			// 
			this.pnlControl.AutoSize = true;
			this.pnlControl.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.pnlControl.ColumnCount = 7;
			this.mainPanel.SetColumnSpan(this.pnlControl, 2);
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 299F));
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 299F));
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 299F));
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
			this.pnlControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.pnlControl.Controls.Add(this.btnBack, 1, 0);
			this.pnlControl.Controls.Add(this.btnExport, 5, 0);
			this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlControl.Location = new System.Drawing.Point(4, 672);
			this.pnlControl.Margin = new System.Windows.Forms.Padding(4);
			this.pnlControl.MaximumSize = new System.Drawing.Size(0, 53);
			this.pnlControl.MinimumSize = new System.Drawing.Size(0, 53);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.RowCount = 1;
			this.pnlControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.pnlControl.Size = new System.Drawing.Size(1250, 53);
			this.pnlControl.TabIndex = 11;
			// 
			// btnBack
			// 
			this.btnBack.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnBack.Font = new System.Drawing.Font("Tahoma", 12F);
			this.btnBack.Location = new System.Drawing.Point(64, 4);
			this.btnBack.Margin = new System.Windows.Forms.Padding(4);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(291, 45);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "Назад";
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnExport
			// 
			this.btnExport.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnExport.Font = new System.Drawing.Font("Tahoma", 12F);
			this.btnExport.Location = new System.Drawing.Point(894, 4);
			this.btnExport.Margin = new System.Windows.Forms.Padding(4);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(291, 45);
			this.btnExport.TabIndex = 1;
			this.btnExport.Text = "Экспортировать";
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// split
			// 
			this.split.AutoSize = true;
			this.split.BackColor = System.Drawing.Color.DimGray;
			this.mainPanel.SetColumnSpan(this.split, 2);
			this.split.Dock = System.Windows.Forms.DockStyle.Fill;
			this.split.Location = new System.Drawing.Point(0, 666);
			this.split.Margin = new System.Windows.Forms.Padding(0);
			this.split.Name = "split";
			this.split.Size = new System.Drawing.Size(1258, 2);
			this.split.TabIndex = 13;
			// 
			// pnlContent
			// 
			this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlContent.Controls.Add(this.mainPanel);
			this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContent.Location = new System.Drawing.Point(0, 0);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(1260, 731);
			this.pnlContent.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.ListBoxReport);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(8, 370);
			this.panel1.Margin = new System.Windows.Forms.Padding(8, 4, 0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(872, 261);
			this.panel1.TabIndex = 14;
			// 
			// ExportView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlContent);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ExportView";
			this.Size = new System.Drawing.Size(1260, 731);
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			this.chkPackagePanel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.pnlToken.ResumeLayout(false);
			this.pnlToken.PerformLayout();
			this.pnlControl.ResumeLayout(false);
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
