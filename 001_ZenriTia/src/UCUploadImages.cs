/*
 * Lets the user pick image files and uploads each one through ImageUploader. It keeps a map from
 * each returned image id to its path, shows a thumbnail with a remove button for each image, and
 * hands the map to subscribers of OnImagesAdded when finalized. Images passed to the constructor
 * are shown by downloading them. The id key ties things together: it is the dictionary key and
 * also the Tag of each thumbnail container, picture box and remove button, which is how removal
 * finds both the entry and the thumbnail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCUploadImages : UserControl
    {
        /// <summary>
        /// Raised by FinalizeUpload at most once per control, carrying the live uploadedImageUrls
        /// dictionary.
        /// </summary>
        public event EventHandler<ImagesAddedEventArgs> OnImagesAdded;
        /// <summary>
        /// Keyed by the image id returned from the upload, with the image path as the value.
        /// Uploads add entries and successful server deletions remove them.
        /// </summary>
        private Dictionary<string, string> uploadedImageUrls = new Dictionary<string, string>();
        /// <summary>
        /// Set by the first FinalizeUpload call so later calls return without raising the event
        /// again.
        /// </summary>
        private bool isUploadFinalized = false;
        private string moduleName = string.Empty;

        /// <summary>
        /// A null existingImages leaves the dictionary empty. Otherwise the entries are copied, so
        /// later uploads and removals change this control's copy and not the caller's dictionary.
        /// </summary>
        public UCUploadImages(Dictionary<string, string> existingImages = null, string module = "complaint")
        {
            InitializeComponent();
            if( existingImages != null)
            {
                // load the input
                uploadedImageUrls = new Dictionary<string, string>(existingImages);
                // Runs before moduleName is set, which is fine because building thumbnails does
                // not read it; removal reads moduleName only when clicked.
                LoadExistingImages();
            }

            moduleName = module;
            // For example, the default module "complaint" gives the header "Add images to
            // COMPLAINT".
            lblHeaderText.Text = "Add images to " + moduleName.ToUpper();
            btnAddPictures.Text = "Attach Image(s) to " + moduleName.ToUpper();
        }

        /// <summary>
        /// Each AddThumbnailFromUrl call is async void, so all downloads start together and this
        /// method returns before any image has arrived.
        /// </summary>
        private void LoadExistingImages()
        {
            flowPanelThumbnails.Controls.Clear();
            foreach (var image in uploadedImageUrls)
            {
                AddThumbnailFromUrl(image.Value, image.Key);
            }
        }

        /// <summary>
        /// Selected files are uploaded one after another in selection order. A result with a
        /// missing Url or Id is skipped without a message. An exception stops the remaining files,
        /// but images already uploaded keep their entries and thumbnails.
        /// </summary>
        private async void BtnUploadImages_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Title = "Select images", Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif", Multiselect = true })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Disabling both buttons keeps a second upload or a finalize from starting
                        // while this loop awaits.
                        doLoadingWorks(true);
                        foreach (string filePath in ofd.FileNames)
                        {
                            byte[] imageData = File.ReadAllBytes(filePath);


                            ImageUploader.UploadResult result = await ImageUploader.UploadImageAsync(imageData, filePath, this.moduleName);
                            if (result != null && !string.IsNullOrEmpty(result.Url) && !string.IsNullOrEmpty(result.Id))
                            {


                                // Replace removes every occurrence of the server prefix. For
                                // example, a Url made of that prefix plus "complaint/a.jpg"
                                // becomes "complaint/a.jpg".
                                var imagePath = result.Url.Replace( Globals.ImageApiServer, "");
                                // The indexer overwrites an existing id, so a repeated id keeps
                                // one entry even though a second thumbnail is still added.
                                uploadedImageUrls[result.Id] = imagePath; // Store path relative to the image server
                                // The thumbnail is drawn from the local file, so the uploaded
                                // image is not downloaded again.
                                AddThumbnail(filePath, result.Id);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        AppErrorHandler.HandleError("uploading image", GlobalMsgs.MSG_IMG_UPLOAD_ERROR, "UCUploadImages_btnUploadImagesClick", ex, true);
                    }
                    finally
                    {
                        doLoadingWorks(false);
                    }
                }
            }
        }

        /// <summary>
        /// True shows the spinner and label and disables both buttons. False reverses every one of
        /// these changes.
        /// </summary>
        private void doLoadingWorks(bool action)
        {
            if (action)
            {
                bUploadLoader.Visible = true;
                lblUploading.Visible = true;
                btnUploadImages.Enabled = false;
                btnAddPictures.Enabled = false;
            }
            else
            {
                bUploadLoader.Visible = false;
                lblUploading.Visible = false;
                btnUploadImages.Enabled = true;
                btnAddPictures.Enabled = true;
            }
        }


        /// <summary>
        /// Lets removal reuse the progress label with its own text.
        /// </summary>
        private void changeLoadLabelText(string textStr)
        {
            lblUploading.Text = textStr;
        }

        /// <summary>
        /// Builds a 130x130 container holding a 100x100 zoomed preview and a red remove button. All
        /// three carry the id key as their Tag.
        /// </summary>
        private void AddThumbnail(string filePath, string key)
        {
            Panel container = new Panel
            {
                Width = 130,
                Height = 130,
                Margin = new Padding(5),
                Tag = key,
                AutoSize = false
            };

            PictureBox pictureBox = new PictureBox
            {
                Width = 100,
                Height = 100,
                SizeMode = PictureBoxSizeMode.Zoom,
                Location = new System.Drawing.Point(0, 0),
                Tag = key
            };

            // Load image safely
            try
            {
                using (var originalImage = System.Drawing.Image.FromFile(filePath))
                {
                    pictureBox.Image = new System.Drawing.Bitmap(originalImage); // Copy required to prevent file lock
                }
            }
            catch
            {
                // Reached when the file cannot be opened as an image; a grey box stands in for the
                // preview.
                pictureBox.BackColor = System.Drawing.Color.Gray; // Placeholder for broken images
            }

            // Create Cross (X) Button
            Button removeButton = new Button
            {
                Text = "X",
                ForeColor = System.Drawing.Color.White,
                BackColor = System.Drawing.Color.Red,
                Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold),
                Size = new System.Drawing.Size(20, 20),
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Tag = key
            };

            // With a 130 wide container and a 20 wide button, x is 105. The button spans 105 to
            // 125, clear of the 100 wide preview.
            removeButton.Location = new System.Drawing.Point(container.Width - removeButton.Width - 5, 5);
            removeButton.FlatAppearance.BorderSize = 0;

            removeButton.Click += RemoveImage_Click;

            // Add to container
            container.Controls.Add(pictureBox);
            container.Controls.Add(removeButton);

            // Add to flowPanelThumbnails
            flowPanelThumbnails.Controls.Add(container);
        }

        /// <summary>
        /// The key comes from the clicked button's Tag. The server copy is deleted only if the key
        /// is in the dictionary, and the entry is dropped only when deletion reports success. The
        /// thumbnail is removed in either case.
        /// </summary>
        private async void RemoveImage_Click(object sender, EventArgs e)
        {
            if (sender is Button button && button.Tag is string key)
            {
                try
                {


                    changeLoadLabelText("Removing ...");

                    doLoadingWorks(true);

                    if (uploadedImageUrls.TryGetValue(key, out string imageUrl))
                    {

                        // Only the file name of the stored path is kept. For example, module
                        // "complaint" and path "complaint/x/a.jpg" give "complaint/a.jpg".
                        string imageName = $"{this.moduleName}/" + System.IO.Path.GetFileName(imageUrl);

                        bool isImageDeleted = await ImageUploader.DeleteImageAsync(imageName);


                        if (isImageDeleted)
                        {
                            uploadedImageUrls.Remove(key);


                            GlobalMsgs.ShowMessageBox("GeneralSuccess", "Image Deleted Successfully");
                        }
                        else
                        {
                            GlobalMsgs.ShowMessageBox("GeneralError", "Failed to delete image.");
                        }
                    }

                    // Remove the thumbnail

                    var container = flowPanelThumbnails.Controls
                .Cast<Control>()
                .FirstOrDefault(c => c.Tag as string == key);

                    // The lookup only searches the panel's direct children, which are the
                    // containers. The preview and button share the tag but are nested inside a
                    // container, so the match is the container itself.
                    if (container != null)
                    {
                        flowPanelThumbnails.Controls.Remove(container);
                        container.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    AppErrorHandler.HandleError("deleting image", GlobalMsgs.MSG_IMG_DELETE_ERROR, "UCUploadImages_RemoveImageClick", ex, true);
                }
                finally
                {
                    doLoadingWorks(false);
                    // Puts back the default text that the upload path expects.
                    changeLoadLabelText("Uploading ...");
                }
            }
        }

        /// <summary>
        /// The container with a loading image and remove button goes into the panel before the
        /// download is awaited, so the user can remove the image while it loads. A null download
        /// leaves the loader in place; an exception replaces it with a grey box.
        /// </summary>
        private async void AddThumbnailFromUrl(string imageUrl, string key)
        {
            Panel container = new Panel
            {
                Width = 130,
                Height = 130,
                Margin = new Padding(5),
                Tag = key
            };

            PictureBox loader = GeneralFunctions.ShowLoadingImage(imageUrl);
            // Centres the loader; a 50 pixel loader, for instance, sits at (130 - 50) / 2 = 40 on
            // each axis.
            loader.Location = new System.Drawing.Point(
                (container.Width - loader.Width) / 2,
                (container.Height - loader.Height) / 2
            );

            container.Controls.Add(loader);

            Button removeButton = new Button
            {
                Text = "X",
                ForeColor = System.Drawing.Color.White,
                BackColor = System.Drawing.Color.Red,
                Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold),
                Size = new System.Drawing.Size(20, 20),
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Hand,
                Tag = key
            };

            removeButton.Location = new System.Drawing.Point(container.Width - removeButton.Width - 5, 5);
            removeButton.FlatAppearance.BorderSize = 0;

            removeButton.Click += RemoveImage_Click;

            container.Controls.Add(removeButton);
            flowPanelThumbnails.Controls.Add(container);

            try
            {
                System.Drawing.Image image = await ImageUploader.DownloadImageAsync(imageUrl);

                if (image == null)
                    return;

                new Action(() => // already on the UI thread: Invoke throws while Mono has not yet made the handle
                {
                    container.Controls.Remove(loader);

                    PictureBox pictureBox = new PictureBox
                    {
                        Width = 100,
                        Height = 100,
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Location = new System.Drawing.Point(0, 0),
                        Tag = key,
                        Image = new System.Drawing.Bitmap(image)
                    };

                    container.Controls.Add(pictureBox);
                    // Puts the new preview at the top of the container's z-order.
                    pictureBox.BringToFront();
                })();
            }
            catch
            {
                new Action(() =>
                {
                    container.Controls.Remove(loader);

                    PictureBox pictureBox = new PictureBox
                    {
                        Width = 100,
                        Height = 100,
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Location = new System.Drawing.Point(0, 0),
                        Tag = key,
                        BackColor = System.Drawing.Color.Gray
                    };

                    container.Controls.Add(pictureBox);
                    pictureBox.BringToFront();
                })();

            }
        }


        // finalize the uploaded images and close the hosting form
        public void BtnAddPictures_Click(object sender, EventArgs e)
        {
            // Finalizing before closing lets subscribers receive the map. When the control is not
            // hosted in a form, only the event fires.
            this.FinalizeUpload();

            var form = this.FindForm();
            if(form != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// Public so a host can finalize without the button; once the flag is set, any later call,
        /// including the button's, does nothing.
        /// </summary>
        public void FinalizeUpload()
        {
            if (isUploadFinalized) return;

            isUploadFinalized = true;

            // The dictionary itself is passed, so any change made to it later is visible to
            // subscribers.
            OnImagesAdded?.Invoke(this, new ImagesAddedEventArgs(uploadedImageUrls));
        }

    }


    /// <summary>
    /// Carries the id-to-path map from FinalizeUpload to OnImagesAdded subscribers.
    /// </summary>
    public class ImagesAddedEventArgs : EventArgs
    {
        public Dictionary<string, string> ImageUrls { get; }

        public ImagesAddedEventArgs(Dictionary<string, string> urls)
        {
            ImageUrls = urls;
        }
    }

}
