/*
 * Renders a report model to bytes, and writes a blank built from named data packages to a file.
 */
using System;
using System.Collections.Generic;

namespace Evvetia.KEGE.Client.Services.Reports
{
    public interface IReportService
    {
        byte[] GenerateReport(KegeReportModel protocolModel);

        void GenerateKegeBlank(IEnumerable<Tuple<string, Data.Transfer.Enities.DataPackage>> packageInfo, string fileName);
    }
}
