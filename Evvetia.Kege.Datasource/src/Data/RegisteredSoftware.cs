/*
 * One registered software entry: category, register type, name, version and programming language,
 * with a Guid ExamInfoId. RegisteredSoftwareComparer orders these by category, name and version.
 */
using Evvetia.Common.Services;
using Evvetia.ProtocolEntities.Enums;
using System;

namespace Evvetia.Kege.Datasource.Data
{
    public class RegisteredSoftware : DatasourceEnity
    {
        public Guid ExamInfoId { get; set; }
        public RegisterType RegisterType { get; set; }
        public SoftwareTypes SoftwareType { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public ProgrammingLanguage ProgrammingLanguage { get; set; }
    }
}
