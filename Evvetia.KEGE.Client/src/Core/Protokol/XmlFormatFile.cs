/*
 * Stores the hash protocol as an XML tree with a WorkstationExam root. Root attributes describe
 * the exam, and there is one child per file with Name and Hash. The constructor loads an existing
 * file or starts an empty root. Save fills the tree and writes it, and Load reads the items back.
 * AddAttributeValue and ChangeHash edit the tree in memory and rewrite the file on every call.
 * CreateFile returns an EmptyFormatFile when the file cannot be loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Verification;

namespace Evvetia.KEGE.Client.Core.Protokol
{
    public sealed class XmlFormatFile : IFormatFile
    {
        private readonly string _file;
        private readonly XElement _rootDocument;

        public XmlFormatFile(string file, bool read)
        {
            _file = file;
            // XElement.Load throws on a missing or malformed file; CreateFile relies on this to
            // fall back.
            _rootDocument = read ? XElement.Load(file) : new XElement("WorkstationExam");
        }

        /// <summary>
        /// An existing file is removed so Save starts the file anew. Otherwise the parent directory
        /// is created. Failures are logged and not rethrown, and directory creation catches only
        /// AccessViolationException.
        /// </summary>
        private void FolderCreate()
        {
            if (File.Exists(_file))
            {
                try
                {
                    File.Delete(_file);
                }
                catch (Exception ex)
                {
                    AutofacBuilder.Get<ILogger>().Error(ex, true);
                }
            }
            else
            {
                var path = Path.GetDirectoryName(_file);
                if (!Directory.Exists(path))
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (AccessViolationException ex)
                    {
                        AutofacBuilder.Get<ILogger>().Error(ex, true);
                    }
                }
            }
        }

        /// <summary>
        /// Items are appended to whatever children the root already holds.
        /// </summary>
        public void Save(IEnumerable<MapVerification> maps, string key, ExamInfo exam)
        {
            FolderCreate();

            _rootDocument.SetAttributeValue("Name", key);
            _rootDocument.SetAttributeValue("RegionCode", exam.AuditoriumInfo.RegionCode.ToString("00"));
            _rootDocument.SetAttributeValue("ExamDate", exam.ExamDateDate.ToString("dd.MM.yyyy"));
            _rootDocument.SetAttributeValue("SubjectCode", exam.SubjectCode.SubjectCode.ToString("00"));
            _rootDocument.SetAttributeValue("StationCode", exam.AuditoriumInfo.StationCode.ToString("0000"));
            _rootDocument.SetAttributeValue("AuditoriumNumber", exam.AuditoriumInfo.AuditoriumCode.ToString("0000"));
            _rootDocument.SetAttributeValue("Place", $"{exam.AuditoriumInfo.PositionNumber:000}");

            foreach (var map in maps)
            {
                var itemNode = new XElement("Item");
                itemNode.SetAttributeValue("Name", map.File);
                itemNode.SetAttributeValue("Hash", map.Hash);

                // Only header items get a Change attribute, which ChangeHash later sets to True.
                if (map.File.StartsWith("header"))
                {
                    itemNode.SetAttributeValue("Change", bool.FalseString);
                }

                _rootDocument.Add(itemNode);
            }

            _rootDocument.Save(_file);
        }

        /// <summary>
        /// This is a lazy iterator that runs when enumerated. Each direct child must have Name and
        /// Hash, while IsDelete is optional and parsed as "True" or "False" in any case.
        /// </summary>
        public IEnumerable<MapVerification> Load()
        {
            foreach (var node in _rootDocument.Elements())
            {
                var item = new MapVerification
                {
                    File = node.Attribute("Name").Value,
                    Hash = node.Attribute("Hash").Value
                };

                var deleteNode = node.Attribute("IsDelete");

                if (deleteNode != null)
                {
                    item.IsDelete = Convert.ToBoolean(deleteNode.Value);
                }

                yield return item;
            }
        }

        public void AddAttributeValue(string key, string attr, string value)
        {
            // The root is checked first, which is how the exam-level Success flag lands on the
            // root. Otherwise the first element with that Name in depth-first order is changed.
            if (_rootDocument.Attribute("Name").Value == key)
            {
                _rootDocument.SetAttributeValue(attr, value);
            }
            else
            {
                TravelTree(_rootDocument, key, attr, value);
            }

            _rootDocument.Save(_file);
        }

        /// <summary>
        /// Returns false when no element matches, and AddAttributeValue then saves the tree
        /// unchanged.
        /// </summary>
        private bool TravelTree(XElement node, string key, string attr, string value)
        {
            if (node.Attribute("Name").Value == key)
            {
                node.SetAttributeValue(attr, value);
                return true;
            }

            foreach (var element in node.Elements())
            {
                if (TravelTree(element, key, attr, value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The prefix match ignores case, so the key "header" updates every item named Header…,
        /// HEADER… and so on. Each such item must already carry a Change attribute.
        /// </summary>
        public void ChangeHash(string key, string hash)
        {
            foreach (var element in _rootDocument.Elements())
            {
                if (element.Attribute("Name").Value.ToUpper().StartsWith(key.ToUpper()))
                {
                    element.Attribute("Hash").Value = hash;
                    element.Attribute("Change").Value = bool.TrueString;
                }
            }

            Save();
        }

        public void Save()
        {
            if (_rootDocument != null)
            {
                _rootDocument.Save(_file);
            }
        }

        /// <summary>
        /// If loading fails for any reason and the file exists, the returned empty protocol takes
        /// its Exam from the containing folder's name. If the file does not exist, the Exam is left
        /// unset.
        /// </summary>
        public static IFormatFile CreateFile(string file)
        {
            try
            {
                return new XmlFormatFile(file, true);
            }
            catch (Exception)
            {
                if (File.Exists(file))
                {
                    var info = new DirectoryInfo(Path.GetDirectoryName(file));

                    return new EmptyFormatFile() { Exam = info.Name };
                }

                return new EmptyFormatFile();
            }
        }

        public string Exam
        {
            get
            {
                // A fresh root has no Name until Save runs, so Exam is empty then.
                if (_rootDocument.Attribute("Name") == null)
                {
                    return string.Empty;
                }

                return _rootDocument.Attribute("Name").Value;
            }
        }
    }
}
