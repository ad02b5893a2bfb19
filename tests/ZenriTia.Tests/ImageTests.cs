/*
 * Tests image upload, removal and display through the complaint screens and through an upload
 * control shown on its own, checking results against the image server and the database. The
 * constructor writes three solid 40 by 30 PNGs into a temporary folder. PickFiles feeds their
 * paths to the open-file dialog, OpenUploadDialog and Upload drive the upload control, and Cross
 * finds a thumbnail's remove button. Each server path a test keeps goes through Stored, and
 * Dispose deletes those files, the complaints and rows the tests create, the edit lock, and the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>Images through the image server stand-in: upload, remove and show (ids 9700-9799).</summary>
    public class ImageTests : IDisposable
    {
        /// <summary>
        /// Name given to the saved complaint; Dispose finds that complaint and its dependent rows
        /// by it.
        /// </summary>
        private const string Customer = "Image Test 9701";
        /// <summary>
        /// A new GUID gives each test instance its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "t7-images-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Server paths uploaded during the test, recorded through Stored and deleted in Dispose.
        /// </summary>
        private readonly List<string> stored = new List<string>();

        public ImageTests()
        {
            Directory.CreateDirectory(dir);
            // Three colours give three distinct files for multi-file picks; each is 40 wide, the
            // width later checked on downloads.
            foreach (var (name, color) in new[] { ("red.png", Color.Red), ("blue.png", Color.Blue), ("green.png", Color.Green) })
            {
                using (var bmp = new Bitmap(40, 30))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                    bmp.Save(Path.Combine(dir, name), System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }

        public void Dispose()
        {
            // Deletes by complaint/ plus the file name, the path without the leading images/
            // segment that the stored paths carry.
            foreach (var path in stored) ImageUploader.DeleteImageAsync("complaint/" + Path.GetFileName(path)).Wait();
            // Each complaint saved under the test name can leave log rows, notifications
            // containing "(Case ID: x)" and forum messages starting "Complaint No. x"; they are
            // deleted before the complaint itself.
            foreach (var id in Db.Rows("SELECT complaint_id, case_id FROM tbl_complaints WHERE customer_name = @n", "@n", Customer))
            {
                Db.Exec("DELETE FROM tbl_complaint_logs WHERE complaint_id = @id", "@id", id["complaint_id"]);
                Db.Exec("DELETE FROM tbl_pc_notifications WHERE message LIKE @c", "@c", $"%(Case ID: {id["case_id"]})%");
                Db.Exec("DELETE FROM tbl_forum_messages WHERE message LIKE @c", "@c", $"Complaint No. {id["case_id"]} %");
            }
            // Also removes complaint 9702 seeded by the edit test, along with that test's
            // customers and edit lock.
            Db.Exec("DELETE FROM tbl_complaints WHERE customer_name = @n OR complaint_id = 9702", "@n", Customer);
            Db.Exec("DELETE FROM tbl_customers WHERE mobile IN ('9700009701', '9700009702')");
            Db.Exec("DELETE FROM tbl_edit_locks WHERE entity_id = '9702'");
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Records a server path for Dispose and returns it, so the call can wrap an expression.
        /// </summary>
        private string Stored(string path)
        {
            stored.Add(path);
            return path;
        }

        /// <summary>Fills Mono's open-file dialog (a Form) with the given files and opens them.</summary>
        private void PickFiles(Form dialog, params string[] names)
        {
            // Handlers can also see forms other than the file dialog; a form without an Open
            // button is left alone.
            var open = Ui.All<Button>(dialog).FirstOrDefault(b => b.Text == "Open");
            if (open == null) return;
            // The file-name box is the only plain, empty ComboBox; several files go in as quoted
            // full paths separated by spaces.
            Ui.All<ComboBox>(dialog).Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text =
                string.Join(" ", names.Select(n => $"\"{Path.Combine(dir, n)}\""));
            Ui.Click(open);
        }

        private static async Task<UCUploadImages> OpenUploadDialog(Control screen)
        {
            // The button opens a modal dialog, so the click is queued with BeginInvoke while this
            // method polls the open forms for the upload control.
            screen.BeginInvoke(new Action(() => Ui.Click(Ui.Field<Button>(screen, "btnImageUpload"))));
            await Ui.Until(() => Application.OpenForms.Cast<Form>().Any(f => Ui.All<UCUploadImages>(f).Any()));
            return Application.OpenForms.Cast<Form>().SelectMany(f => Ui.All<UCUploadImages>(f)).Single();
        }

        /// <summary>
        /// Waits until the upload button is enabled again and the panel holds the given number of
        /// thumbnails; 0 expects a refused upload.
        /// </summary>
        private static async Task Upload(UCUploadImages up, int thumbnails)
        {
            var panel = Ui.Field<FlowLayoutPanel>(up, "flowPanelThumbnails");
            Ui.Click(Ui.Field<Button>(up, "btnUploadImages"));
            await Ui.Until(() => Ui.Field<Button>(up, "btnUploadImages").Enabled && panel.Controls.Count == thumbnails);
        }

        /// <summary>
        /// Each thumbnail's remove button carries its image key in Tag; Single fails if none or
        /// several match.
        /// </summary>
        private static Button Cross(UCUploadImages up, string key)
        {
            return Ui.All<Button>(Ui.Field<FlowLayoutPanel>(up, "flowPanelThumbnails")).Single(b => (string)b.Tag == key);
        }

        /// <summary>
        /// Uploads three files from the add-complaint screen and removes one. It then saves a
        /// complaint and checks that the complaint stores only the two paths left.
        /// </summary>
        [Fact]
        public void Upload_AndRemove_FromAddComplaint_TheSavedComplaintHoldsThePathsLeft()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                main.togglePanelMain("add_complaint");
                var add = (UCAddComplaint)Ui.Field<Panel>(main, "panelMain").Controls[0];
                var up = await OpenUploadDialog(add);
                // Set once the upload dialog is open, so the next dialog, the file picker,
                // receives all three files.
                Ui.OnDialog = f => PickFiles(f, "red.png", "blue.png", "green.png");

                // Each thumbnail is shown while the loader runs.
                var loader = Ui.Field<Control>(up, "bUploadLoader");
                int shownWhileLoading = 0;
                // Counts thumbnails added while the loader is visible; all three must arrive
                // before it hides.
                Ui.Field<FlowLayoutPanel>(up, "flowPanelThumbnails").ControlAdded += (s, e) => shownWhileLoading += loader.Visible ? 1 : 0;
                await Upload(up, 3);
                Assert.Equal(3, shownWhileLoading);
                Assert.False(loader.Visible);

                // Keys identify uploaded images and values hold their server paths; each path goes
                // through Stored before any assertion can stop the test.
                var images = Ui.Field<Dictionary<string, string>>(up, "uploadedImageUrls");
                foreach (var path in images.Values) Assert.StartsWith("images/complaint/", Stored(path));
                using (var image = await ImageUploader.DownloadImageAsync(images.Values.First())) Assert.Equal(40, image.Width);

                // The red cross deletes the file on the server.
                var removed = images.Keys.ElementAt(1);
                // The path is read before the click because the removal can drop the key's entry.
                string removedPath = images[removed];
                Ui.Click(Cross(up, removed));
                // The wait needs both the message and the re-enabled button, so the removal has
                // finished before the thumbnails are counted.
                await Ui.Until(() => Ui.Messages.Contains("Image Deleted Successfully") && Ui.Field<Button>(up, "btnUploadImages").Enabled);
                Assert.Equal(2, Ui.Field<FlowLayoutPanel>(up, "flowPanelThumbnails").Controls.Count);
                // A download of the removed path must fail; any exception type is accepted.
                await Assert.ThrowsAnyAsync<Exception>(() => ImageUploader.DownloadImageAsync(removedPath));

                // Closes the upload step; the screen then reports the two remaining images.
                Ui.Click(Ui.Field<Button>(up, "btnAddPictures"));
                Assert.Contains("2 image(s) uploaded successfully.", Ui.Messages);
                Assert.Equal("2 images uploaded.", Ui.Field<Control>(add, "lblUploadImgCount").Text);

                // The complaint saved afterwards holds the paths left.
                Ui.Field<Control>(add, "txtMobile").Text = "9700009701";
                Ui.Field<Control>(add, "txtCustomerName").Text = Customer;
                Ui.Field<Control>(add, "txtAddress").Text = "1 Image Street";
                Ui.Field<Control>(add, "txtArea").Text = "Test Area";
                Ui.Field<Control>(add, "txtBoxPinCode").Text = "110001";
                Ui.Field<Control>(add, "txtProduct").Text = "Test Product";
                Ui.Field<Control>(add, "txtIssueDetails").Text = "Image test";
                // The first entry of city, state and warranty is selected, and the SMS box is
                // cleared before the complaint is added.
                foreach (var name in new[] { "dropDownCity", "dropDownState", "dropDownWarranty" }) Ui.Field<ComboBox>(add, name).SelectedIndex = 0;
                Ui.Field<Bunifu.UI.WinForms.BunifuCheckBox>(add, "chkBoxSendSms").Checked = false;
                Ui.Click(Ui.Field<Control>(add, "btnAddComplaint"));
                await Ui.Until(() => Ui.Messages.Contains("Complaint added successfully."));

                // complaint_images holds a JSON object; its values are compared sorted, so the
                // check does not depend on key order.
                var saved = JsonConvert.DeserializeObject<Dictionary<string, string>>((string)Db.Scalar(
                    "SELECT complaint_images FROM tbl_complaints WHERE customer_name = @n", "@n", Customer));
                Assert.Equal(images.Values.OrderBy(v => v), saved.Values.OrderBy(v => v));
                Assert.DoesNotContain(removedPath, saved.Values);
            });
        }

        /// <summary>
        /// A file without an extension is refused by the server. The test checks the error message,
        /// the empty result and the count reported on close.
        /// </summary>
        [Fact]
        public void Upload_RefusedByTheServer_SaysSo_AndShowsNoThumbnail()
        {
            // red.png is renamed inside this test's folder, so the picker sends a name with no
            // extension.
            File.Move(Path.Combine(dir, "red.png"), Path.Combine(dir, "noextension"));
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                main.togglePanelMain("add_complaint");
                var up = await OpenUploadDialog(Ui.Field<Panel>(main, "panelMain").Controls[0]);
                Ui.OnDialog = f => PickFiles(f, "noextension");
                // With zero thumbnails expected, the wait only needs the upload button enabled
                // again.
                await Upload(up, 0);
                Assert.Contains(Ui.Messages, m => m.StartsWith(GlobalMsgs.MSG_IMG_UPLOAD_ERROR));
                Assert.Empty(Ui.Field<Dictionary<string, string>>(up, "uploadedImageUrls"));
                // Closing the upload form makes the screen report 0 uploaded images.
                up.FindForm().Close();
                await Ui.Until(() => Ui.Messages.Contains("0 image(s) uploaded successfully."));
            });
        }

        /// <summary>
        /// Builds the upload control straight from a dictionary of attached images, one on the
        /// server and one missing. It checks how each is shown and that removing the missing one
        /// fails.
        /// </summary>
        [Fact]
        public void ImagesAlreadyAttached_ShowFromTheServer_AMissingOneIsGrey_AndItsFailedDeleteSaysSo()
        {
            // Result blocks outside Ui.Run; removing Globals.ImageApiServer from the returned Url
            // leaves the path form used in complaints.
            var result = ImageUploader.UploadImageAsync(File.ReadAllBytes(Path.Combine(dir, "blue.png")), "blue.png", "complaint").Result;
            string path = Stored(result.Url.Replace(Globals.ImageApiServer, ""));
            Ui.Run(async () =>
            {
                // The second entry's path points to no stored file.
                var up = new UCUploadImages(new Dictionary<string, string> { { result.Id, path }, { "gone", "images/complaint/gone9703.png" } }, "complaint");
                var form = new Form();
                form.Controls.Add(up);
                form.Show();

                var panel = Ui.Field<FlowLayoutPanel>(up, "flowPanelThumbnails");
                // Width 100 picks the thumbnail picture among the pictures tagged with the key.
                Func<string, PictureBox> picture = key => Ui.All<PictureBox>(panel).SingleOrDefault(p => (string)p.Tag == key && p.Width == 100);
                await Ui.Until(() => picture(result.Id) != null && picture("gone") != null);
                Assert.NotNull(picture(result.Id).Image);
                // A missing image leaves its thumbnail with no image and a grey background.
                Assert.Null(picture("gone").Image);
                Assert.Equal(Color.Gray, picture("gone").BackColor);

                Ui.Click(Cross(up, "gone"));
                await Ui.Until(() => Ui.Messages.Contains("Failed to delete image."));
                // After the failed delete, the key stays in the dictionary.
                Assert.True(Ui.Field<Dictionary<string, string>>(up, "uploadedImageUrls").ContainsKey("gone"));
            });
        }

        /// <summary>
        /// Seeds a complaint with one missing and one real image and opens it for editing. It
        /// checks the image tab, the viewer, and that closing releases the edit lock.
        /// </summary>
        [Fact]
        public void EditComplaint_ImageTab_ShowsTheImagesFromTheServer_AClickOpensTheViewer_AMissingOneNoErrorBox()
        {
            var result = ImageUploader.UploadImageAsync(File.ReadAllBytes(Path.Combine(dir, "green.png")), "green.png", "complaint").Result;
            string path = Stored(result.Url.Replace(Globals.ImageApiServer, ""));
            // REPLACE INTO overwrites rows left by an earlier run under these fixed ids.
            Db.Exec("REPLACE INTO tbl_customers (customer_id, name, mobile) VALUES (9702, 'Image Test 9702', '9700009702')");
            // Image key 0 points to a missing file and key 1 to the uploaded one.
            Db.Exec("REPLACE INTO tbl_complaints (complaint_id, case_id, customer_id, customer_name, customer_mobile, product_id, product, complaint_images) " +
                "VALUES (9702, 'IMG9702', 9702, 'Image Test 9702', '9700009702', 1, 'Test Product', @img)",
                "@img", JsonConvert.SerializeObject(new Dictionary<string, string> { { "0", "images/complaint/gone9702.png" }, { "1", path } }));
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                main.togglePanelMain("complaints");
                var list = (UCComplaints)Ui.Field<Panel>(main, "panelMain").Controls[0];
                // From the message loop, as a click comes: the dialog may open before the call returns.
                list.BeginInvoke(new Action(() => Ui.Call(list, "ShowFullDetailsDialog", "9702")));
                // The edit dialog is found among the open forms because the call that shows it was
                // queued.
                await Ui.Until(() => Application.OpenForms.Cast<Form>().Any(f => Ui.All<UCEditComplaint>(f).Any()));
                var edit = Application.OpenForms.Cast<Form>().SelectMany(f => Ui.All<UCEditComplaint>(f)).Single();
                // currentComplaint is set once the complaint has loaded; the tab is switched only
                // after that.
                await Ui.Until(() => Ui.Field<object>(edit, "currentComplaint") != null);

                // Index 3 is the tab holding the uploaded images.
                Ui.Field<TabControl>(edit, "tabControl").SelectedIndex = 3;
                var boxes = Ui.Field<FlowLayoutPanel>(edit, "flowPanelUploadedImg");
                // Waits for both boxes and for the real image's 125-wide picture; the count label
                // includes the missing one.
                await Ui.Until(() => boxes.Controls.Count == 2 && Ui.All<PictureBox>(boxes).Any(p => (p.Tag as string) == path && p.Width == 125));
                Assert.Equal("2", Ui.Field<Control>(edit, "lblOtherImgCount").Text);
                // The first box, for the missing file, holds no loaded 125-wide picture, and no
                // message box was raised for it.
                Assert.Empty(Ui.All<PictureBox>(boxes.Controls[0]).Where(p => p.Image != null && p.Width == 125));
                Assert.Empty(Ui.Messages);

                ImageViewer viewer = null;
                // Keeps the next dialog if it is an ImageViewer; any other form sets viewer to
                // null.
                Ui.OnDialog = f => viewer = f as ImageViewer;
                var thumb = Ui.All<PictureBox>(boxes).Single(p => (p.Tag as string) == path && p.Width == 125);
                // The viewer is modal, so the click is queued, and the wait polls until its
                // picture holds the 40-wide image.
                thumb.BeginInvoke(new Action(() => Ui.Click(thumb)));
                await Ui.Until(() => viewer != null && Ui.All<PictureBox>(viewer).Single().Image != null);
                Assert.Equal(40, Ui.All<PictureBox>(viewer).Single().Image.Width);
                viewer.Close();
                await Ui.Until(() => !viewer.Visible);
                var dialog = edit.FindForm();
                dialog.Close();
                // Closing the edit dialog deletes its lock row for complaint 9702; the wait covers
                // that delete finishing after the form hides.
                await Ui.Until(() => !dialog.Visible && Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM tbl_edit_locks WHERE entity_id = '9702'")) == 0);
            });
        }
    }
}
