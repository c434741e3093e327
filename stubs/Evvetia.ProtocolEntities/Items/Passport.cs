// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): the
// station check passport as it goes into the act.
using System;
using Evvetia.Common.Infrastructure.Entities;
using Evvetia.ProtocolEntities.Interfaces;

namespace Evvetia.ProtocolEntities.Items
{
    [Serializable]
    public class Passport : IPassport
    {
        public string Number { get; set; }
        public int Region { get; set; }
        public int StationCode { get; set; }
        public string QualityDisplay { get; set; }
        public string QualityMelody { get; set; }
        public string QualitySpeak { get; set; }
        public string Noise { get; set; }
        public string Interop { get; set; }
        public string Volume { get; set; }
        public string Result { get; set; }
        public string InvenraryNumber { get; set; }
        public string BackGroundMylody { get; set; }
        public ComputerInfo ComputerInfo { get; set; }
    }
}
