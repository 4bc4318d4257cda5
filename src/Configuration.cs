/*
 * Holds the user's settings as a serializable object: a timestamp, a vibration on/off flag with a
 * duration, a sound on/off flag and a Guid key. Each value sits in a private field behind a plain
 * get/set property. Vibration and sound start off, and the duration starts at 100.
 */
#region Using Directives

using System;

#endregion

namespace SinkMyShips
{
    #region class Configuration

    [Serializable]
    public class Configuration
    {

        /// <summary>
        /// Set when the object is constructed, unless a setter or deserialization overwrites it.
        /// </summary>
        private DateTime _LastSaved = DateTime.Now;

        public DateTime LastSaved
        {
            get { return _LastSaved; }
            set { _LastSaved = value; }
        }

        private bool _vibrate = false;

        public bool Vibrate
        {
            get { return _vibrate; }
            set { _vibrate = value; }
        }

        private int _vibrateTime = 100;

        public int VibrateTime
        {
            get { return _vibrateTime; }
            set { _vibrateTime = value; }
        }

        private bool _sound = false;

        public bool Sound
        {
            get { return _sound; }
            set { _sound = value; }
        }

        /// <summary>
        /// Stays Guid.Empty until it is assigned.
        /// </summary>
        private Guid _key;

        public Guid Key
        {
            get { return _key; }
            set { _key = value; }
        }
    }
    #endregion
}
