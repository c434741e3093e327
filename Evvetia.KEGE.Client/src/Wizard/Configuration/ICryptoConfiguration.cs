/*
 * Holds the crypto container chosen through SetContainer, together with a flag telling whether one
 * is selected.
 */
using Evvetia.Kege.Datasource.Data;


namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    public interface ICryptoConfiguration
    { 
        SelectedCspContainer ContainerName { get; }

        bool IsContainerSelected { get; }

        void SetContainer(SelectedCspContainer container);
    }
}
