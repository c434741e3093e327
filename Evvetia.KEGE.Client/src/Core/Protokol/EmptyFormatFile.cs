/*
 * Implements IFormatFile with no effects: ChangeHash, AddAttributeValue and both Save overloads
 * ignore their input, and Exam is a plain property. Load yields one default MapVerification.
 */
using System.Collections.Generic;
using Evvetia.KEGE.Client.Core.Verification;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Core.Protokol
{
    public sealed class EmptyFormatFile : IFormatFile
    {
        public string Exam { get; set; }

        public void ChangeHash(string key, string hash)
        {
            
        }

        public void AddAttributeValue(string key, string attr, string success)
        {
            
        }

        public void Save(IEnumerable<MapVerification> maps, string key, ExamInfo exam)
        {
            
        }

        public void Save()
        {
           
        }

        public IEnumerable<MapVerification> Load()
        {
            // The single entry has null File and Hash; a one-entry load is the case that
            // CompareHash.Compare reports as ProtokolState.None.
            yield return new MapVerification();
        }
    }
}
