namespace Evvetia.KEGE.Client.Wizard.Configuration.Steps
{
    /// <summary>
    /// Where the exam flow came from: Verifide sends the next registration number straight to the
    /// check of the KIM number.
    /// </summary>
    public class ApplicationStep
    {
        public TimeStep Step { get; set; }
    }
}
