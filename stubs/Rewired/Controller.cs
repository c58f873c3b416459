// Stand-in for the Rewired input plug-in: Controller and Joystick, a pad with its hardware type
// and optional extensions (e.g. the DualShock 4 light bar). No real device is behind it.
using System;
using System.Collections.Generic;
using Rewired.ControllerExtensions;

namespace Rewired
{
    public abstract class Controller
    {
        private readonly List<ControllerExtension> extensions = new List<ControllerExtension>();

        protected Controller(int id, IEnumerable<ControllerExtension> extensions)
        {
            this.id = id;
            if (extensions != null)
                foreach (ControllerExtension extension in extensions)
                    if (extension != null) this.extensions.Add(extension);
        }

        public int id { get; private set; }

        /// <summary>The extension of type T this controller has, or null.</summary>
        public T GetExtension<T>() where T : ControllerExtension
        {
            foreach (ControllerExtension extension in extensions)
            {
                T found = extension as T;
                if (found != null) return found;
            }
            return null;
        }
    }

    public sealed class Joystick : Controller
    {
        public Joystick(int id, Guid hardwareTypeGuid, params ControllerExtension[] extensions)
            : base(id, extensions)
        {
            this.hardwareTypeGuid = hardwareTypeGuid;
        }

        public Guid hardwareTypeGuid { get; private set; }
    }
}
