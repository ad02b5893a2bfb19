using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Bunifu.UI.WinForms;
using Microsoft.Win32;

namespace ZenriTia
{
    public partial class UCChats : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly ChatService chatService;
        private string selectedChatUser = string.Empty;
        private string selectedForum = string.Empty;
        private bool isListenerActive = false;
        private System.Timers.Timer _chatPollingTimer;
        private List<Control> savedControls = new List<Control>();
        private long? lastLoadedMessageId = null;
        private long? lastMessageId = null;
        private List<Dictionary<string, object>> allAppUsers = new List<Dictionary<string, object>>();
        private Button loadMoreButton;

        [DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// Ready once at least one user button has been added, which LoadChatUsersForUserAsync does
        /// only after forums finish loading.
        /// </summary>
        public bool IsReady
        {
            get { return flowPanelUsersList.Controls.Count > 0; }
        }

        public Bunifu.Framework.UI.BunifuFlatButton BtnChats { get; set; }

        public UCChats()
        {
            InitializeComponent();

            sqlService = new MySqlService();
            // At construction Parent is not yet set, so ChatService receives null here.
            chatService = new ChatService(this.Parent as Form);
        }

        private async void UCChats_Load(object sender, EventArgs e)
        {
            // Center text in each label
            GeneralFunctions.CenterControl(lblUsersList, panelUserTop);
            GeneralFunctions.CenterControl(lblForumsList, panelForumTop);

            // Get all app users from cache
            allAppUsers = GlobalCache.GetActiveChatUsers();

            // Load forum list
            await LoadForumsForUserAysnc();
            // Forums load before users. Both run before the placeholder replaces any messages.
            await LoadChatUsersForUserAsync();
            flowPanelMessages.Controls.Clear();
            Label lbl = new Label();
            lbl = chatService.GenerateNoUserMsg(flowPanelMessages.Width, flowPanelMessages.Height);
            flowPanelMessages.Controls.Add(lbl);
        }

        public async Task LoadChatUsersForUserAsync()
        {
            // Iterate through users and create button + separator for each
            foreach (var user in allAppUsers)
            {
                // A missing id becomes an empty string and still gets a button.
                string userId = user["id"]?.ToString() ?? "";

                // Skip if this is the current user
                if (userId == Globals.CurrentUser.UserId)
                    continue;

                // Get user details
                string firstName = user.TryGetValue("first_name", out var fName) ? fName?.ToString() : "";
                string lastName = user.TryGetValue("last_name", out var lName) ? lName?.ToString() : "";

                // Await for total unread msg count from sqlService
                int unreadCount = await sqlService.GetUnreadMessageCountAsync(userId);

                // Create button
                Button btn = chatService.GenChatUserBtn(firstName, lastName, userId, unreadCount);
                btn.Click += UserButton_Click;

                // Create separator
                var separator = new BunifuSeparator
                {
                    Height = 10,
                    Width = 170,
                };

                // Add controls to panel
                flowPanelUsersList.Controls.Add(btn);
                flowPanelUsersList.Controls.Add(separator);
            }

            // Ensure msg separator size is same as panel messages width
            separatorSendMsg.Width = flowPanelMessages.Width;
        }

        public async Task LoadForumsForUserAysnc()
        {
            // Get Forums for Current User
            var forums = await sqlService.GetForumsForUser(Globals.CurrentUser.UserId);
            foreach (var forum in forums)
            {
                // Create Button with Forum Name
                string forumName = string.Empty;
                if (forum.TryGetValue("name", out var name) && name != null)
                {
                    forumName = name.ToString();
                }

                // Await for total unread msg count from sqlService
                int unreadCount = await sqlService.GetForumUnreadMessageCountAsync(forumName);
                Button btn = chatService.GenForumUsersBtn(forumName, unreadCount);
                btn.Click += ForumButton_Click;

                // Create separator
                var separator = new BunifuSeparator();
                separator.Height = 10;
                separator.Width = 170;

                // Add controls to panel
                flowPanelForumList.Controls.Add(btn);
                flowPanelForumList.Controls.Add(separator);
            }
        }

        private async void ForumButton_Click(object sender, EventArgs e)
        {
            // Set all buttons backcolor to darkgray
            chatService.SetButtonBackColor(flowPanelUsersList, flowPanelForumList);

            Button clickedButton = sender as Button;
            selectedChatUser = string.Empty;
            // The button's Name carries the forum identifier. Clearing selectedChatUser keeps only
            // one selection active.
            selectedForum = clickedButton.Name;

            // Highlight the selected button
            clickedButton.BackColor = Color.FromArgb(30, 144, 255);
            clickedButton.ForeColor = Color.FromArgb(0, 0, 0);

            // The paging cursors are reset only while a listener is running. If no listener is
            // active, the old lastMessageId stays until the next fresh load sets it.
            if (isListenerActive)
            {
                lastLoadedMessageId = null;
                lastMessageId = null;
                StopMessageListener();
            }

            // Input controls are enabled only after the chat loads, so sending cannot start before
            // a target is selected.
            await LoadForumChatForUserAsync(selectedForum);

            // Enable content of btnSendMsg & txtBoxSendMsg
            imgBtnAddFile.Enabled = true;
            btnSendMsg.Enabled = true;
            txtBoxSendMsg.Enabled = true;
        }

        private async void UserButton_Click(object sender, EventArgs e)
        {
            // Set all buttons backcolor to darkgray
            chatService.SetButtonBackColor(flowPanelUsersList, flowPanelForumList);

            // Load Chat for selected User
            Button clickedButton = sender as Button;
            selectedForum = string.Empty;
            // The button's Name is the user id set by GenChatUserBtn.
            selectedChatUser = clickedButton.Name;
            
            // Highlight the selected button
            clickedButton.BackColor = Color.FromArgb(30, 144, 255);
            clickedButton.ForeColor = Color.FromArgb(0, 0, 0);

            if (isListenerActive)
            {
                lastLoadedMessageId = null;
                lastMessageId = null;
                StopMessageListener();
            }

            await LoadChatForUserAsync(selectedChatUser);

            // Enable content of btnSendMsg & txtBoxSendMsg
            imgBtnAddFile.Enabled = true;
            btnSendMsg.Enabled = true;
            txtBoxSendMsg.Enabled = true;
        }

        public async Task LoadChatForUserAsync(string selectedUser)
        {
            try
            {
                // Clearing first makes LoadMessagesChunk treat the panel as empty, so the no-chat
                // placeholder can appear.
                flowPanelMessages.Controls.Clear();
                await LoadMessagesChunk(selectedUser, null);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading chat message chunk", GlobalMsgs.MSG_CHATS_LOAD_ERROR, "UCChats_LoadChatForUserAsync", ex, true);
            }
        }

        /// <summary>
        /// Loads one page of a direct conversation. A null lastLoadedMessageId means a fresh load:
        /// the newest messages are shown and lastMessageId is recorded. A value means an older
        /// page: the fetched messages are inserted above the bubbles already on screen.
        /// </summary>
        public async Task LoadMessagesChunk(string selectedUser, long? lastLoadedMessageId)
        {
            try
            {
                // Ensure FlowLayoutPanel is not null
                if (flowPanelMessages == null)
                    throw new Exception("flowPanelMessages is null");

                // Ensure MySQL Service is not null
                if (sqlService == null)
                    throw new Exception("sqlService is null");

                // Ensure ChatService is not null
                if (chatService == null)
                    throw new Exception("chatService is null");

                // Ensure User is not null
                if (Globals.CurrentUser == null)
                    throw new Exception("Globals.CurrentUser is null");

                if (Globals.CurrentUser?.UserId == null)
                    throw new Exception("Globals.CurrentUser.UserId is null");

                string currentUserId = Globals.CurrentUser.UserId;

                // Retrieve messages from the logged-in user to the selected user
                var sentMessages = await sqlService.GetChatMessagesForUser(currentUserId, selectedUser, lastLoadedMessageId);

                // Retrieve messages from the selected user to the logged-in user
                var receivedMessages = await sqlService.GetChatMessagesForUser(selectedUser, currentUserId, lastLoadedMessageId);

                // Another conversation was opened while this page loaded; its messages stay alone.
                if (selectedUser != selectedChatUser) return;

                // Check NoRecords
                if (sentMessages.Count == 0 && receivedMessages.Count == 0 && flowPanelMessages.Controls.Count == 0)
                {
                    Label lbl = chatService.GenerateNoChatMsg(flowPanelMessages.Width, flowPanelMessages.Height, "User");
                    flowPanelMessages.Controls.Add(lbl);
                }
                else
                {
                    // Pass each message to chatService
                    chatService.LoadMessages(receivedMessages, sentMessages);

                    // Get Newest 20 messages
                    var messages = chatService.GetAllMessages()
                    .OrderByDescending(msg => (long)msg.MessageId)
                    .Take(20)
                    .OrderBy(msg => (long)msg.MessageId)
                    .ToList();

                    // save prev loaded msgs
                    if (lastLoadedMessageId.HasValue)
                    {
                        SavePrevLoadedMsgs();
                    }

                    foreach (var message in messages)
                    {
                        // Generate msg bubble
                        GenerateMessageBubble(message, flowPanelMessages.Width, flowPanelMessages, false);
                    }

                    // load prev msgs back if it exist
                    if (lastLoadedMessageId.HasValue)
                    {
                        LoadPrevMsgs();
                    }

                    // Get first and last messageIds in the gathered chunk
                    long? firstMessageId = messages.FirstOrDefault()?.MessageId;

                    // set last message id only if this is new load
                    if (!lastLoadedMessageId.HasValue)
                    {
                        this.lastMessageId = messages.LastOrDefault()?.MessageId;
                    }

                    // If chunk is 20, then show load more msg button
                    if (messages.Count == 20)
                    {
                        AddLoadMoreButton(selectedUser, firstMessageId, "user");
                    }
                    // or if this is a new load, or the gathered chunk starts at a different message
                    if (!lastLoadedMessageId.HasValue || firstMessageId.HasValue && lastLoadedMessageId.Value != firstMessageId.Value)
                    {
                        AddLoadMoreButton(selectedUser, firstMessageId, "user");
                    }

                }

                // Mark messages as read
                await chatService.MarkMessagesAsRead(selectedUser, Globals.CurrentUser.UserId, BtnChats);

                // Start message listener
                StartMessageListener(selectedUser);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("populating chat messages", GlobalMsgs.MSG_CHATS_LOAD_ERROR, "UCChats_LoadMessagesChunk", ex, true);
            }
        }

        /// <summary>
        /// Moves every Panel bubble into savedControls, skipping the Load More button. The list is
        /// cleared only by LoadPrevMsgs, so both must be called as a pair.
        /// </summary>
        private void SavePrevLoadedMsgs()
        {
            // Save Msg Bubbles
            var controlsToMove = new List<Control>();
            foreach (Control control in flowPanelMessages.Controls)
            {
                // The Load More control is a Button, not a Panel, so the name check is extra to
                // the type check.
                if (control is Panel && control.Name != "btnLoadMore")
                {
                    controlsToMove.Add(control);
                }
            }

            // Remove the controls from the FlowLayoutPanel
            foreach (var control in controlsToMove)
            {
                // Collected first and removed afterwards, because removing while enumerating
                // Controls would change the collection mid-loop.
                this.savedControls.Add(control);
                flowPanelMessages.Controls.Remove(control);
            }
        }

        /// <summary>
        /// Re-adds the saved bubbles in their original order after the new older chunk.
        /// </summary>
        private void LoadPrevMsgs()
        {
            // Add the saved controls back at the end of the FlowLayoutPanel
            foreach (var control in savedControls)
            {
                flowPanelMessages.Controls.Add(control);
            }

            // Clear the savedControls list after re-adding the controls
            savedControls.Clear();
        }

        /// <summary>
        /// Reverses the order of the message controls and keeps Load More at index 0. Adding a
        /// control that is already in the collection keeps it at its current index, so re-adding
        /// may not reorder anything.
        /// </summary>
        private void MoveMessagesToTop()
        {
            // Get collection
            var controls = flowPanelMessages.Controls;

            // Find and remove specific button
            var btn = controls.OfType<Button>().FirstOrDefault(button => button.Name == "btnLoadMore");
            if (btn != null)
            {
                controls.Remove(btn);
            }

            // Reverse Order
            var reversedControls = controls.OfType<Control>().ToList();
            reversedControls.Reverse();
            foreach (var control in reversedControls)
            {
                flowPanelMessages.Controls.Add(control);
            }

            // Move btn back to first location
            if (btn != null)
            {
                flowPanelMessages.Controls.Add(btn);
                flowPanelMessages.Controls.SetChildIndex(btn, 0);
            }
        }

        /// <summary>
        /// The lastLoadedMessageId parameter shadows the field of the same name. The lambdas
        /// capture this parameter, so each button pages from the oldest id it was created with.
        /// </summary>
        private void AddLoadMoreButton(string selectedUserOrForum, long? lastLoadedMessageId, string actionType)
        {
            // Check if the loadMore button already exists
            var existingButton = flowPanelMessages.Controls.OfType<Button>().FirstOrDefault();

            if (existingButton != null)
            {
                flowPanelMessages.Controls.Remove(existingButton);
            }

            // Add Logic for the Load More Button
            loadMoreButton = new Button
            {
                Text = "Load More Messages",
                Name = "btnLoadMore",
                Width = flowPanelMessages.Width - 30,
                Height = 40,
                BackColor = SystemColors.ControlLight,
                Cursor = Cursors.Hand
            };


            // actionType selects the user or forum loader. Any other value produces a button that
            // does nothing when clicked.
            if (actionType == "user")
            {
                // Load More User Msg Logic
                loadMoreButton.Click += async (sender, args) =>
                {
                    // Hide button while loading
                    loadMoreButton.Visible = false;
                    await LoadMessagesChunk(selectedUserOrForum, lastLoadedMessageId);
                };
            }
            else if (actionType == "forum")
            {
                // Load More Forum Msg Logic
                loadMoreButton.Click += async (sender, args) =>
                {
                    // Hide button while loading
                    loadMoreButton.Visible = false;
                    await LoadForumMessagesChunk(selectedUserOrForum, lastLoadedMessageId);
                };
            }

            // Add new btn
            flowPanelMessages.Controls.Add(loadMoreButton);

            // Ensure btnLoadMore is at index 0 of the FlowLayoutPanel messages
            flowPanelMessages.Controls.SetChildIndex(loadMoreButton, 0);
        }

        public async Task LoadForumChatForUserAsync(string selectedForum)
        {
            // Clear the chat area
            try
            {
                flowPanelMessages.Controls.Clear();
                await LoadForumMessagesChunk(selectedForum, null);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading forum message chunk", GlobalMsgs.MSG_CHATS_LOAD_ERROR, "UCChats_LoadForumChatForUserAsync", ex, true);
            }
        }
    }
}
