// Stand-in for the game's script host: the base class of every script. The host creates each
// script, raises its Tick every Interval ms and its KeyDown on key presses; here the example
// program and the tests do that through RaiseTick and RaiseKeyDown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class KeyEventArgs : EventArgs
    {
        public KeyEventArgs(Keys key) { Key = key; }

        public Keys Key { get; private set; }
    }

    public abstract class Script
    {
        static readonly HashSet<Keys> held = new HashSet<Keys>();

        protected Script()
        {
            // The .ini beside the script's assembly, with the same base name.
            Settings = new SettingsFile(Path.ChangeExtension(GetType().Assembly.Location, ".ini"));
        }

        public int Interval { get; set; }
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public Player Player { get { return World.Player; } }
        public SettingsFile Settings { get; private set; }

        // Lets ms pass on the game clock; nothing else runs meanwhile.
        public void Wait(int ms) { Game.Time += ms; }

        public bool Exists(Ped ped) { return ped != null && ped.exists; }

        public bool isKeyPressed(Keys key) { return held.Contains(key); }

        internal void RaiseTick()
        {
            if (Tick != null) Tick(this, EventArgs.Empty);
        }

        // The key is held while the handlers run, then released.
        internal void RaiseKeyDown(Keys key)
        {
            held.Add(key);
            try
            {
                if (KeyDown != null) KeyDown(this, new KeyEventArgs(key));
            }
            finally
            {
                held.Remove(key);
            }
        }
    }
}
