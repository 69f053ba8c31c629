using System;
using System.Drawing;

namespace IPlayer
{
    /// <summary>
    /// Carries the Graphics that the player drew its frame on, so a handler draws over the video.
    /// </summary>
    public class EventArgsPaint : EventArgs
    {
        public EventArgsPaint(Graphics graphics) {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }
    }
}
