using System.Drawing;

namespace TeldaZo.Properties
{
    /// <summary>
    /// The menu images that MainForm.Designer.cs names; the first commit ships none of the
    /// pictures, so each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap logo => new Bitmap(16, 16);
        internal static Bitmap bell => new Bitmap(16, 16);
        internal static Bitmap log_out => new Bitmap(16, 16);
    }
}
