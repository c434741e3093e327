// Stand-in for the maker's Evvetia.Crypto.UI library (not served by any registry): the panel in which
// internet-package files are chosen. Written from its callers. Each chosen file's metadata comes from
// the reader the panel is built with, so its type is the reader's (dynamic here).
using System.Collections.Generic;
using System.Windows.Forms;

namespace Evvetia.Crypto.UI
{
    public interface IFullPackageFileSelector
    {
        /// <summary>The panel to show.</summary>
        Control Control { get; }

        /// <summary>Whether reserve packages are chosen instead of internet packages.</summary>
        bool UseReservePack { get; set; }

        /// <summary>The chosen files, full path to package metadata, in the order chosen.</summary>
        IDictionary<string, dynamic> Files { get; }

        /// <summary>Forgets the chosen files.</summary>
        void Clear();
    }
}
