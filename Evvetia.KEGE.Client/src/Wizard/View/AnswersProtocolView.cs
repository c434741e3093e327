/*
 * Shows a PDF answers protocol in the embedded viewer once SetProtocol receives its bytes, and
 * raises OnNextView when the close button is clicked.
 */
using System;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Properties;
using Evvetia.KEGE.Client.Wizard.Helper;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.PdfViewer;

namespace Evvetia.KEGE.Client.Wizard.View
{
    public partial class AnswersProtocolView : WizardViewBase, IAnswersProtocol
    {
        public event Action OnNextView;

        public AnswersProtocolView()
        {
            InitializeComponent();

            // The designer builds this control too, so viewer wiring runs only at run time.
            if (DesignTimeHelper.IsInDesignMode)
            {
                return;
            }

            var container = new CustomPdfViewerContainer(0, null);
            container.AttachEvent(customPdfViewer1);
        }

        public void SetProtocol(byte[] protocol)
        {
            customPdfViewer1.Open(protocol);
            customPdfViewer1.PrepareControls();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            OnNextView?.Invoke();
        }
    }
}
