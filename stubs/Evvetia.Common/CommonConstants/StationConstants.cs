// Stand-in for the maker's Evvetia.Common.CommonConstants library (not served by any registry):
// the constants' values.
using Evvetia.Common.AutofacImpl;

namespace Evvetia.Common.CommonConstants
{
    public class StationConstants : ICommonConstants, IAutoRegystrySingle<ICommonConstants>
    {
        public string ExportAnswersFolderName => "KEGE_answers";
    }
}
