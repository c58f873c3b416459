// Stand-in for the Rewired input plug-in: ReInput, the static entry point the game reads its four
// players and their pads through. Nothing is read from real devices: the host (or a test) calls
// ReInput.Feed for each player before every frame with the actions held during that frame.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Rewired
{
    public static class ReInput
    {
        public static readonly PlayerHelper players = new PlayerHelper(4);
        public static readonly ControllerHelper controllers = new ControllerHelper();

        /// <summary>
        /// The stand-in's own input entry: the actions of player playerId (0 to 3) held during the
        /// coming frame (empty or null when none) and its axis values (absent axes read 0).
        /// </summary>
        public static void Feed(int playerId, IEnumerable<string> held, IDictionary<string, float> axes)
        {
            players.GetPlayer(playerId).Feed(held, axes);
        }

        /// <summary>Clears held actions, axes, vibration and attached pads of every player.</summary>
        public static void Reset()
        {
            foreach (Player player in players.Players) player.Reset();
        }
    }

    public sealed class PlayerHelper
    {
        private readonly ReadOnlyCollection<Player> list;

        internal PlayerHelper(int count)
        {
            Player[] made = new Player[count];
            for (int i = 0; i < count; i++) made[i] = new Player(i);
            list = Array.AsReadOnly(made);
        }

        public int playerCount { get { return list.Count; } }

        public IList<Player> Players { get { return list; } }

        public Player GetPlayer(int playerId)
        {
            if (playerId < 0 || playerId >= list.Count)
                throw new ArgumentOutOfRangeException(nameof(playerId), playerId, "Rewired stand-in has players 0 to " + (list.Count - 1) + ".");
            return list[playerId];
        }
    }

    public sealed class ControllerHelper
    {
        internal ControllerHelper() { }

        /// <summary>The pad with this id among the players' joysticks, or null when none is attached.</summary>
        public Joystick GetJoystick(int joystickId)
        {
            foreach (Player player in ReInput.players.Players)
                foreach (Joystick joystick in player.controllers.Joysticks)
                    if (joystick != null && joystick.id == joystickId) return joystick;
            return null;
        }
    }
}
