// Stand-in for the maker's Evvetia.Common.CommonConstants library (not served by any registry):
// names shared by the stations.
namespace Evvetia.Common.CommonConstants
{
    public interface ICommonConstants
    {
        /// <summary>The folder at a drive's root where exported answer packages and blanks go.</summary>
        string ExportAnswersFolderName { get; }
    }
}
