// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): a software
// entry as listed in an act. Written from its callers. The kind, registration and language fields take
// the protocol enums of the same names as the station's store; they are held as object here.
using System;

namespace Evvetia.ProtocolEntities.Items
{
    [Serializable]
    public class RegisteredSoftware
    {
        public object SoftwareType { get; set; }
        public object RegisterType { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public object ProgrammingLanguage { get; set; }
    }
}
