/*
 * Builds one chat bubble for a message. The result is a Panel whose contents depend on the
 * message's Type string (text, image, file or audio), with the child controls created, sized and
 * styled by chatService factory methods. Each branch follows the same sequence: create the content
 * control, create a date box and a sender box, set the panel height from their heights plus 15
 * pixels, choose left or right docking from IsSent, then add the controls. The method also writes
 * the message id into the shared field lastLoadedMessageId, so the order in which messages are
 * rendered decides what that field holds afterwards.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
namespace ZenriTia
{
    public partial class UCChats : UserControl
    {
        /// <summary>
        /// msg is dynamic, so every member read, such as Type, IsSent or ImageUrl, is bound at
        /// runtime. The isRead parameter is not read here; the colour comes from msg.IsRead
        /// instead. panelWidth drives both the content width limit and the size of the image and
        /// button controls.
        /// </summary>
        private Panel CreateMessagePanel(dynamic msg, int panelWidth, bool isRead, bool showSenderName)
        {
            DateTime time = msg.Timestamp;
            if (msg.MessageId != null)
            {
                // Each call overwrites lastLoadedMessageId. After a batch is rendered in sequence,
                // it holds the id of the last message that had a non-null MessageId; messages
                // without an id leave it untouched.
                long msgid = msg.MessageId;
                lastLoadedMessageId = msgid;
            }
            // Content is limited to half the chat width minus 100 pixels, using integer division.
            // A panelWidth of 800 gives 800/2 - 100 = 300, and 801 also gives 300. Any width below
            // 200 gives a limit of zero or less.
            int maxWidth = panelWidth / 2 - 100;
            Color color = new Color();
            // Pink marks only incoming messages that are not yet read. Sent messages and read
            // incoming ones both get LightBlue; for example, IsRead false with IsSent true is
            // still LightBlue.
            if (!msg.IsRead && !msg.IsSent)
            {
                color = Color.FromArgb(255, 182, 193);
            }
            else
            {
                color = Color.LightBlue;
            }
            Panel panel = new Panel
            {
                Padding = new Padding(5),
                BorderStyle = BorderStyle.None,

            };
            // Type is compared as an exact string. A value matching none of the four branches
            // returns a panel with padding but no children and the default Panel size.
            if (msg.Type == "text")
            {
                string message = msg.Message.ToString();
                TextBox messageBox = new TextBox();
                messageBox = chatService.CreateMessageTextBox(message, maxWidth, 50, color);
                chatService.AdjustTextBoxHeight(messageBox);

                // Each handler captures its own text box, so a click hides only that box's caret.
                messageBox.Click += (sender, e) =>
                {
                    // Убираем курсор
                    HideCaret(messageBox.Handle);
                };


                TextBox dateBox = chatService.CreateDateTextBox(time, maxWidth, color);
                chatService.AdjustTextBoxHeight(dateBox);
                dateBox.Click += (sender, e) =>
                {
                    // Убираем курсор
                    HideCaret(dateBox.Handle);
                };

                // Only the text branch sets the panel width, from the message box plus 20 pixels;
                // the other branches keep the Panel's default width.
                panel.Width = messageBox.Width + 20;
                // A 40 px message box and a 20 px date box give 40 + 20 + 15 = 75. When sender
                // names are shown and the sender box is 20 px, the recomputation below gives 95.
                panel.Height = messageBox.Height + dateBox.Height + 15;

                // The sender box is always created empty, and receives text and a height
                // adjustment only when showSenderName is true.
                TextBox senderBox = chatService.CreateSenderTextBox("", maxWidth, 50, color);
                senderBox.Click += (sender, e) =>
                {
                    // Убираем курсор
                    HideCaret(senderBox.Handle);
                };
                if (showSenderName)
                {
                    senderBox.Text = msg.SenderName;
                    chatService.AdjustTextBoxHeight(senderBox);
                    panel.Height = senderBox.Height + messageBox.Height + dateBox.Height + 15;
                    senderBox.TextAlign = HorizontalAlignment.Left;
                }
                if (msg.IsSent)
                {
                    messageBox.TextAlign = HorizontalAlignment.Right;
                    dateBox.TextAlign = HorizontalAlignment.Right;
                    panel.Dock = DockStyle.Right;
                }
                else
                {
                    messageBox.TextAlign = HorizontalAlignment.Left;
                    dateBox.TextAlign = HorizontalAlignment.Left;
                    panel.Dock = DockStyle.Left;
                }

                // The sender box is attached only for incoming messages with names shown. In every
                // other case it is created but never added to the panel.
                if (!msg.IsSent && showSenderName)
                {
                    panel.Controls.Add(messageBox);
                    panel.Controls.Add(dateBox);
                    panel.Controls.Add(senderBox);
                }
                else
                {
                    panel.Controls.Add(messageBox);
                    panel.Controls.Add(dateBox);
                }
            }
            else if (msg.Type == "image")
            {
                // The picture box is sized by chatService from the full panelWidth rather than
                // maxWidth, and the panel height below is taken from its resulting Height.
                PictureBox pictureBox = chatService.GeneratePictureBox(msg.ImageUrl.ToString(), panelWidth);

                // Добавляем событие для открытия увеличенного изображения
                pictureBox.Click += (sender, e) =>
                {
                    // The lambda captures msg, so ImageUrl is read again at click time, and the
                    // viewer opens as a modal dialog.
                    new ImageViewer(msg.ImageUrl.ToString()).ShowDialog();
                };

                TextBox dateBox = chatService.CreateDateTextBox(time, maxWidth, color);
                dateBox.Click += (sender, e) =>
                {
                    HideCaret(dateBox.Handle);
                };

                chatService.AdjustTextBoxHeight(dateBox);

                // Устанавливаем размер контейнера
                panel.Height = pictureBox.Height + dateBox.Height + 15;


                TextBox senderBox = chatService.CreateSenderTextBox("", maxWidth, 50, color);
                senderBox.Click += (sender, e) =>
                {
                    HideCaret(senderBox.Handle);
                };
                if (showSenderName)
                {
                    senderBox.Text = msg.SenderName;
                    chatService.AdjustTextBoxHeight(senderBox);
                    panel.Height = senderBox.Height + pictureBox.Height + dateBox.Height + 15;
                    senderBox.TextAlign = HorizontalAlignment.Left;

                }

                // Выравнивание по правой стороне для отправленных сообщений
                if (msg.IsSent)
                {
                    dateBox.TextAlign = HorizontalAlignment.Right;
                    panel.Dock = DockStyle.Right;

                }
                else
                {
                    dateBox.TextAlign = HorizontalAlignment.Left;
                    panel.Dock = DockStyle.Left;

                }


                // Вставляем элементы так, чтобы pictureBox был над dateBox
                if (!msg.IsSent && showSenderName)
                {
                    panel.Controls.Add(pictureBox);
                    panel.Controls.Add(dateBox);
                    panel.Controls.Add(senderBox);
                }
                else
                {
                    panel.Controls.Add(pictureBox);
                    panel.Controls.Add(dateBox);
                }
            }
            else if (msg.Type == "file")
            {
                // Any extension other than ".pdf" gets the spreadsheet icon.
                string type = GeneralFunctions.GetFileExtensionFromUrl(msg.FileUrl);
                PictureBox pdfPreview = new PictureBox
                {
                    Image = type == ".pdf" ? Properties.Resources.pdf : Properties.Resources.xls,
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    Dock = DockStyle.Top,
                    Height = 150,
                };
                // FileUrl goes both to the button factory and to the click handler that downloads
                // the file.
                Button downloadButton = chatService.GenerateFileDownloadButton(panelWidth, msg.FileUrl);

                downloadButton.Click += (sender, e) =>
                {
                    GeneralFunctions.DownloadChatFile(msg.FileUrl);
                };
                TextBox dateBox = chatService.CreateDateTextBox(time, maxWidth, color);
                dateBox.Click += (sender, e) =>
                {
                    HideCaret(dateBox.Handle);
                };

                chatService.AdjustTextBoxHeight(dateBox);

                // Устанавливаем размер контейнера
                panel.Height = pdfPreview.Height + downloadButton.Height + dateBox.Height + 15;

                // Создание элемента для отображения имени отправителя
                TextBox senderBox = chatService.CreateSenderTextBox("", maxWidth, 50, color);
                senderBox.Click += (sender, e) =>
                {
                    // Убираем курсор
                    HideCaret(senderBox.Handle);
                };
                if (showSenderName)
                {
                    senderBox.Text = msg.SenderName;
                    chatService.AdjustTextBoxHeight(senderBox);
                    panel.Height = senderBox.Height + pdfPreview.Height + downloadButton.Height + dateBox.Height + 15;
                    senderBox.TextAlign = HorizontalAlignment.Left;

                }

                // Выравнивание по правой стороне для отправленных сообщений
                if (msg.IsSent)
                {
                    dateBox.TextAlign = HorizontalAlignment.Right;
                    panel.Dock = DockStyle.Right;

                }
                else
                {
                    dateBox.TextAlign = HorizontalAlignment.Left;
                    panel.Dock = DockStyle.Left;

                }
                // Unlike the other branches, the date box is added first here when the sender box
                // is included, and last otherwise, so the child order differs between the two
                // cases.
                if (!msg.IsSent && showSenderName)
                {
                    panel.Controls.Add(dateBox);
                    panel.Controls.Add(pdfPreview);
                    panel.Controls.Add(downloadButton);
                    panel.Controls.Add(senderBox);
                }
                else
                {

                    panel.Controls.Add(pdfPreview);
                    panel.Controls.Add(downloadButton);
                    panel.Controls.Add(dateBox);
                }
            }
            else if (msg.Type == "audio")
            {
                Button playButton = chatService.GenerateAudioPlayButton(panelWidth);
                playButton.Click += (sender, e) =>
                {
                    // A new player dialog is created on each click and shown modally with the
                    // message's AudioUrl.
                    new AudioPlayer(msg.AudioUrl.ToString()).ShowDialog();
                };
                TextBox dateBox = chatService.CreateDateTextBox(time, maxWidth, color);
                dateBox.Click += (sender, e) =>
                {
                    HideCaret(dateBox.Handle);
                };

                chatService.AdjustTextBoxHeight(dateBox);

                // Устанавливаем размер контейнера
                panel.Height = playButton.Height + dateBox.Height + 15;


                TextBox senderBox = chatService.CreateSenderTextBox("", maxWidth, 50, color);
                senderBox.Click += (sender, e) =>
                {
                    HideCaret(senderBox.Handle);
                };
                if (showSenderName)
                {
                    senderBox.Text = msg.SenderName;
                    chatService.AdjustTextBoxHeight(senderBox);
                    panel.Height = senderBox.Height + playButton.Height + dateBox.Height + 15;
                    senderBox.TextAlign = HorizontalAlignment.Left;

                }

                // Выравнивание по правой стороне для отправленных сообщений
                if (msg.IsSent)
                {
                    dateBox.TextAlign = HorizontalAlignment.Right;
                    panel.Dock = DockStyle.Right;

                }
                else
                {
                    dateBox.TextAlign = HorizontalAlignment.Left;
                    panel.Dock = DockStyle.Left;

                }
                if (!msg.IsSent && showSenderName)
                {
                    panel.Controls.Add(playButton);
                    panel.Controls.Add(dateBox);
                    panel.Controls.Add(senderBox);
                }
                else
                {
                    panel.Controls.Add(playButton);
                    panel.Controls.Add(dateBox);
                }
            }
            // The panel has no parent yet, so its Dock setting takes effect only once it is placed
            // in a container.
            return panel;
        }
    }
}
