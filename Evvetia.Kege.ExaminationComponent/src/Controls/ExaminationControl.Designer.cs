namespace Evvetia.Kege.ExaminationComponent.Controls
{
    partial class ExaminationControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel_Titlebar;
        private System.Windows.Forms.Label label_EvvetiaNumber;

        private System.Windows.Forms.Panel panel_Task;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_PretermExit;
        private System.Windows.Forms.Button button_Minimize;
        private System.Windows.Forms.Panel panel_Question;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.TextBox textBox_Answer;
        private System.Windows.Forms.Panel panel_Answer;
        private System.Windows.Forms.Button button_Help;
        private System.Windows.Forms.FlowLayoutPanel panel_WIndowControl;
        private System.Windows.Forms.Panel panel_AnswerCounter;
        private System.Windows.Forms.Label label_AnswerCounterTitle;
        private System.Windows.Forms.Label label_AnswerCounter;
        private System.Windows.Forms.Timer timer_Examination;
        private LabelBackgroundImage label_Timer;
        private System.Windows.Forms.FlowLayoutPanel panel_Attaches;
        private System.Windows.Forms.Button button_ClearTextbox;
        private Ookii.Dialogs.WinForms.VistaOpenFileDialog openFileDialog_ImportMatrix;
        private System.Windows.Forms.Panel panel_NavigationContainer;

        private System.Windows.Forms.Panel panel_BottomSplitter;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExaminationControl));
            this.pn_Content = new System.Windows.Forms.Panel();
            this.panel_Task = new System.Windows.Forms.Panel();
            this.panel_Question = new System.Windows.Forms.Panel();
            this.pn_DockPanel = new System.Windows.Forms.Panel();
            this.pn_Sizer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGrid_MatrixAnswer = new Evvetia.Kege.ExaminationComponent.Controls.MatrixAnswer();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_MatrixAnswerFooter = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button_SaveMatrixAnswer = new System.Windows.Forms.Button();
            this.button_ClearMatrixAnswer = new System.Windows.Forms.Button();
            this.pntitle = new System.Windows.Forms.Panel();
            this.button_CloseMatrix = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pdfViewer1 = new Evvetia.PdfViewer.PdfViewerMultiPage();
            this.pnRight = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonToRight = new Evvetia.Kege.ExaminationComponent.Controls.ButtonToRightLeftControl();
            this.bt_TableModeControlled = new System.Windows.Forms.Button();
            this.pnLeft = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonToLeft = new Evvetia.Kege.ExaminationComponent.Controls.ButtonToRightLeftControl();
            this.scaleGroupControl1 = new Evvetia.Kege.ExaminationComponent.Controls.ScaleGroupControl();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.panel_Answer = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_ClearTextbox = new System.Windows.Forms.Button();
            this.textBox_Answer = new System.Windows.Forms.TextBox();
            this.button_SaveAnswer = new Evvetia.Kege.ExaminationComponent.Controls.LabelBackgroundImage();
            this.panel_Attaches = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_BottomSplitter = new System.Windows.Forms.Panel();
            this.panel_NavigationContainer = new System.Windows.Forms.Panel();
            this.panelButtonScrollControl1 = new Evvetia.Kege.ExaminationComponent.Controls.PanelButtonScrollControl();
            this.panel_AnswerCounter = new System.Windows.Forms.Panel();
            this.label_AnswerCounter = new System.Windows.Forms.Label();
            this.label_AnswerCounterTitle = new System.Windows.Forms.Label();
            this.panel_Titlebar = new System.Windows.Forms.Panel();
            this.label_EvvetiaNumber = new System.Windows.Forms.Label();
            this.label_Timer = new Evvetia.Kege.ExaminationComponent.Controls.LabelBackgroundImage();
            this.panel_WIndowControl = new System.Windows.Forms.FlowLayoutPanel();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Minimize = new System.Windows.Forms.Button();
            this.button_Help = new System.Windows.Forms.Button();
            this.button_PretermExit = new System.Windows.Forms.Button();
            this.timer_Examination = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog_ImportMatrix = new Ookii.Dialogs.WinForms.VistaOpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pn_Content.SuspendLayout();
            this.panel_Task.SuspendLayout();
            this.panel_Question.SuspendLayout();
            this.pn_DockPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_MatrixAnswer)).BeginInit();
            this.panel_MatrixAnswerFooter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pntitle.SuspendLayout();
            this.pnRight.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.pnLeft.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.panel_Answer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_Attaches.SuspendLayout();
            this.panel_NavigationContainer.SuspendLayout();
            this.panel_AnswerCounter.SuspendLayout();
            this.panel_Titlebar.SuspendLayout();
            this.panel_WIndowControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_Content
            // 
            this.pn_Content.Controls.Add(this.panel_Task);
            this.pn_Content.Controls.Add(this.panel_Bottom);
            this.pn_Content.Controls.Add(this.panel_NavigationContainer);
            this.pn_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_Content.Location = new System.Drawing.Point(0, 55);
            this.pn_Content.Margin = new System.Windows.Forms.Padding(3, 20, 20, 0);
            this.pn_Content.Name = "pn_Content";
            this.pn_Content.Padding = new System.Windows.Forms.Padding(0, 0, 15, 15);
            this.pn_Content.Size = new System.Drawing.Size(1172, 905);
            this.pn_Content.TabIndex = 0;
            // 
            // panel_Task
            // 
            this.panel_Task.Controls.Add(this.panel_Question);
            this.panel_Task.Controls.Add(this.pnRight);
            this.panel_Task.Controls.Add(this.pnLeft);
            this.panel_Task.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Task.ForeColor = System.Drawing.Color.White;
            this.panel_Task.Location = new System.Drawing.Point(120, 0);
            this.panel_Task.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Task.Name = "panel_Task";
            this.panel_Task.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.panel_Task.Size = new System.Drawing.Size(1037, 810);
            this.panel_Task.TabIndex = 2;
            // 
            // panel_Question
            // 
            this.panel_Question.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Question.BackColor = System.Drawing.Color.White;
            this.panel_Question.Controls.Add(this.pn_DockPanel);
            this.panel_Question.Controls.Add(this.pdfViewer1);
            this.panel_Question.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Question.ForeColor = System.Drawing.Color.White;
            this.panel_Question.Location = new System.Drawing.Point(68, 15);
            this.panel_Question.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Question.Name = "panel_Question";
            this.panel_Question.Size = new System.Drawing.Size(901, 795);
            this.panel_Question.TabIndex = 2;
            // 
            // pn_DockPanel
            // 
            this.pn_DockPanel.AllowDrop = true;
            this.pn_DockPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.pn_DockPanel.Controls.Add(this.pn_Sizer);
            this.pn_DockPanel.Controls.Add(this.panel1);
            this.pn_DockPanel.Controls.Add(this.panel_MatrixAnswerFooter);
            this.pn_DockPanel.Controls.Add(this.pntitle);
            this.pn_DockPanel.Location = new System.Drawing.Point(80, 12);
            this.pn_DockPanel.Margin = new System.Windows.Forms.Padding(0);
            this.pn_DockPanel.Name = "pn_DockPanel";
            this.pn_DockPanel.Padding = new System.Windows.Forms.Padding(2);
            this.pn_DockPanel.Size = new System.Drawing.Size(382, 528);
            this.pn_DockPanel.TabIndex = 0;
            this.pn_DockPanel.Visible = false;
            this.pn_DockPanel.VisibleChanged += new System.EventHandler(this.pn_DockPanel_VisibleChanged);
            // 
            // pn_Sizer
            // 
            this.pn_Sizer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.pn_Sizer.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.pn_Sizer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pn_Sizer.Location = new System.Drawing.Point(2, 39);
            this.pn_Sizer.Name = "pn_Sizer";
            this.pn_Sizer.Size = new System.Drawing.Size(5, 430);
            this.pn_Sizer.TabIndex = 1;
            this.pn_Sizer.MouseLeave += new System.EventHandler(this.pn_Sizer_MouseLeave);
            this.pn_Sizer.MouseHover += new System.EventHandler(this.pn_Sizer_MouseHover);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dataGrid_MatrixAnswer);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 39);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 20, 3, 3);
            this.panel1.Size = new System.Drawing.Size(378, 430);
            this.panel1.TabIndex = 4;
            // 
            // dataGrid_MatrixAnswer
            // 
            this.dataGrid_MatrixAnswer.AccessibleDescription = "Введител или скопируйте свой ответ в поля таблицы";
            this.dataGrid_MatrixAnswer.AccessibleName = "Таблица для ввода ответа";
            this.dataGrid_MatrixAnswer.AllowUserToAddRows = false;
            this.dataGrid_MatrixAnswer.AllowUserToDeleteRows = false;
            this.dataGrid_MatrixAnswer.AllowUserToResizeColumns = false;
            this.dataGrid_MatrixAnswer.AllowUserToResizeRows = false;
            this.dataGrid_MatrixAnswer.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid_MatrixAnswer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGrid_MatrixAnswer.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_MatrixAnswer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_MatrixAnswer.ColumnHeadersHeight = 35;
            this.dataGrid_MatrixAnswer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid_MatrixAnswer.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_MatrixAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_MatrixAnswer.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(219)))));
            this.dataGrid_MatrixAnswer.Location = new System.Drawing.Point(10, 20);
            this.dataGrid_MatrixAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_MatrixAnswer.Name = "dataGrid_MatrixAnswer";
            this.dataGrid_MatrixAnswer.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGrid_MatrixAnswer.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_MatrixAnswer.RowHeadersWidth = 55;
            this.dataGrid_MatrixAnswer.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid_MatrixAnswer.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_MatrixAnswer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGrid_MatrixAnswer.ShowCellErrors = false;
            this.dataGrid_MatrixAnswer.ShowCellToolTips = false;
            this.dataGrid_MatrixAnswer.ShowEditingIcon = false;
            this.dataGrid_MatrixAnswer.ShowRowErrors = false;
            this.dataGrid_MatrixAnswer.Size = new System.Drawing.Size(365, 406);
            this.dataGrid_MatrixAnswer.TabIndex = 0;
            this.dataGrid_MatrixAnswer.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_MatrixAnswer_CellValueChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(10, 426);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(365, 1);
            this.panel5.TabIndex = 1;
            // 
            // panel_MatrixAnswerFooter
            // 
            this.panel_MatrixAnswerFooter.BackColor = System.Drawing.Color.White;
            this.panel_MatrixAnswerFooter.Controls.Add(this.tableLayoutPanel1);
            this.panel_MatrixAnswerFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_MatrixAnswerFooter.Location = new System.Drawing.Point(2, 469);
            this.panel_MatrixAnswerFooter.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MatrixAnswerFooter.Name = "panel_MatrixAnswerFooter";
            this.panel_MatrixAnswerFooter.Size = new System.Drawing.Size(378, 57);
            this.panel_MatrixAnswerFooter.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.button_SaveMatrixAnswer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button_ClearMatrixAnswer, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(378, 57);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // button_SaveMatrixAnswer
            // 
            this.button_SaveMatrixAnswer.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_save_active;
            this.button_SaveMatrixAnswer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_SaveMatrixAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_SaveMatrixAnswer.FlatAppearance.BorderSize = 0;
            this.button_SaveMatrixAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SaveMatrixAnswer.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.button_SaveMatrixAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.button_SaveMatrixAnswer.Location = new System.Drawing.Point(199, 10);
            this.button_SaveMatrixAnswer.Margin = new System.Windows.Forms.Padding(10);
            this.button_SaveMatrixAnswer.Name = "button_SaveMatrixAnswer";
            this.button_SaveMatrixAnswer.Size = new System.Drawing.Size(169, 37);
            this.button_SaveMatrixAnswer.TabIndex = 0;
            this.button_SaveMatrixAnswer.Text = "Сохранить ответ";
            this.button_SaveMatrixAnswer.UseVisualStyleBackColor = true;
            this.button_SaveMatrixAnswer.Click += new System.EventHandler(this.button_SaveMatrixAnswer_Click);
            // 
            // button_ClearMatrixAnswer
            // 
            this.button_ClearMatrixAnswer.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_ClearMatrix;
            this.button_ClearMatrixAnswer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_ClearMatrixAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_ClearMatrixAnswer.FlatAppearance.BorderSize = 0;
            this.button_ClearMatrixAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ClearMatrixAnswer.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.button_ClearMatrixAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(79)))), ((int)(((byte)(54)))));
            this.button_ClearMatrixAnswer.Location = new System.Drawing.Point(10, 10);
            this.button_ClearMatrixAnswer.Margin = new System.Windows.Forms.Padding(10);
            this.button_ClearMatrixAnswer.Name = "button_ClearMatrixAnswer";
            this.button_ClearMatrixAnswer.Size = new System.Drawing.Size(169, 37);
            this.button_ClearMatrixAnswer.TabIndex = 2;
            this.button_ClearMatrixAnswer.Text = "Очистить";
            this.button_ClearMatrixAnswer.UseVisualStyleBackColor = true;
            this.button_ClearMatrixAnswer.Click += new System.EventHandler(this.button_ClearMatrixAnswer_Click);
            // 
            // pntitle
            // 
            this.pntitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.pntitle.Controls.Add(this.button_CloseMatrix);
            this.pntitle.Controls.Add(this.label3);
            this.pntitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pntitle.Location = new System.Drawing.Point(2, 2);
            this.pntitle.Name = "pntitle";
            this.pntitle.Size = new System.Drawing.Size(378, 37);
            this.pntitle.TabIndex = 2;
            // 
            // button_CloseMatrix
            // 
            this.button_CloseMatrix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_CloseMatrix.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_Close_Normal;
            this.button_CloseMatrix.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_CloseMatrix.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_CloseMatrix.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_CloseMatrix.FlatAppearance.BorderSize = 0;
            this.button_CloseMatrix.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_CloseMatrix.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_CloseMatrix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CloseMatrix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_CloseMatrix.Location = new System.Drawing.Point(347, 0);
            this.button_CloseMatrix.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.button_CloseMatrix.Name = "button_CloseMatrix";
            this.button_CloseMatrix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_CloseMatrix.Size = new System.Drawing.Size(31, 37);
            this.button_CloseMatrix.TabIndex = 5;
            this.button_CloseMatrix.UseVisualStyleBackColor = false;
            this.button_CloseMatrix.Visible = false;
            this.button_CloseMatrix.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(378, 37);
            this.label3.TabIndex = 2;
            this.label3.Text = "Введите или скопируйте свой ответ в поля таблицы";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pdfViewer1
            // 
            this.pdfViewer1.BackColor = System.Drawing.Color.White;
            this.pdfViewer1.BackDocumentColor = System.Drawing.Color.Empty;
            this.pdfViewer1.CurrentPage = -2147483648;
            this.pdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer1.FullVersion = false;
            this.pdfViewer1.Location = new System.Drawing.Point(0, 0);
            this.pdfViewer1.Margin = new System.Windows.Forms.Padding(0);
            this.pdfViewer1.Name = "pdfViewer1";
            this.pdfViewer1.ResizeAfterShow = true;
            this.pdfViewer1.ShowScroll = false;
            this.pdfViewer1.ShowToolBar = false;
            this.pdfViewer1.Size = new System.Drawing.Size(901, 795);
            this.pdfViewer1.TabIndex = 0;
            // 
            // pnRight
            // 
            this.pnRight.BackColor = System.Drawing.Color.White;
            this.pnRight.Controls.Add(this.tableLayoutPanel4);
            this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnRight.Location = new System.Drawing.Point(969, 15);
            this.pnRight.Margin = new System.Windows.Forms.Padding(2);
            this.pnRight.Name = "pnRight";
            this.pnRight.Size = new System.Drawing.Size(68, 795);
            this.pnRight.TabIndex = 4;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.buttonToRight, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.bt_TableModeControlled, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(68, 795);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // buttonToRight
            // 
            this.buttonToRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonToRight.BackColor = System.Drawing.Color.Transparent;
            this.buttonToRight.ButtonType = Evvetia.Kege.ExaminationComponent.Controls.ButtonToRightLeftEnum.Right;
            this.buttonToRight.Location = new System.Drawing.Point(9, 372);
            this.buttonToRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonToRight.MaximumSize = new System.Drawing.Size(50, 50);
            this.buttonToRight.MinimumSize = new System.Drawing.Size(50, 50);
            this.buttonToRight.Name = "buttonToRight";
            this.buttonToRight.Size = new System.Drawing.Size(50, 50);
            this.buttonToRight.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonToRight, "Следующий вопрос");
            this.buttonToRight.Click += new System.EventHandler(this.button_ToRight_Click);
            // 
            // bt_TableModeControlled
            // 
            this.bt_TableModeControlled.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bt_TableModeControlled.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.DisableM;
            this.bt_TableModeControlled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_TableModeControlled.Dock = System.Windows.Forms.DockStyle.Top;
            this.bt_TableModeControlled.FlatAppearance.BorderSize = 0;
            this.bt_TableModeControlled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_TableModeControlled.ForeColor = System.Drawing.Color.White;
            this.bt_TableModeControlled.Location = new System.Drawing.Point(12, 12);
            this.bt_TableModeControlled.Margin = new System.Windows.Forms.Padding(12);
            this.bt_TableModeControlled.MaximumSize = new System.Drawing.Size(36, 36);
            this.bt_TableModeControlled.MinimumSize = new System.Drawing.Size(36, 36);
            this.bt_TableModeControlled.Name = "bt_TableModeControlled";
            this.bt_TableModeControlled.Size = new System.Drawing.Size(36, 36);
            this.bt_TableModeControlled.TabIndex = 5;
            this.toolTip1.SetToolTip(this.bt_TableModeControlled, "Сбросить масштаб");
            this.bt_TableModeControlled.UseVisualStyleBackColor = true;
            this.bt_TableModeControlled.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnLeft
            // 
            this.pnLeft.BackColor = System.Drawing.Color.White;
            this.pnLeft.Controls.Add(this.tableLayoutPanel3);
            this.pnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLeft.Location = new System.Drawing.Point(0, 15);
            this.pnLeft.Margin = new System.Windows.Forms.Padding(2);
            this.pnLeft.Name = "pnLeft";
            this.pnLeft.Size = new System.Drawing.Size(68, 795);
            this.pnLeft.TabIndex = 3;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.buttonToLeft, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.scaleGroupControl1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(68, 795);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // buttonToLeft
            // 
            this.buttonToLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonToLeft.BackColor = System.Drawing.Color.Transparent;
            this.buttonToLeft.ButtonType = Evvetia.Kege.ExaminationComponent.Controls.ButtonToRightLeftEnum.Left;
            this.buttonToLeft.Location = new System.Drawing.Point(9, 372);
            this.buttonToLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonToLeft.MaximumSize = new System.Drawing.Size(50, 50);
            this.buttonToLeft.MinimumSize = new System.Drawing.Size(50, 50);
            this.buttonToLeft.Name = "buttonToLeft";
            this.buttonToLeft.Size = new System.Drawing.Size(50, 50);
            this.buttonToLeft.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonToLeft, "Предыдущий вопрос");
            this.buttonToLeft.Click += new System.EventHandler(this.button_ToLeft_Click);
            // 
            // scaleGroupControl1
            // 
            this.scaleGroupControl1.AutoSize = true;
            this.scaleGroupControl1.BackColor = System.Drawing.Color.White;
            this.scaleGroupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.scaleGroupControl1.Location = new System.Drawing.Point(12, 10);
            this.scaleGroupControl1.Margin = new System.Windows.Forms.Padding(12, 10, 12, 12);
            this.scaleGroupControl1.Name = "scaleGroupControl1";
            this.scaleGroupControl1.Size = new System.Drawing.Size(44, 132);
            this.scaleGroupControl1.TabIndex = 0;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.BackColor = System.Drawing.Color.White;
            this.panel_Bottom.Controls.Add(this.panel_Answer);
            this.panel_Bottom.Controls.Add(this.panel_Attaches);
            this.panel_Bottom.Controls.Add(this.panel_BottomSplitter);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(120, 810);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(1037, 80);
            this.panel_Bottom.TabIndex = 1;
            // 
            // panel_Answer
            // 
            this.panel_Answer.Controls.Add(this.tableLayoutPanel2);
            this.panel_Answer.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Answer.Location = new System.Drawing.Point(547, 2);
            this.panel_Answer.Name = "panel_Answer";
            this.panel_Answer.Padding = new System.Windows.Forms.Padding(0, 15, 20, 15);
            this.panel_Answer.Size = new System.Drawing.Size(490, 78);
            this.panel_Answer.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_SaveAnswer, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(484, 57);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_ClearTextbox);
            this.panel3.Controls.Add(this.textBox_Answer);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel3.Size = new System.Drawing.Size(325, 51);
            this.panel3.TabIndex = 5;
            // 
            // button_ClearTextbox
            // 
            this.button_ClearTextbox.BackColor = System.Drawing.Color.Transparent;
            this.button_ClearTextbox.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_delete_answer;
            this.button_ClearTextbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_ClearTextbox.FlatAppearance.BorderSize = 0;
            this.button_ClearTextbox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_ClearTextbox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_ClearTextbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ClearTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_ClearTextbox.ForeColor = System.Drawing.Color.Transparent;
            this.button_ClearTextbox.Location = new System.Drawing.Point(297, 10);
            this.button_ClearTextbox.Name = "button_ClearTextbox";
            this.button_ClearTextbox.Padding = new System.Windows.Forms.Padding(5);
            this.button_ClearTextbox.Size = new System.Drawing.Size(25, 31);
            this.button_ClearTextbox.TabIndex = 3;
            this.button_ClearTextbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_ClearTextbox.UseVisualStyleBackColor = false;
            this.button_ClearTextbox.Visible = false;
            this.button_ClearTextbox.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // textBox_Answer
            // 
            this.textBox_Answer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Answer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Answer.Font = new System.Drawing.Font("Segoe UI", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox_Answer.Location = new System.Drawing.Point(0, 4);
            this.textBox_Answer.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.textBox_Answer.Name = "textBox_Answer";
            this.textBox_Answer.Size = new System.Drawing.Size(325, 45);
            this.textBox_Answer.TabIndex = 0;
            this.textBox_Answer.WordWrap = false;
            this.textBox_Answer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Answer_KeyDown);
            this.textBox_Answer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Answer_KeyPress);
            // 
            // button_SaveAnswer
            // 
            this.button_SaveAnswer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(226)))), ((int)(((byte)(165)))));
            this.button_SaveAnswer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(226)))), ((int)(((byte)(165)))));
            this.button_SaveAnswer.BorderMagin = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.button_SaveAnswer.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.button_SaveAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.button_SaveAnswer.Location = new System.Drawing.Point(331, 7);
            this.button_SaveAnswer.Margin = new System.Windows.Forms.Padding(0, 7, 3, 5);
            this.button_SaveAnswer.MaximumSize = new System.Drawing.Size(150, 45);
            this.button_SaveAnswer.Name = "button_SaveAnswer";
            this.button_SaveAnswer.Size = new System.Drawing.Size(150, 45);
            this.button_SaveAnswer.TabIndex = 6;
            this.button_SaveAnswer.Text = "Сохранить ответ";
            this.button_SaveAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_SaveAnswer.Click += new System.EventHandler(this.labelBackgroundImage2_Click);
            // 
            // panel_Attaches
            // 
            this.panel_Attaches.AutoSize = true;
            this.panel_Attaches.BackColor = System.Drawing.Color.White;
            this.panel_Attaches.Controls.Add(this.label1);
            this.panel_Attaches.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Attaches.Location = new System.Drawing.Point(0, 2);
            this.panel_Attaches.Name = "panel_Attaches";
            this.panel_Attaches.Padding = new System.Windows.Forms.Padding(30, 20, 0, 0);
            this.panel_Attaches.Size = new System.Drawing.Size(73, 78);
            this.panel_Attaches.TabIndex = 1;
            this.panel_Attaches.WrapContents = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(33, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // panel_BottomSplitter
            // 
            this.panel_BottomSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.panel_BottomSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_BottomSplitter.ForeColor = System.Drawing.Color.Red;
            this.panel_BottomSplitter.Location = new System.Drawing.Point(0, 0);
            this.panel_BottomSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.panel_BottomSplitter.MinimumSize = new System.Drawing.Size(0, 2);
            this.panel_BottomSplitter.Name = "panel_BottomSplitter";
            this.panel_BottomSplitter.Size = new System.Drawing.Size(1037, 2);
            this.panel_BottomSplitter.TabIndex = 2;
            // 
            // panel_NavigationContainer
            // 
            this.panel_NavigationContainer.Controls.Add(this.panelButtonScrollControl1);
            this.panel_NavigationContainer.Controls.Add(this.panel_AnswerCounter);
            this.panel_NavigationContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_NavigationContainer.Location = new System.Drawing.Point(0, 0);
            this.panel_NavigationContainer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.panel_NavigationContainer.Name = "panel_NavigationContainer";
            this.panel_NavigationContainer.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel_NavigationContainer.Size = new System.Drawing.Size(120, 890);
            this.panel_NavigationContainer.TabIndex = 3;
            // 
            // panelButtonScrollControl1
            // 
            this.panelButtonScrollControl1.BackColor = System.Drawing.Color.Transparent;
            this.panelButtonScrollControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonScrollControl1.Location = new System.Drawing.Point(0, 88);
            this.panelButtonScrollControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelButtonScrollControl1.Name = "panelButtonScrollControl1";
            this.panelButtonScrollControl1.PdfPageNumberSelected = 1;
            this.panelButtonScrollControl1.Size = new System.Drawing.Size(120, 802);
            this.panelButtonScrollControl1.TabIndex = 0;
            // 
            // panel_AnswerCounter
            // 
            this.panel_AnswerCounter.AutoSize = true;
            this.panel_AnswerCounter.Controls.Add(this.label_AnswerCounter);
            this.panel_AnswerCounter.Controls.Add(this.label_AnswerCounterTitle);
            this.panel_AnswerCounter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_AnswerCounter.Location = new System.Drawing.Point(0, 10);
            this.panel_AnswerCounter.Margin = new System.Windows.Forms.Padding(0);
            this.panel_AnswerCounter.Name = "panel_AnswerCounter";
            this.panel_AnswerCounter.Size = new System.Drawing.Size(120, 78);
            this.panel_AnswerCounter.TabIndex = 3;
            // 
            // label_AnswerCounter
            // 
            this.label_AnswerCounter.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_AnswerCounter.Font = new System.Drawing.Font("Segoe UI Semibold", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_AnswerCounter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.label_AnswerCounter.Location = new System.Drawing.Point(0, 20);
            this.label_AnswerCounter.Margin = new System.Windows.Forms.Padding(0);
            this.label_AnswerCounter.MinimumSize = new System.Drawing.Size(111, 24);
            this.label_AnswerCounter.Name = "label_AnswerCounter";
            this.label_AnswerCounter.Size = new System.Drawing.Size(120, 58);
            this.label_AnswerCounter.TabIndex = 1;
            this.label_AnswerCounter.Text = "30/31";
            this.label_AnswerCounter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_AnswerCounterTitle
            // 
            this.label_AnswerCounterTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_AnswerCounterTitle.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_AnswerCounterTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(154)))), ((int)(((byte)(167)))));
            this.label_AnswerCounterTitle.Location = new System.Drawing.Point(0, 0);
            this.label_AnswerCounterTitle.Margin = new System.Windows.Forms.Padding(0);
            this.label_AnswerCounterTitle.MinimumSize = new System.Drawing.Size(111, 20);
            this.label_AnswerCounterTitle.Name = "label_AnswerCounterTitle";
            this.label_AnswerCounterTitle.Size = new System.Drawing.Size(120, 20);
            this.label_AnswerCounterTitle.TabIndex = 2;
            this.label_AnswerCounterTitle.Text = "Дано ответов";
            this.label_AnswerCounterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Titlebar
            // 
            this.panel_Titlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(53)))), ((int)(((byte)(91)))));
            this.panel_Titlebar.Controls.Add(this.label_EvvetiaNumber);
            this.panel_Titlebar.Controls.Add(this.label_Timer);
            this.panel_Titlebar.Controls.Add(this.panel_WIndowControl);
            this.panel_Titlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titlebar.Location = new System.Drawing.Point(0, 0);
            this.panel_Titlebar.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Titlebar.Name = "panel_Titlebar";
            this.panel_Titlebar.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_Titlebar.Size = new System.Drawing.Size(1172, 55);
            this.panel_Titlebar.TabIndex = 1;
            // 
            // label_EvvetiaNumber
            // 
            this.label_EvvetiaNumber.AutoSize = true;
            this.label_EvvetiaNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_EvvetiaNumber.Font = new System.Drawing.Font("Segoe UI Light", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_EvvetiaNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.label_EvvetiaNumber.Location = new System.Drawing.Point(123, 0);
            this.label_EvvetiaNumber.Margin = new System.Windows.Forms.Padding(0);
            this.label_EvvetiaNumber.Name = "label_EvvetiaNumber";
            this.label_EvvetiaNumber.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_EvvetiaNumber.Size = new System.Drawing.Size(130, 48);
            this.label_EvvetiaNumber.TabIndex = 0;
            this.label_EvvetiaNumber.Text = "КИМ БР";
            this.label_EvvetiaNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Timer
            // 
            this.label_Timer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(225)))), ((int)(((byte)(167)))));
            this.label_Timer.BorderMagin = new System.Drawing.Printing.Margins(5, 0, 10, 10);
            this.label_Timer.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Timer.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Timer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(225)))), ((int)(((byte)(167)))));
            this.label_Timer.Image = ((System.Drawing.Image)(resources.GetObject("label_Timer.Image")));
            this.label_Timer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Timer.Location = new System.Drawing.Point(20, 0);
            this.label_Timer.Margin = new System.Windows.Forms.Padding(0);
            this.label_Timer.Name = "label_Timer";
            this.label_Timer.Padding = new System.Windows.Forms.Padding(10);
            this.label_Timer.Size = new System.Drawing.Size(103, 55);
            this.label_Timer.TabIndex = 5;
            this.label_Timer.Text = "18:30";
            this.label_Timer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Timer.Visible = false;
            // 
            // panel_WIndowControl
            // 
            this.panel_WIndowControl.Controls.Add(this.button_Close);
            this.panel_WIndowControl.Controls.Add(this.button_Minimize);
            this.panel_WIndowControl.Controls.Add(this.button_Help);
            this.panel_WIndowControl.Controls.Add(this.button_PretermExit);
            this.panel_WIndowControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_WIndowControl.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panel_WIndowControl.Location = new System.Drawing.Point(655, 0);
            this.panel_WIndowControl.Margin = new System.Windows.Forms.Padding(0);
            this.panel_WIndowControl.Name = "panel_WIndowControl";
            this.panel_WIndowControl.Size = new System.Drawing.Size(517, 55);
            this.panel_WIndowControl.TabIndex = 4;
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Close.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_Close_Normal;
            this.button_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Close.FlatAppearance.BorderSize = 0;
            this.button_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Close.Location = new System.Drawing.Point(462, 0);
            this.button_Close.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.button_Close.Name = "button_Close";
            this.button_Close.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_Close.Size = new System.Drawing.Size(55, 55);
            this.button_Close.TabIndex = 1;
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            this.button_Close.MouseEnter += new System.EventHandler(this.button_Close_MouseEnter);
            this.button_Close.MouseLeave += new System.EventHandler(this.button_Close_MouseLeave);
            // 
            // button_Minimize
            // 
            this.button_Minimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Minimize.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_hide_normal;
            this.button_Minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Minimize.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_Minimize.FlatAppearance.BorderSize = 0;
            this.button_Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Minimize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Minimize.Location = new System.Drawing.Point(406, 0);
            this.button_Minimize.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.button_Minimize.Name = "button_Minimize";
            this.button_Minimize.Size = new System.Drawing.Size(55, 55);
            this.button_Minimize.TabIndex = 3;
            this.button_Minimize.UseVisualStyleBackColor = false;
            this.button_Minimize.Click += new System.EventHandler(this.button_Minimize_Click);
            this.button_Minimize.MouseEnter += new System.EventHandler(this.button_Minimize_MouseEnter);
            this.button_Minimize.MouseLeave += new System.EventHandler(this.button_Minimize_MouseLeave);
            // 
            // button_Help
            // 
            this.button_Help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Help.BackgroundImage = global::Evvetia.Kege.ExaminationComponent.Properties.Resources.kege_examination_info_normal;
            this.button_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Help.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_Help.FlatAppearance.BorderSize = 0;
            this.button_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(81)))), ((int)(((byte)(115)))));
            this.button_Help.Location = new System.Drawing.Point(350, 0);
            this.button_Help.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.button_Help.Name = "button_Help";
            this.button_Help.Size = new System.Drawing.Size(55, 55);
            this.button_Help.TabIndex = 4;
            this.button_Help.UseVisualStyleBackColor = false;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            this.button_Help.MouseEnter += new System.EventHandler(this.button_Help_MouseEnter);
            this.button_Help.MouseLeave += new System.EventHandler(this.button_Help_MouseLeave);
            // 
            // button_PretermExit
            // 
            this.button_PretermExit.AutoSize = true;
            this.button_PretermExit.BackColor = System.Drawing.Color.Transparent;
            this.button_PretermExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_PretermExit.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_PretermExit.FlatAppearance.BorderSize = 0;
            this.button_PretermExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_PretermExit.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_PretermExit.ForeColor = System.Drawing.Color.White;
            this.button_PretermExit.Location = new System.Drawing.Point(12, 0);
            this.button_PretermExit.Margin = new System.Windows.Forms.Padding(0);
            this.button_PretermExit.Name = "button_PretermExit";
            this.button_PretermExit.Size = new System.Drawing.Size(337, 55);
            this.button_PretermExit.TabIndex = 2;
            this.button_PretermExit.Text = "Завершить экзамен досрочно";
            this.button_PretermExit.UseVisualStyleBackColor = false;
            this.button_PretermExit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button_PretermExit_MouseClick);
            this.button_PretermExit.MouseEnter += new System.EventHandler(this.button_PretermExit_MouseEnter);
            this.button_PretermExit.MouseLeave += new System.EventHandler(this.button_PretermExit_MouseLeave);
            // 
            // timer_Examination
            // 
            this.timer_Examination.Interval = 60000;
            this.timer_Examination.Tick += new System.EventHandler(this.timer_MainWindowOfExam_Tick);
            // 
            // openFileDialog_ImportMatrix
            // 
            this.openFileDialog_ImportMatrix.FileName = "openFileDialog1";
            this.openFileDialog_ImportMatrix.Filter = null;
            // 
            // ExaminationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.pn_Content);
            this.Controls.Add(this.panel_Titlebar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExaminationControl";
            this.Size = new System.Drawing.Size(1172, 960);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExaminationControl_KeyUp);
            this.pn_Content.ResumeLayout(false);
            this.panel_Task.ResumeLayout(false);
            this.panel_Question.ResumeLayout(false);
            this.pn_DockPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_MatrixAnswer)).EndInit();
            this.panel_MatrixAnswerFooter.ResumeLayout(false);
            this.panel_MatrixAnswerFooter.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pntitle.ResumeLayout(false);
            this.pnRight.ResumeLayout(false);
            this.pnRight.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.pnLeft.ResumeLayout(false);
            this.pnLeft.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.panel_Answer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel_Attaches.ResumeLayout(false);
            this.panel_Attaches.PerformLayout();
            this.panel_NavigationContainer.ResumeLayout(false);
            this.panel_NavigationContainer.PerformLayout();
            this.panel_AnswerCounter.ResumeLayout(false);
            this.panel_Titlebar.ResumeLayout(false);
            this.panel_Titlebar.PerformLayout();
            this.panel_WIndowControl.ResumeLayout(false);
            this.panel_WIndowControl.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel pn_Content;
        private System.Windows.Forms.Panel pn_DockPanel;
        private MatrixAnswer dataGrid_MatrixAnswer;
        private System.Windows.Forms.Panel panel_MatrixAnswerFooter;
        private System.Windows.Forms.Button button_ClearMatrixAnswer;
        private System.Windows.Forms.Button button_SaveMatrixAnswer;
        private System.Windows.Forms.Panel pntitle;
        private System.Windows.Forms.Button button_CloseMatrix;
        private ButtonToRightLeftControl buttonToLeft;
        private ButtonToRightLeftControl buttonToRight;
        private System.Windows.Forms.Label label3;
        private PanelButtonScrollControl panelButtonScrollControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_TableModeControlled;
        private LabelBackgroundImage button_SaveAnswer;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ScaleGroupControl scaleGroupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel pnRight;
        private System.Windows.Forms.Panel pnLeft;
        private PdfViewer.PdfViewerMultiPage pdfViewer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pn_Sizer;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
