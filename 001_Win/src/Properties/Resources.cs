/*
 * Exposes the menu and flag images as static properties. No getter caches its bitmap: each read
 * calls Blank again, so every read gives a new object.
 */
using System.Drawing;

namespace Win.Properties
{
    /// <summary>
    /// The menu images. The art is missing: each is a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each call allocates a new 16x16 Bitmap in the default 32-bit ARGB format with every
        /// pixel zero, so the image is fully transparent. The caller owns it, and disposing one
        /// image leaves the images from other reads usable.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap about_16x16 { get { return Blank(); } }
        internal static Bitmap add_backup_16x16 { get { return Blank(); } }
        internal static Bitmap exit_16x16 { get { return Blank(); } }
        internal static Bitmap help_16x16 { get { return Blank(); } }
        internal static Bitmap manage_backups_16x16 { get { return Blank(); } }
        internal static Bitmap options_16x16 { get { return Blank(); } }
        internal static Bitmap sync_16x16 { get { return Blank(); } }
        internal static Bitmap Bangladesh { get { return Blank(); } }
        internal static Bitmap China { get { return Blank(); } }
        internal static Bitmap France { get { return Blank(); } }
        internal static Bitmap Germany { get { return Blank(); } }
        internal static Bitmap India { get { return Blank(); } }
        internal static Bitmap Indonesia { get { return Blank(); } }
        internal static Bitmap Japan { get { return Blank(); } }
        internal static Bitmap Portugal { get { return Blank(); } }
        internal static Bitmap Russian { get { return Blank(); } }
        internal static Bitmap Saudi_Arabia { get { return Blank(); } }
        internal static Bitmap South_Korea { get { return Blank(); } }
        internal static Bitmap Spain { get { return Blank(); } }
        internal static Bitmap United_Kingdom { get { return Blank(); } }
    }
}
