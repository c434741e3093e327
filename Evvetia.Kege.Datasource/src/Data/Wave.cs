/*
 * Pairs a stage code with a name. Equality and the hash code use WaveCode alone, so two Wave
 * objects with the same code but different names are equal and land in the same dictionary slot.
 */
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    public class Wave : DatasourceEnity
    {
        public int WaveCode { get; set; }

        public string WaveName { get; set; }

        public Wave(int code, string name)
        {
            WaveCode = code;
            WaveName = name;
        }

        public string WaveNameString()
        {
            // Code -1 marks the selection placeholder and shows the prompt instead of the name.
            if (WaveCode == -1) return "Выберите этап...";
            return WaveName;
        }

        public override string ToString()
        {
            return WaveNameString();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means a Wave never equals an instance of a derived type, even
            // when the codes match.
            if (obj.GetType() != GetType()) return false;
            return Equals((Wave) obj);
        }

        protected bool Equals(Wave other)
        {
            return WaveCode == other.WaveCode;
        }

        public override int GetHashCode()
        {
            // Returning the code itself keeps the hash consistent with Equals, which compares only
            // WaveCode.
            return WaveCode;
        }
    }
}
