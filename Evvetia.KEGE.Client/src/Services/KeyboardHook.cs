/*
 * Registers system-wide hot keys through the user32 RegisterHotKey API on a hidden native window
 * and raises KeyPressed when one fires. Each registration gets the next id from a counter and is
 * also kept in a list, so it can later be found by modifier and key. The window decodes each
 * WM_HOTKEY message into a KeyPressedEventArgs, which KeyboardHook forwards with a null sender.
 * Dispose unregisters ids from the counter down to 1 before destroying the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Services
{
    public sealed class KeyboardHook : IDisposable
    {
        public event EventHandler<KeyPressedEventArgs> KeyPressed;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        private Window _window = new Window();

        private int _currentId;
        List<HotContainer> hooks = new List<HotContainer>();
        public KeyboardHook()
        {
            _window.KeyPressed += (sender, args) => KeyPress(args);
        }

        public void RegisterHotKey(ModifierKeys modifier, Keys key)
        {
            _currentId = _currentId + 1;
            hooks.Add(new HotContainer { Id = _currentId, Modifier = modifier, Key = key });
            // The modifier and key are passed to Win32 as raw numbers. If the call fails, for
            // example because the combination is already taken, the entry stays in the list and an
            // InvalidOperationException is thrown.
            if (!RegisterHotKey(_window.Handle, _currentId, (uint)modifier, (uint)key))
            {
                throw new InvalidOperationException("Couldn’t register the hot key.");
            }
            
        }

        public void UnRegisterHotKey(ModifierKeys modifier, Keys key)
        {
            _currentId = _currentId - 1;
            // Looks up the first registration with the same modifier and key. If none matches,
            // nothing is unregistered.
            var find = hooks.FirstOrDefault(x => x.Modifier == modifier && x.Key == key);
            if (find != null)
            {
                UnregisterHotKey(_window.Handle, find.Id);
            }
        }

        private void KeyPress(KeyPressedEventArgs args)
        {
            if (KeyPressed != null)
                KeyPressed(null, args);
        }

        public void Dispose()
        {
            // Ids are unregistered while the window handle still exists, since UnregisterHotKey
            // needs the handle that registered them.
            for (int i = _currentId; i > 0; i--)
            {
                UnregisterHotKey(_window.Handle, i);
            }
            _window.Dispose();
        }

        private class Window : NativeWindow, IDisposable
        {
            private static int WM_HOTKEY = 0x0312;

            public Window()
            {
                // The handle is created at construction so that it is valid before the first
                // RegisterHotKey call.
                this.CreateHandle(new CreateParams());
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_HOTKEY)
                {
                    // The high word of LParam is the virtual key and the low word the modifiers,
                    // e.g. 0x00410002 gives key 0x41 and modifier 0x0002.
                    Keys key = (Keys)(((int)m.LParam >> 16) & 0xFFFF);
                    ModifierKeys modifier = (ModifierKeys)((int)m.LParam & 0xFFFF);

                    if (KeyPressed != null)
                        KeyPressed(this, new KeyPressedEventArgs(modifier, key));
                }
                // Every message, hot key or not, is still passed on for default processing.
                base.WndProc(ref m);
            }

            public event EventHandler<KeyPressedEventArgs> KeyPressed;

            public void Dispose()
            {
                this.DestroyHandle();
            }
        }
    }

    /// <summary>
    /// Links a registration id to the combination it was made for.
    /// </summary>
    class HotContainer
    {
        public int Id { get; set; }

        public ModifierKeys Modifier { get; set; }
        public Keys Key { get; set; }

    }

    /// <summary>
    /// Immutable: both values are set in the internal constructor and exposed read-only.
    /// </summary>
    public class KeyPressedEventArgs : EventArgs
    {
        private ModifierKeys _modifier;
        private Keys _key;

        internal KeyPressedEventArgs(ModifierKeys modifier, Keys key)
        {
            _modifier = modifier;
            _key = key;
        }

        public ModifierKeys Modifier
        {
            get { return _modifier; }
        }

        public Keys Key
        {
            get { return _key; }
        }
    }

}
