/*
 * Plain data for one stored receiver state. BookmarkManager fills it from a tab-separated line and
 * writes it back the same way.
 */
using System;

namespace SeeDeR
{
    // a receiver setting, listed under its name
    public class Bookmark
    {
        public string name;
        public UInt32 tuningFrequency;
        public UInt32 centerFrequency;
        public EnumDecodeMode decodeMode;
        public uint ax25BitRate;
        public string ax25Modulation;

        /// <summary>
        /// The combo box shows each item through ToString, so every entry appears by its name.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
