/*
 * Recording device and legacy-mode settings, persisted by calling Save.
 */
using System;

namespace Evvetia.KEGE.Client.Core.VoiceApiFork
{
    interface IConfig
    {
        String RecordingDevice { get; set; }
        bool ForceLegacy { get; set; }
        void Save();
    }
}
