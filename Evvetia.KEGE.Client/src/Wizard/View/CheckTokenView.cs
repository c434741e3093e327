/*
 * A wizard step that walks an exam operator through checking a member's token and lists the
 * outcome as status rows. The embedded token validation control does the checking; its SetMessage
 * and ChangeKey events are forwarded through this view's OnDisplayStatus and ChangeKey. Its
 * TokenValidated event reveals the button for going on to the exam. Clicking that button resets
 * the status list to a title row built from auditorium info, then raises OnTryDecryptEvvetia so
 * decryption results can be appended through SetMessage. ValidateForm lets the wizard advance only
 * once the control reports TokenState.Checked.
 */
namespace Evvetia.KEGE.Client.Wizard.View {
#region Using Directives

using Evvetia.Common.Extensions;

#endregion

    public class CheckTokenView : WizardViewBase, Evvetia.KEGE.Client.Wizard.MVP.Interfaces.ICheckTokenView, Evvetia.KEGE.Client.Wizard.Base.IWizardView {
        #region Designer Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel pnl_Additional;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private Evvetia.KEGE.Client.Wizard.Controls.TokenValidationControl tokenValidationControl1;
        private Evvetia.Common.Controls.ColoredButton btn_Print;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lbl_n1;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel pn_status;
        #endregion

        #region Constructor
        /// <summary>
        /// Handlers are attached before SetupForm runs Setup on the control. LoadContainer, which
        /// the designer leaves false, is switched on only after that first Setup.
        /// </summary>
        public CheckTokenView() {
            InitializeComponent();
            tokenValidationControl1.TokenValidated += () => {
                btn_Print.Visible = true;
                // The status text is looked up by numeric code rather than built here. The message
                // box is modal to this view, so the handler returns only after the operator closes
                // it.
                OnDisplayStatus.Invoke(ValidationMessage.EvvetiaValidatorMessage.GetByCode(903));
                System.Windows.Forms.MessageBox.Show(this, "Работа с токеном завершена, Вы можете извлечь токен члена ГЭК из компьютера", "Работа с токеном завершена", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            };
            tokenValidationControl1.SetMessage += tokenValidationControl1_SetMessage;
            tokenValidationControl1.ChangeKey += tokenValidationControl1_ChangeKey;
            SetupForm();
            tokenValidationControl1.LoadContainer = true;
        }


        /// <summary>
        /// Passes the control's status messages straight through, so the presenter sees one
        /// OnDisplayStatus source for this step.
        /// </summary>
        private void tokenValidationControl1_SetMessage(ValidationMessage.EvvetiaValidatorMessage obj) {
            OnDisplayStatus.Invoke(obj);
        }
        private void tokenValidationControl1_ChangeKey() {
            ChangeKey.Invoke();
        }
        #endregion

        #region Interface Implementation
        /// <summary>
        /// Resets the step to its initial look: the button is hidden again until the next
        /// TokenValidated, and the old rows are dropped.
        /// </summary>
        public void SetupForm() {
            btn_Print.Visible = false;
            pn_status.Controls.Clear();
            tokenValidationControl1.Setup();
        }
        /// <summary>
        /// Starting with empty delegates means these events are never null when raised.
        /// </summary>
        public event System.Action OnCheckToken = () => { };
        public event System.Action OnComplete = () => { };

        /// <summary>
        /// Same reset as SetupForm, except the button's visibility is left as it was.
        /// </summary>
        public void ClearStatus() {
            pn_status.Controls.Clear();
            tokenValidationControl1.Setup();
        }

        public void SetPackageInfo(Evvetia.Kege.Datasource.Data.ReservePackage package, Evvetia.Kege.Datasource.Data.FullPackage reservePack, bool isUsed) {

        }

        public void LockControl() {
            // Chained assignment sets both controls to false at once.
            btn_Print.Enabled = tokenValidationControl1.Enabled = false;
        }

        public void UnLockControl() {
            // Unlike LockControl, re-enabling goes through the DoInvoke extension.
            this.DoInvoke(() => {
                btn_Print.Enabled = tokenValidationControl1.Enabled = true;
            });
        }

        /// <summary>
        /// Errors go through SetMessage, so they show up as ordinary status rows in the same list.
        /// </summary>
        public void SetEvvetiaError(string message, ValidationMessage.Enums.CheckRuleResult extMessage, Evvetia.KEGE.Client.Services.DataError dataError) {
            SetMessage(message, extMessage, dataError);
        }

        public void SetVisibleStartExamBtn(bool visible) {
        }
        #endregion
        
        #region Public Methods

        public void SetMessage(string message, ValidationMessage.Enums.CheckRuleResult extMessage, Evvetia.KEGE.Client.Services.DataError dataError) {
            var st = new Controls.EvvetiaDecryptstatus();
            st.Message = message;
            st.Status = extMessage;
            // Width is the measured text width plus 100. Height is the measured height plus 2, but
            // never below 18. Text measuring 300×12 gives 400×18, and 300×20.7 truncates to
            // 400×22.
            st.Size = new System.Drawing.Size((int)st.GetSizeF().Width + 100, System.Math.Max((int)st.GetSizeF().Height + 2, 18));
            AddControl(st);
        }
        /// <summary>
        /// Has no default handler, which is why the click handler checks it for null.
        /// </summary>
        public event System.Action OnTryDecryptEvvetia;


        #endregion

        #region Order Members
        public event System.Action<ValidationMessage.EvvetiaValidatorMessage> OnDisplayStatus;


        public event System.Action OnStartExam;


        /// <summary>
        /// showMessages is ignored; the result depends only on the control's token state.
        /// </summary>
        public override bool ValidateForm(bool showMessages) {
            return tokenValidationControl1.TokenState == Evvetia.KEGE.Client.Wizard.Controls.TokenState.Checked;
        }

        /// <summary>
        /// The base step runs first, then the button and the control's refresh button are disabled
        /// so a new check or decryption can't start mid-process.
        /// </summary>
        public override void StartProcess() {
            base.StartProcess();
            btn_Print.Enabled = false;
            tokenValidationControl1.btn_RefreshToken.Enabled = false;
            DisableWizardSettings(true);
        }

        /// <summary>
        /// Mirrors StartProcess and re-enables exactly what it disabled.
        /// </summary>
        public override void EndProcess() {
            base.EndProcess();
            btn_Print.Enabled = true;
            tokenValidationControl1.btn_RefreshToken.Enabled = true;
            DisableWizardSettings(false);
        }

        #endregion

        #region Local Members 
        /// <summary>
        /// Rows are appended at the end. Because the panel flows top-down without wrapping, they
        /// stack in arrival order and scroll once they pass the panel's height.
        /// </summary>
        private void AddControl(Evvetia.KEGE.Client.Wizard.Controls.EvvetiaDecryptstatus st) {
            pn_status.Controls.Add(st);
        }
        /// <summary>
        /// This does nothing unless OnTryDecryptEvvetia has a subscriber. Earlier status rows are
        /// cleared, and the "Title" row is added before decryption is raised. Because pn_status
        /// flows top-down, decryption messages then appear below the title.
        /// </summary>
        private void btn_Print_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (OnTryDecryptEvvetia != null) {
                var examInfo = Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo();
                // The exam date, subject, region and wave from the current auditorium feed the
                // title row.
                var rules = new Integrations.CheckRules.EvvetiaCheckRules() {
                    ExamDate = examInfo.ExamDateDate,
                    SubjectCode = examInfo.SubjectCode.SubjectCode,
                    Region = examInfo.AuditoriumInfo.RegionCode,
                    WaveCode = examInfo.WaveCode
                };
                pn_status.Controls.Clear();
                var st = new Controls.EvvetiaDecryptstatus();
                // The title row is always marked Success, with a null third argument.
                st.SetTitle(rules, ValidationMessage.Enums.CheckRuleResult.Success, null);
                st.Name = "Title";
                pn_status.Controls.Add(st);
                pn_status.Visible = true;
                OnTryDecryptEvvetia();
            }
        }

        #endregion

        #region Not Implemented Interface Members
        public void ClearErrors() {
        }

        public void HideReadKimsButton() {

        }

        #endregion

        private void panel4_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {

        }

        /// <summary>
        /// Explicit interface member that simply forwards to the control's own Visible.
        /// </summary>
        bool Wizard.Base.IWizardView.Visible {
            get {
                return base.Visible;
            }
            set {
                base.Visible = value;
            }
        }

        public event System.Action<Evvetia.Kege.Datasource.Data.ReservePackage> OnDeletePackage;
        public event System.Action<Evvetia.Kege.Datasource.Data.FullPackage> OnDeleteReservePackage;
        /// <summary>
        /// The empty default lets tokenValidationControl1_ChangeKey invoke this without a
        /// subscriber.
        /// </summary>
        public event System.Action ChangeKey = () => { };

        #region Component Designer generated code
        /// <summary>
        /// The standard designer dispose pattern: the component container is released only when
        /// disposing explicitly.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls docked Top are stacked in reverse order of addition. So in panel8 the token
        /// control sits at the top, then panel9, pn_status and the instruction panel. Likewise, in
        /// panel4 the heading comes first and then steps 1 to 5.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckTokenView));
            panel8 = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            btn_Print = new Evvetia.Common.Controls.ColoredButton();
            panel4 = new System.Windows.Forms.Panel();
            panel14 = new System.Windows.Forms.Panel();
            label13 = new System.Windows.Forms.Label();
            panel15 = new System.Windows.Forms.Panel();
            label14 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            panel11 = new System.Windows.Forms.Panel();
            label11 = new System.Windows.Forms.Label();
            panel13 = new System.Windows.Forms.Panel();
            label12 = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            panel10 = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            lbl_n1 = new System.Windows.Forms.Label();
            panel12 = new System.Windows.Forms.Panel();
            label4 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            pn_status = new System.Windows.Forms.FlowLayoutPanel();
            panel9 = new System.Windows.Forms.Panel();
            tokenValidationControl1 = new Evvetia.KEGE.Client.Wizard.Controls.TokenValidationControl();
            pnl_Additional = new System.Windows.Forms.Panel();
            panel8.SuspendLayout();
            panel7.SuspendLayout();
            panel4.SuspendLayout();
            panel14.SuspendLayout();
            panel15.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel11.SuspendLayout();
            panel13.SuspendLayout();
            panel6.SuspendLayout();
            panel10.SuspendLayout();
            panel5.SuspendLayout();
            panel12.SuspendLayout();
            SuspendLayout();
            // 
            // panel8
            // 
            panel8.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel8.Controls.Add(panel7);
            panel8.Controls.Add(pn_status);
            panel8.Controls.Add(panel9);
            panel8.Controls.Add(tokenValidationControl1);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Padding = new System.Windows.Forms.Padding(12, 11, 12, 11);
            panel8.Size = new System.Drawing.Size(1242, 645);
            panel8.TabIndex = 20;
            // 
            // panel7
            // 
            panel7.Controls.Add(btn_Print);
            panel7.Controls.Add(panel4);
            panel7.Dock = System.Windows.Forms.DockStyle.Top;
            panel7.Location = new System.Drawing.Point(12, 146);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(1216, 303);
            panel7.TabIndex = 18;
            // 
            // btn_Print
            // 
            btn_Print.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btn_Print.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btn_Print.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            btn_Print.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Print.BackgroundImage")));
            btn_Print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btn_Print.ColorSchema = Evvetia.Common.Controls.ColoredButton.ButtonColorEnum.Green;
            btn_Print.FlatAppearance.BorderSize = 0;
            btn_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_Print.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            btn_Print.ForeColor = System.Drawing.Color.White;
            btn_Print.Location = new System.Drawing.Point(482, 264);
            btn_Print.Margin = new System.Windows.Forms.Padding(8);
            btn_Print.Name = "btn_Print";
            btn_Print.Padding = new System.Windows.Forms.Padding(9, 2, 9, 2);
            btn_Print.Size = new System.Drawing.Size(226, 34);
            btn_Print.TabIndex = 23;
            btn_Print.Text = "Перейти к сдаче экзамена";
            btn_Print.UseVisualStyleBackColor = false;
            btn_Print.Visible = false;
            btn_Print.MouseClick += new System.Windows.Forms.MouseEventHandler(btn_Print_MouseClick);
            // 
            // panel4
            // 
            panel4.Controls.Add(panel14);
            panel4.Controls.Add(panel1);
            panel4.Controls.Add(panel11);
            panel4.Controls.Add(panel6);
            panel4.Controls.Add(panel5);
            panel4.Controls.Add(label10);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(1216, 261);
            panel4.TabIndex = 28;
            panel4.Paint += new System.Windows.Forms.PaintEventHandler(panel4_Paint);
            // 
            // panel14
            // 
            panel14.Controls.Add(label13);
            panel14.Controls.Add(panel15);
            panel14.Dock = System.Windows.Forms.DockStyle.Top;
            panel14.Location = new System.Drawing.Point(0, 218);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(1216, 40);
            panel14.TabIndex = 3;
            // 
            // label13
            // 
            label13.Dock = System.Windows.Forms.DockStyle.Fill;
            label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label13.Location = new System.Drawing.Point(40, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(1176, 40);
            label13.TabIndex = 27;
            label13.Text = "Вставьте диск с КИМ и нажмите кнопку «Перейти к сдаче экзамена».";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel15
            // 
            panel15.BackColor = System.Drawing.Color.Transparent;
            panel15.BackgroundImage = Evvetia.KEGE.Client.Properties.Resources.task_circle;
            panel15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel15.Controls.Add(label14);
            panel15.Dock = System.Windows.Forms.DockStyle.Left;
            panel15.Location = new System.Drawing.Point(0, 0);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(40, 40);
            panel15.TabIndex = 26;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Segoe UI Light", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label14.ForeColor = System.Drawing.Color.White;
            label14.Location = new System.Drawing.Point(6, 1);
            label14.Margin = new System.Windows.Forms.Padding(0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(28, 35);
            label14.TabIndex = 0;
            label14.Text = "5";
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(panel2);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 173);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            panel1.Size = new System.Drawing.Size(1216, 45);
            panel1.TabIndex = 23;
            // 
            // label1
            // 
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label1.Location = new System.Drawing.Point(40, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(1176, 40);
            label1.TabIndex = 27;
            label1.Text = "После успешной проверки пароля и данных токена ключ доступа к ЭМ будет активирован.";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BackgroundImage = Evvetia.KEGE.Client.Properties.Resources.task_circle;
            panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel2.Controls.Add(label2);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(40, 40);
            panel2.TabIndex = 26;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI Light", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(6, 2);
            label2.Margin = new System.Windows.Forms.Padding(0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(28, 35);
            label2.TabIndex = 0;
            label2.Text = "4";
            // 
            // panel11
            // 
            panel11.Controls.Add(label11);
            panel11.Controls.Add(panel13);
            panel11.Dock = System.Windows.Forms.DockStyle.Top;
            panel11.Location = new System.Drawing.Point(0, 128);
            panel11.Name = "panel11";
            panel11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            panel11.Size = new System.Drawing.Size(1216, 45);
            panel11.TabIndex = 2;
            // 
            // label11
            // 
            label11.Dock = System.Windows.Forms.DockStyle.Fill;
            label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label11.Location = new System.Drawing.Point(40, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(1176, 40);
            label11.TabIndex = 27;
            label11.Text = "Попросите члена ГЭК ввести пароль доступа к токену.";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel13
            // 
            panel13.BackColor = System.Drawing.Color.Transparent;
            panel13.BackgroundImage = Evvetia.KEGE.Client.Properties.Resources.task_circle;
            panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel13.Controls.Add(label12);
            panel13.Dock = System.Windows.Forms.DockStyle.Left;
            panel13.Location = new System.Drawing.Point(0, 0);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(40, 40);
            panel13.TabIndex = 26;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Segoe UI Light", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label12.ForeColor = System.Drawing.Color.White;
            label12.Location = new System.Drawing.Point(6, 2);
            label12.Margin = new System.Windows.Forms.Padding(0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(28, 35);
            label12.TabIndex = 0;
            label12.Text = "3";
            // 
            // panel6
            // 
            panel6.Controls.Add(label5);
            panel6.Controls.Add(panel10);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 83);
            panel6.Name = "panel6";
            panel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            panel6.Size = new System.Drawing.Size(1216, 45);
            panel6.TabIndex = 1;
            // 
            // label5
            // 
            label5.Dock = System.Windows.Forms.DockStyle.Fill;
            label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label5.Location = new System.Drawing.Point(40, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(1176, 40);
            label5.TabIndex = 27;
            label5.Text = "Попросите члена ГЭК подключить к компьютеру персональный токен, после чего нажмите кнопку «Обновить информацию о токене».";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            panel10.BackColor = System.Drawing.Color.Transparent;
            panel10.BackgroundImage = Evvetia.KEGE.Client.Properties.Resources.task_circle;
            panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel10.Controls.Add(label6);
            panel10.Dock = System.Windows.Forms.DockStyle.Left;
            panel10.Location = new System.Drawing.Point(0, 0);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(40, 40);
            panel10.TabIndex = 26;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI Light", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label6.ForeColor = System.Drawing.Color.White;
            label6.Location = new System.Drawing.Point(6, 1);
            label6.Margin = new System.Windows.Forms.Padding(0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(28, 35);
            label6.TabIndex = 0;
            label6.Text = "2";
            // 
            // panel5
            // 
            panel5.Controls.Add(lbl_n1);
            panel5.Controls.Add(panel12);
            panel5.Dock = System.Windows.Forms.DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 38);
            panel5.Name = "panel5";
            panel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            panel5.Size = new System.Drawing.Size(1216, 45);
            panel5.TabIndex = 0;
            // 
            // lbl_n1
            // 
            lbl_n1.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl_n1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lbl_n1.Location = new System.Drawing.Point(40, 0);
            lbl_n1.Name = "lbl_n1";
            lbl_n1.Size = new System.Drawing.Size(1176, 40);
            lbl_n1.TabIndex = 27;
            lbl_n1.Text = "Для начала экзамена в аудиторию должен прийти член ГЭК с персональным токеном.";
            lbl_n1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            panel12.BackColor = System.Drawing.Color.Transparent;
            panel12.BackgroundImage = Evvetia.KEGE.Client.Properties.Resources.task_circle;
            panel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel12.Controls.Add(label4);
            panel12.Dock = System.Windows.Forms.DockStyle.Left;
            panel12.Location = new System.Drawing.Point(0, 0);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(40, 40);
            panel12.TabIndex = 26;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI Light", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(6, 1);
            label4.Margin = new System.Windows.Forms.Padding(0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(24, 35);
            label4.TabIndex = 0;
            label4.Text = "1";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Dock = System.Windows.Forms.DockStyle.Top;
            label10.Font = new System.Drawing.Font("Segoe UI Light", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label10.Location = new System.Drawing.Point(0, 0);
            label10.Name = "label10";
            label10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            label10.Size = new System.Drawing.Size(118, 38);
            label10.TabIndex = 22;
            label10.Text = "Инструкция:";
            // 
            // pn_status
            // 
            pn_status.AutoScroll = true;
            pn_status.BackColor = System.Drawing.Color.White;
            pn_status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pn_status.Dock = System.Windows.Forms.DockStyle.Top;
            pn_status.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            pn_status.Location = new System.Drawing.Point(12, 51);
            pn_status.Name = "pn_status";
            pn_status.Size = new System.Drawing.Size(1216, 95);
            pn_status.TabIndex = 24;
            pn_status.WrapContents = false;
            // 
            // panel9
            // 
            panel9.AutoSize = true;
            panel9.Dock = System.Windows.Forms.DockStyle.Top;
            panel9.Location = new System.Drawing.Point(12, 51);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(1216, 0);
            panel9.TabIndex = 6;
            // 
            // tokenValidationControl1
            // 
            tokenValidationControl1.BackColor = System.Drawing.Color.Transparent;
            tokenValidationControl1.Dock = System.Windows.Forms.DockStyle.Top;
            tokenValidationControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tokenValidationControl1.IgnoreKey = false;
            tokenValidationControl1.LoadContainer = false;
            tokenValidationControl1.Location = new System.Drawing.Point(12, 11);
            tokenValidationControl1.Name = "tokenValidationControl1";
            tokenValidationControl1.Size = new System.Drawing.Size(1216, 40);
            tokenValidationControl1.TabIndex = 20;
            // 
            // pnl_Additional
            // 
            pnl_Additional.Dock = System.Windows.Forms.DockStyle.Top;
            pnl_Additional.Location = new System.Drawing.Point(12, 688);
            pnl_Additional.Name = "pnl_Additional";
            pnl_Additional.Size = new System.Drawing.Size(1074, 100);
            pnl_Additional.TabIndex = 9;
            // 
            // CheckTokenView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(panel8);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            Name = "CheckTokenView";
            Size = new System.Drawing.Size(1242, 645);
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel7.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel14.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel15.PerformLayout();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel11.ResumeLayout(false);
            panel13.ResumeLayout(false);
            panel13.PerformLayout();
            panel6.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel5.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
