namespace Evvetia.KEGE.Client.Wizard.View
{
    partial class WizardViewBase
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WizardViewBase
            // 
            this.Name = "WizardViewBase";
            this.Size = new System.Drawing.Size(676, 378);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
