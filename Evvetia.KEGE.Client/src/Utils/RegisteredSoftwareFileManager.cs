/*
 * Loads a list of RegisteredSoftware from a file whose text is base64 that decodes to UTF-8
 * serialized data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Serializer.Serializer;

namespace Evvetia.KEGE.Client.Utils
{
    public class RegisteredSoftwareFileManager
    {
        public List<RegisteredSoftware> Download(string fileName)
        {
            try
            {
                byte[] dataArr = Convert.FromBase64String(File.ReadAllText(fileName));
                return XSerializer.DeserializeFromStr<List<RegisteredSoftware>>(Encoding.UTF8.GetString(dataArr));
            }
            catch
            {
                // Any failure, such as a missing file, invalid base64 or a deserialization error,
                // becomes this FormatException ("Invalid file format"), and the original exception
                // is discarded.
                throw new FormatException("Неверный формат файла.");
            }
        }
    }
}
