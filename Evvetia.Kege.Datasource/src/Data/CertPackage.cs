/*
 * Serializable certificate package: source file name, package time, region, the certificates it
 * carries and an MD5 string.
 */
using System;
using System.Collections.Generic;
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    [Serializable]
    public class CertPackage : DatasourceEnity
    {
        public string FileName { get; set; }
        public DateTime PackageDateTime { get; set; }
        public int Region { get; set; }
        /// <summary>
        /// This list is not created here, so it stays null until it is assigned.
        /// </summary>
        public List<Certificate> Certificates { get; set; }
        public string Md5 { get; set; }
    }
}
