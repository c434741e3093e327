/*
 * Pairs a subject code with a name for display, and looks a subject up by code in the datasource.
 */
using System;
using Evvetia.Common.Services;

namespace Evvetia.Kege.Datasource.Data
{
    [Serializable]
    public class Subject : DatasourceEnity
    {
        public string Culture
        {
            get { return "ru-RU"; }
        }
        public int SubjectCode { get; set; }

        public string SubjectName { get; set; }

        public Subject()
        {}

        public Subject(int code, string name)
        {
            SubjectCode = code;
            SubjectName = name;
        }

        public string SubjectNameString()
        {
            if (SubjectCode == -1) return "Выберите предмет...";
            // Pads the code to two digits: code 7 with name N formats as "07 - N".
            return String.Format("{0:00} - {1}", SubjectCode, SubjectName);
        }

        public override string ToString()
        {
            return SubjectNameString();
        }

        public static Subject GetSubject(int subjectCode)
        {
            // When Get returns null, the fallback Subject has code 0 and a null name, so it
            // displays as "00 - " rather than the prompt, which only code -1 gives.
            return DatasourceService.Instance.Get<Subject>(x => x.SubjectCode == subjectCode) ?? new Subject();
        }
    }
}
