/*
 * Loads one page of a forum's chat messages and renders them as bubbles in the message panel, with
 * a null lastLoadedMessageId requesting the first page and an id requesting the page before it.
 * Raw rows are mapped to anonymous objects, sorted by message id and passed to
 * GenerateMessageBubble, while older pages are wrapped in SavePrevLoadedMsgs and LoadPrevMsgs. The
 * lowest id on the page becomes the cursor for the next Load More button. Afterwards, forum
 * messages are marked read and the forum listener is started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ZenriTia.AppErrorHandler;
using static ZenriTia.UCChats;
using static ZenriTia.UCDashboard;

namespace ZenriTia
{
    public partial class UCChats : UserControl
    {
        // Load forum chat messages with pagination
        public async Task LoadForumMessagesChunk(string selectedForum, long? lastLoadedMessageId)
        {
            try
            {
                var rawMessages = await sqlService.GetForumChatMessagesForUser(selectedForum, Globals.CurrentUser.UserId, lastLoadedMessageId);
                // Another conversation was opened while this page loaded; its messages stay alone.
                if (selectedForum != this.selectedForum) return;
                var allMessages = new List<dynamic>();

                // The placeholder appears only when nothing came back and the panel is still
                // empty, so an empty older page adds no label.
                if (rawMessages.Count == 0 && flowPanelMessages.Controls.Count == 0)
                {
                    var noMessagesLabel = chatService.GenerateNoChatMsg(flowPanelMessages.Width, flowPanelMessages.Height, "Forum");
                    flowPanelMessages.Controls.Add(noMessagesLabel);
                }
                else
                {
                    foreach (var message in rawMessages)
                    {
                        bool isSentByCurrentUser = message["sender_id"]?.ToString() == Globals.CurrentUser.UserId;
                        bool isRead = message["is_read"]?.ToString() == "1";
                        // Any value that is not already a DateTime falls back to DateTime.MinValue
                        // instead of failing.
                        DateTime timestamp = message["date_at"] is DateTime dt ? dt : DateTime.MinValue;
                        string senderName = GetSenderName(message["sender_id"]?.ToString(), allAppUsers);
                        // A value that cannot be converted to a number throws, and the catch below
                        // handles it.
                        long messageId = Convert.ToInt64(message["message_id"]);

                        allMessages.Add(new
                        {
                            MessageId = messageId,
                            Message = message.ContainsKey("message") ? message["message"] : null,
                            ImageUrl = message.ContainsKey("image_url") ? message["image_url"] : null,
                            AudioUrl = message.ContainsKey("audio_url") ? message["audio_url"] : null,
                            FileUrl = message.ContainsKey("file_url") ? message["file_url"] : null,
                            Timestamp = timestamp,
                            IsSent = isSentByCurrentUser,
                            IsRead = isRead,
                            Type = message["message_type"]?.ToString(),
                            SenderName = senderName
                        });
                    }

                    // The cast is needed because the items are dynamic. Ascending order puts the
                    // oldest message first, which is the order in which bubbles are appended.
                    var orderedMessages = allMessages.OrderBy(m => (long)m.MessageId).ToList();

                    if (lastLoadedMessageId.HasValue)
                    {
                        SavePrevLoadedMsgs(); // to identify previously loaded messages
                    }

                    foreach (var msg in orderedMessages)
                    {
                        GenerateMessageBubble(msg, flowPanelMessages.Width, flowPanelMessages, true);
                    }

                    if (lastLoadedMessageId.HasValue)
                    {
                        // This runs only after every new bubble has been added, matching the save
                        // call made before them.
                        LoadPrevMsgs();
                    }

                    // For ids 101 to 120, the cursor becomes 101, and on the first page
                    // lastMessageId becomes 120.
                    long? newLastLoadedId = orderedMessages.FirstOrDefault()?.MessageId;
                    if (!lastLoadedMessageId.HasValue)
                        lastMessageId = orderedMessages.LastOrDefault()?.MessageId;

                    if (orderedMessages.Count == 20)
                    { // 20 is what we currently load when loading old messages
                        AddLoadMoreButton(selectedForum, newLastLoadedId, "forum");
                    }

                    // Only add "Load More" if there are still more messages to load
                    if (!lastLoadedMessageId.HasValue || (newLastLoadedId.HasValue && lastLoadedMessageId.Value != newLastLoadedId.Value))
                    {
                        AddLoadMoreButton(selectedForum, newLastLoadedId, "forum");
                    }
                }

                // Mark only unread messages as read
                await chatService.MarkForumMessagesAsRead(selectedForum, Globals.CurrentUser.UserId, BtnChats);

                // Call the new listener
                StartForumMessageListener(selectedForum);
            }
            catch (Exception ex)
            {
                // Failures from the query, the rendering or the read marking all end up here.
                AppErrorHandler.HandleError("populating forum messages", GlobalMsgs.MSG_CHATS_LOAD_ERROR, "UCChats_LoadForumMessagesChunk", ex, true);
            }
        }
    }
}
