using System;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// The values are bit flags and may be combined. For example, Alt | Control = 0x0003.
    /// </summary>
    [FlagsAttribute]
    public enum ModifierKeys : uint
    {
        /// <summary>
        ///  Нет кнопки
        /// </summary>
        None = 0x0000,
        /// <summary>
        /// "Alt" в качестве модификатора для регистрации hotkey.
        /// </summary>
        Alt = 0x0001,
        /// <summary>
        /// "Ctrl" в качестве модификатора для регистрации hotkey.
        /// </summary>
        Control = 0x0002,
        /// <summary>
        /// "Shift" в качестве модификатора для регистрации hotkey.
        /// </summary>
        Shift = 0x0004,
        /// <summary>
        /// "Windows" в качестве модификатора для регистрации hotkey.
        /// </summary>
        Win = 0x0008
    }
}
