using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>Plays a chat audio message: WAV files with SoundPlayer, any other format is offered for saving.</summary>
    public class AudioPlayer : Form
    {
        private readonly Uri audioUri;
        private readonly Button btnPlay = new Button { Text = "Play", Dock = DockStyle.Bottom, Height = 35 };
        private SoundPlayer soundPlayer;

        public AudioPlayer(string audioUrl)
        {
            audioUri = ImageUploader.GetServerUri(audioUrl);
            Text = "Audio Player";
            Size = new Size(420, 140);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = audioUri.ToString(), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, AutoEllipsis = true });
            Controls.Add(btnPlay);
            btnPlay.Click += btnPlay_Click;
            FormClosed += (s, e) => soundPlayer?.Stop();
        }

        private async void btnPlay_Click(object sender, EventArgs e)
        {
            btnPlay.Enabled = false;
            try
            {
                byte[] data;
                using (var client = new HttpClient())
                {
                    data = await client.GetByteArrayAsync(audioUri);
                }

                if (data.Length > 12 && Encoding.ASCII.GetString(data, 0, 4) == "RIFF" && Encoding.ASCII.GetString(data, 8, 4) == "WAVE")
                {
                    soundPlayer?.Stop();
                    soundPlayer = new SoundPlayer(new MemoryStream(data));
                    soundPlayer.Play();
                    return;
                }

                if (MessageBox.Show("This audio format can't be played here. Save the file?", "Audio Player", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (var sfd = new SaveFileDialog { FileName = Path.GetFileName(audioUri.LocalPath) })
                    {
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            File.WriteAllBytes(sfd.FileName, data);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("playing audio", GlobalMsgs.MSG_FILE_DOWNLOAD_ERROR, "AudioPlayer_btnPlay_Click", ex);
            }
            finally
            {
                btnPlay.Enabled = true;
            }
        }
    }
}
