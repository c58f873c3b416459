// Stand-in for the Rewired input plug-in: Player, one seat's actions by name (button state and
// axes fed per frame by ReInput.Feed; names are matched without regard to case) and its pads.
// Vibration is kept, not felt, so it can be read back.
using System;
using System.Collections.Generic;

namespace Rewired
{
    public sealed class Player
    {
        private HashSet<string> held = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private HashSet<string> previous = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, float> axes = new Dictionary<string, float>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, float> vibrationLevel = new Dictionary<int, float>();
        private readonly Dictionary<int, float> vibrationDuration = new Dictionary<int, float>();

        internal Player(int id)
        {
            this.id = id;
            controllers = new PlayerControllers();
        }

        public int id { get; private set; }

        public PlayerControllers controllers { get; private set; }

        public bool GetButton(string actionName) { return held.Contains(actionName); }

        public bool GetButtonDown(string actionName) { return held.Contains(actionName) && !previous.Contains(actionName); }

        public bool GetButtonUp(string actionName) { return !held.Contains(actionName) && previous.Contains(actionName); }

        public float GetAxis(string actionName)
        {
            float value;
            return axes.TryGetValue(actionName, out value) ? value : 0f;
        }

        public void SetVibration(int motorIndex, float motorLevel, float duration)
        {
            vibrationLevel[motorIndex] = motorLevel;
            vibrationDuration[motorIndex] = duration;
        }

        /// <summary>Read-back of the last SetVibration level for this motor (0 if never set).</summary>
        public float GetVibration(int motorIndex)
        {
            float value;
            return vibrationLevel.TryGetValue(motorIndex, out value) ? value : 0f;
        }

        /// <summary>Read-back of the last SetVibration duration for this motor (0 if never set).</summary>
        public float GetVibrationDuration(int motorIndex)
        {
            float value;
            return vibrationDuration.TryGetValue(motorIndex, out value) ? value : 0f;
        }

        internal void Feed(IEnumerable<string> nowHeld, IDictionary<string, float> nowAxes)
        {
            HashSet<string> next = previous;
            next.Clear();
            if (nowHeld != null)
                foreach (string action in nowHeld)
                    if (!string.IsNullOrEmpty(action)) next.Add(action);
            previous = held;
            held = next;

            axes.Clear();
            if (nowAxes != null)
                foreach (KeyValuePair<string, float> axis in nowAxes)
                    if (!string.IsNullOrEmpty(axis.Key)) axes[axis.Key] = axis.Value;
        }

        internal void Reset()
        {
            held.Clear();
            previous.Clear();
            axes.Clear();
            vibrationLevel.Clear();
            vibrationDuration.Clear();
            controllers.hasMouse = false;
            controllers.Joysticks.Clear();
        }
    }

    /// <summary>The controllers a player owns: no mouse and no pads unless a host or test adds them.</summary>
    public sealed class PlayerControllers
    {
        private readonly List<Joystick> joysticks = new List<Joystick>();

        internal PlayerControllers() { }

        public bool hasMouse { get; set; }

        public IList<Joystick> Joysticks { get { return joysticks; } }
    }
}
