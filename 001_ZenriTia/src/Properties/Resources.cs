using System.Drawing;

namespace ZenriTia.Properties
{
    /// <summary>
    /// The images and the icon that the code names; the first commit ships none of the pictures,
    /// so each is a plain grey square that can be seen (sized as its name says, else 16x16). Each
    /// read gives a new object, as a resource manager does.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Box(int size)
        {
            var bitmap = new Bitmap(size, size);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.LightGray);
                graphics.DrawRectangle(Pens.Gray, 0, 0, size - 1, size - 1);
            }
            return bitmap;
        }

        internal static Bitmap accept => Box(16);
        internal static Bitmap accept20 => Box(20);
        internal static Bitmap add => Box(16);
        internal static Bitmap arrow_up => Box(16);
        internal static Bitmap before => Box(16);
        internal static Bitmap book_addresses => Box(16);
        internal static Bitmap cross => Box(16);
        internal static Bitmap default0 => Box(16);
        internal static Bitmap delete => Box(16);
        internal static Bitmap delete_btn => Box(16);
        internal static Bitmap edit_button => Box(16);
        internal static Bitmap edit_disable => Box(16);
        internal static Bitmap error => Box(16);
        internal static Bitmap excel_imports => Box(16);
        internal static Bitmap file_extension_pdf => Box(16);
        internal static Bitmap file_extension_xls => Box(16);
        internal static Bitmap file_image => Box(16);
        internal static Bitmap go_right => Box(16);
        internal static Bitmap image_add => Box(16);
        internal static Bitmap info20 => Box(20);
        internal static Bitmap link => Box(16);
        internal static Bitmap loading => Box(16);
        internal static Bitmap pdf => Box(16);
        internal static Bitmap pdf32 => Box(32);
        internal static Bitmap rating => Box(16);
        internal static Bitmap send24 => Box(24);
        internal static Bitmap tick16 => Box(16);
        internal static Bitmap update => Box(16);
        internal static Bitmap upload => Box(16);
        internal static Bitmap whatsapp => Box(16);
        internal static Bitmap xls => Box(16);
        internal static Bitmap zoom => Box(16);
        internal static Icon logo => new Icon(typeof(Resources).Assembly.GetManifestResourceStream("ZenriTia.Properties.blank.ico"));
    }
}
