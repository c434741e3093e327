/*
 * Holds a workstation passport as a serializable datasource entity that also implements IPassport.
 * ConvertToPassport builds a separate Passport object from these values, so code that needs the
 * protocol-side type can get one without touching the stored entity.
 */
using System;
using Evvetia.Common.Infrastructure.Entities;
using Evvetia.Common.Services;
using Evvetia.ProtocolEntities.Interfaces;
using Evvetia.ProtocolEntities.Items;

namespace Evvetia.Kege.Datasource.Data
{
    [Serializable]
    public class PassportData : DatasourceEnity, IPassport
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

        /// <summary>
        /// Copies all thirteen properties into a new Passport under the same names. A property
        /// added to this class must also be added to the initializer, or it is dropped on
        /// conversion.
        /// </summary>
        public Passport ConvertToPassport()
        {
            return new Passport
            {
                Number = Number,
                ComputerInfo = ComputerInfo,
                BackGroundMylody = BackGroundMylody,
                Interop = Interop,
                InvenraryNumber = InvenraryNumber,
                Noise = Noise,
                QualityDisplay = QualityDisplay,
                QualityMelody = QualityMelody,
                QualitySpeak = QualitySpeak,
                Region = Region,
                Result = Result,
                StationCode = StationCode,
                Volume = Volume
            };
        }
    }
}
