/*
 * Describes one view type by a type string, a display name and a small and a large image; all four
 * are set only in the constructor and exposed through get-only properties.
 */
using System;
using System.Drawing;

namespace qualelia.Client.View
{
    public class ViewInfo
    {
        private string type;
        private string displayName;
        private Image smallImage;
        private Image largeImage;

        /// <summary>
        /// No argument is checked, so null strings or images are stored and returned as given.
        /// </summary>
        public ViewInfo(string type, string displayName, Image small, Image large)
        {
            this.type = type;
            this.displayName = displayName;
            this.smallImage = small;
            this.largeImage = large;
        }

        public string Type
        {
            get
            {
                return type;
            }
        }

        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        public Image SmallImage
        {
            get
            {
                return smallImage;
            }
        }

        public Image LargeImage
        {
            get
            {
                return largeImage;
            }
        }
    }
}
