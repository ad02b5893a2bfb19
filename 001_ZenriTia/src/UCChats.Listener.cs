using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCChats : UserControl
    {
        private const string MsgPlaceholder = "Enter Message ...";
        private Func<Task> pollNewMessages;
        private bool isPolling = false;

        private void StartMessageListener(string chatUserId)
        {
            StartListener(() => PollChatMessagesAsync(chatUserId));
        }

        private void StartForumMessageListener(string forumName)
        {
            StartListener(() => PollForumMessagesAsync(forumName));
        }

        /// <summary>
        /// Every 3 seconds fetches the messages after lastMessageId on the UI thread. Starting
        /// again (a new conversation or Load More) replaces the running timer.
        /// </summary>
        private void StartListener(Func<Task> poll)
        {
            StopMessageListener();
            // The main window disposes the screen it leaves, possibly while a chat was loading.
            if (IsDisposed)
                return;

            pollNewMessages = poll;
            _chatPollingTimer = new System.Timers.Timer(3000) { SynchronizingObject = this };
            _chatPollingTimer.Elapsed += async (sender, e) =>
            {
                try
                {
                    await PollNewMessagesAsync();
                }
                catch (Exception ex)
                {
                    AppErrorHandler.HandleError("receiving new chat messages", GlobalMsgs.MSG_CHATS_LOAD_ERROR, "UCChats_ChatPollingTimer", ex, false);
                }
            };
            _chatPollingTimer.Start();
            isListenerActive = true;
        }

        private void StopMessageListener()
        {
            _chatPollingTimer?.Stop();
            _chatPollingTimer?.Dispose();
            _chatPollingTimer = null;
            isListenerActive = false;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            StopMessageListener();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// One fetch at a time, so the timer and a send never add the same message twice.
        /// </summary>
        private async Task PollNewMessagesAsync()
        {
            if (isPolling || pollNewMessages == null)
                return;

            isPolling = true;
            try
            {
                await pollNewMessages();
            }
            finally
            {
                isPolling = false;
            }
        }

        private async Task PollChatMessagesAsync(string chatUserId)
        {
            string currentUserId = Globals.CurrentUser.UserId;
            var receivedMessages = await sqlService.GetRealtimeChatMessagesForUser(chatUserId, currentUserId, lastMessageId);
            var sentMessages = await sqlService.GetRealtimeChatMessagesForUser(currentUserId, chatUserId, lastMessageId);

            // Another conversation may have been opened while the query ran.
            if (chatUserId != selectedChatUser)
                return;

            chatService.LoadMessages(receivedMessages, sentMessages);
            AppendNewMessages(chatService.GetAllMessages(), false);

            if (receivedMessages.Count > 0)
                await chatService.MarkMessagesAsRead(chatUserId, currentUserId, BtnChats);
        }

        private async Task PollForumMessagesAsync(string forumName)
        {
            string currentUserId = Globals.CurrentUser.UserId;
            var rawMessages = await sqlService.GetRealtimeForumChatMessagesForUser(forumName, currentUserId, lastMessageId);

            if (forumName != selectedForum)
                return;

            List<dynamic> messages = rawMessages.Select(m => chatService.CreateMessage(m,
                m["sender_id"]?.ToString() == currentUserId,
                m["is_read"]?.ToString() == "1",
                GetSenderName(m["sender_id"]?.ToString(), allAppUsers))).ToList();
            AppendNewMessages(messages, true);

            if (messages.Any(m => !m.IsRead))
                await chatService.MarkForumMessagesAsRead(forumName, currentUserId, BtnChats);
        }

        /// <summary>
        /// Adds the new messages below the others in id order and moves lastMessageId to the
        /// newest; the "no messages" label goes once there is one.
        /// </summary>
        private void AppendNewMessages(List<dynamic> messages, bool showSenderName)
        {
            if (messages.Count == 0)
                return;

            foreach (Label label in flowPanelMessages.Controls.OfType<Label>().ToList())
            {
                flowPanelMessages.Controls.Remove(label);
            }

            foreach (var msg in messages.OrderBy(m => (long)m.MessageId))
            {
                GenerateMessageBubble(msg, flowPanelMessages.Width, flowPanelMessages, showSenderName);
                lastMessageId = msg.MessageId;
            }
        }

        private void ScrollToBottom()
        {
            flowPanelMessages.ScrollControlIntoView(flowPanelMessages.Controls[flowPanelMessages.Controls.Count - 1]);
        }

        /// <summary>
        /// Senders missing from the given users (e.g. deactivated ones) show as "Unknown".
        /// </summary>
        private string GetSenderName(string senderId, List<Dictionary<string, object>> users)
        {
            return users.Any(u => u["id"]?.ToString() == senderId) ? GlobalCache.GetCurrentUserFullName(senderId) : "Unknown";
        }

        /// <summary>
        /// Stores the message for the open forum (one row per member) or user, then shows it
        /// through the listener's fetch. The placeholder and empty text are never sent.
        /// </summary>
        private async Task SendMessageAsync(string message, string msgType)
        {
            if (message == string.Empty || message == MsgPlaceholder)
                return;

            try
            {
                if (selectedForum != string.Empty)
                {
                    await sqlService.SendForumChatMsgAsync(selectedForum, message, msgType);
                }
                else
                {
                    var chatModel = new DataModel(TableSchemas.GetChatsSchema());
                    chatModel.Set("sender_id", Globals.CurrentUser.UserId);
                    chatModel.Set("receiver_id", selectedChatUser);
                    chatModel.Set("message_type", msgType);
                    // Text goes to message; an image or file URL to image_url or file_url.
                    chatModel.Set(msgType == "text" ? "message" : msgType + "_url", message);
                    await sqlService.SendChatMsgAsync(chatModel.GetData("add"));
                }

                if (msgType == "text")
                    txtBoxSendMsg.Clear();

                await PollNewMessagesAsync();
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("sending chat message", GlobalMsgs.MSG_RUNNING_OPS_ERROR, "UCChats_SendMessageAsync", ex, true);
            }
        }

        private async void btnSendMsg_Click(object sender, EventArgs e)
        {
            await SendMessageAsync(txtBoxSendMsg.Text.Trim(), "text");
        }

        private void txtBoxSendMsg_Enter(object sender, EventArgs e)
        {
            separatorSendMsg.LineThickness = 2;
            separatorSendMsg.LineColor = Color.DodgerBlue;
            txtBoxSendMsg.ForeColor = Color.Black;

            if (txtBoxSendMsg.Text == MsgPlaceholder)
                txtBoxSendMsg.Text = "";
        }

        private void txtBoxSendMsg_Leave(object sender, EventArgs e)
        {
            separatorSendMsg.LineThickness = 1;
            separatorSendMsg.LineColor = Color.Silver;
            txtBoxSendMsg.ForeColor = Color.Silver;

            if (txtBoxSendMsg.Text == "")
                txtBoxSendMsg.Text = MsgPlaceholder;
        }

        private async void txtBoxSendMsg_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends instead of starting a new line.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                await SendMessageAsync(txtBoxSendMsg.Text.Trim(), "text");
            }
        }

        private void txtBoxSendMsg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps a line break out of the box should the Enter key press still arrive.
            e.Handled = e.KeyChar == (char)Keys.Enter;
        }

        private void imgBtnAddFile_Click(object sender, EventArgs e)
        {
            // The button sits at the bottom of the screen, so the menu opens above it.
            contextMenuStrip.Show(imgBtnAddFile, 0, -contextMenuStrip.Height);
        }

        private async void UploadImageItem_Click(object sender, EventArgs e)
        {
            await UploadAndSendAsync("Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif", "image");
        }

        private async void UploadPdfItem_Click(object sender, EventArgs e)
        {
            await UploadAndSendAsync("PDF Files|*.pdf", "file");
        }

        private async void UploadXlsItem_Click(object sender, EventArgs e)
        {
            await UploadAndSendAsync("Excel Files|*.xls;*.xlsx", "file");
        }

        /// <summary>
        /// Uploads the chosen file to the image server and sends its URL. An image is stored
        /// relative to the server as UCUploadImages does; a file keeps the full URL, which
        /// GeneralFunctions.DownloadChatFile downloads as it is.
        /// </summary>
        private async Task UploadAndSendAsync(string filter, string msgType)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Title = "Select file", Filter = filter })
            {
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    ImageUploader.UploadResult result = await ImageUploader.UploadImageAsync(File.ReadAllBytes(ofd.FileName), ofd.FileName, "chats");
                    if (result == null || string.IsNullOrEmpty(result.Url))
                        return;

                    await SendMessageAsync(msgType == "image" ? result.Url.Replace(Globals.ImageApiServer, "") : result.Url, msgType);
                }
                catch (Exception ex)
                {
                    AppErrorHandler.HandleError("uploading chat file", GlobalMsgs.MSG_IMG_UPLOAD_ERROR, "UCChats_UploadAndSendAsync", ex, true);
                }
            }
        }
    }
}
