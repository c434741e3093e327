using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    /// <summary>
    /// The CSP container chosen on the token; null when none is chosen.
    /// </summary>
    public class CryptoConfiguration : ICryptoConfiguration
    {
        public SelectedCspContainer ContainerName { get; private set; }

        public bool IsContainerSelected
        {
            get { return ContainerName != null; }
        }

        public void SetContainer(SelectedCspContainer container)
        {
            ContainerName = container;
        }
    }
}
