namespace Evvetia.KEGE.Client.Wizard { public class WizardForm : System.Windows.Forms.Form { public static event EvvetiaPackageLoaded OnEvvetiaPackageLoaded = (name) => { }; } }
