/*
 * Pairs a region code with a name. ToString goes through RegionNameString, which gives the prompt
 * "Выберите регион..." whenever the name is null or empty, whatever the code.
 */
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    public class Region : DatasourceEnity
    {
        public Region(int regionCode, string regionName)
        {
            RegionCode = regionCode;
            RegionName = regionName;
        }

        public int RegionCode { get; set; }

        public string RegionName { get; set; }

        public string RegionNameString()
        {
            if (string.IsNullOrEmpty(RegionName)) return "Выберите регион...";
            return RegionName;
        }

        public override string ToString()
        {
            return RegionNameString();
        }
    }
}
