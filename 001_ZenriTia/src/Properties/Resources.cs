using System.Drawing;

namespace ZenriTia.Properties
{
    /// <summary>
    /// The images and the icon that the code names; the first commit ships none of the pictures,
    /// so each is a blank placeholder (sized as its name says, else 16x16). Each read gives a new
    /// object, as a resource manager does.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap accept => new Bitmap(16, 16);
        internal static Bitmap accept20 => new Bitmap(20, 20);
        internal static Bitmap add => new Bitmap(16, 16);
        internal static Bitmap arrow_up => new Bitmap(16, 16);
        internal static Bitmap before => new Bitmap(16, 16);
        internal static Bitmap book_addresses => new Bitmap(16, 16);
        internal static Bitmap cross => new Bitmap(16, 16);
        internal static Bitmap default0 => new Bitmap(16, 16);
        internal static Bitmap delete => new Bitmap(16, 16);
        internal static Bitmap delete_btn => new Bitmap(16, 16);
        internal static Bitmap edit_button => new Bitmap(16, 16);
        internal static Bitmap edit_disable => new Bitmap(16, 16);
        internal static Bitmap error => new Bitmap(16, 16);
        internal static Bitmap excel_imports => new Bitmap(16, 16);
        internal static Bitmap file_extension_pdf => new Bitmap(16, 16);
        internal static Bitmap file_extension_xls => new Bitmap(16, 16);
        internal static Bitmap file_image => new Bitmap(16, 16);
        internal static Bitmap go_right => new Bitmap(16, 16);
        internal static Bitmap image_add => new Bitmap(16, 16);
        internal static Bitmap info20 => new Bitmap(20, 20);
        internal static Bitmap link => new Bitmap(16, 16);
        internal static Bitmap loading => new Bitmap(16, 16);
        internal static Bitmap pdf => new Bitmap(16, 16);
        internal static Bitmap pdf32 => new Bitmap(32, 32);
        internal static Bitmap rating => new Bitmap(16, 16);
        internal static Bitmap send24 => new Bitmap(24, 24);
        internal static Bitmap tick16 => new Bitmap(16, 16);
        internal static Bitmap update => new Bitmap(16, 16);
        internal static Bitmap upload => new Bitmap(16, 16);
        internal static Bitmap whatsapp => new Bitmap(16, 16);
        internal static Bitmap xls => new Bitmap(16, 16);
        internal static Bitmap zoom => new Bitmap(16, 16);
        internal static Icon logo => new Icon(typeof(Resources).Assembly.GetManifestResourceStream("ZenriTia.Properties.blank.ico"));
    }
}
