/*
 * Serializable holder for an array of channel ids.
 */
using System;

namespace qualelia.Client.View
{
    [Serializable]
    public class ChannelDragObject
    {
        public string[] Ids;
        public ChannelDragObject(string id)
        {
            Ids = new string[] { id };
        }
        public ChannelDragObject(string[] ids)
        {
            // Keeps the caller's array itself, so later edits to it show through Ids.
            Ids = ids;
        }
    }
}
