/*
 * Runs the chat screen. It fills the left-hand lists with user and forum rows parsed from JSON
 * responses, and shows the conversation for the selected row in the message area. Clicking a row
 * marks it with the dark settings colour and loads its messages. Each message becomes a panel that
 * is added after a short delay, and it is dropped if a newer load has cleared the list in the
 * meantime. Sending finds the dark row in the user list, then in the forum list, reads the target
 * id from that row's hidden label, posts the text and reloads the conversation.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bunifu.UI.WinForms;
using Transitions;
using Newtonsoft.Json;

namespace ZenriTia
{
    public partial class UCChats : UserControl
    {
        public UCChats()
        {
            // Builds the layout in which the text box, send button and add-file button all start
            // disabled. UCChats_Load enables them.
            InitializeComponent();
        }

        // Incremented each time the message list is cleared; pending message panels from an
        // earlier load compare against it and are dropped.
        int loadGeneration;

        /// <summary>
        /// Awaits the user list response. When it is not null, parses it as a JSON array and adds
        /// one row per element to flowPanelUsersList, using the element's sid as the id and
        /// username as the label. Any exception, such as a missing field or a value that cannot be
        /// cast, ends the loop silently, and rows added before it stay.
        /// </summary>
        async Task LoadUsers()
        {
            try
            {
                string res = await cl.ChatGetUsersResponse();
                if (res != null)
                {
                    dynamic json = JsonConvert.DeserializeObject(res);

                    for (int i = 0; i < json.Count; i++)
                    {
                        AddUserToList((int)json[i].sid, (string)json[i].username, flowPanelUsersList, true);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as LoadUsers, but reads fid and forum_name into flowPanelForumList with
        /// isUser false. Clicks on these rows therefore route to the forum message request and the
        /// forum branch of LoadMessages.
        /// </summary>
        async Task LoadForums()
        {
            try
            {
                string res = await cl.ChatGetForumsResponse();
                if (res != null)
                {
                    dynamic json = JsonConvert.DeserializeObject(res);

                    for (int i = 0; i < json.Count; i++)
                    {
                        AddUserToList((int)json[i].fid, (string)json[i].forum_name, flowPanelForumList, false);
                    }
                }

                // Shrinks the top-docked forum section from its starting height of 200 to 140.
                // panelUserList is docked to fill, so it takes the freed 60 pixels. This is
                // skipped when an exception reaches the catch.
                panelForums.Size = new Size(210, 140);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fetches the conversation for sid, which is a user id when isUser is true and a forum id
        /// otherwise, and rebuilds flowPanelMessages from it. As async void it cannot be awaited by
        /// callers. Any failure is swallowed, leaving the message list as it stood at that point.
        /// </summary>
        public async void LoadMessages(int sid, string username, FlowLayoutPanel flow, bool isUser)
        {
            try
            {
                string res;
                if(isUser)
                {
                    res = await cl.ChatGetMessagesResponse(sid);
                }
                else { res = await cl.ChatGetForumMessagesResponse(sid); }                
                
                // The old messages stay on screen until the response arrives. Only then is the
                // generation bumped and the list cleared, so any AddMessageToChat still waiting
                // from an earlier load sees a changed generation and adds nothing.
                loadGeneration++;
                flowPanelMessages.Controls.Clear();

                if (res != null)
                {
                    dynamic jsonMessages = JsonConvert.DeserializeObject(res);

                    // Each message is sorted by its from and to ids. Passing 0 as the name selects
                    // the own-message layout, passing username selects the other-party layout, and
                    // a message matching no branch is not shown. Example: in a direct chat with
                    // sid 7 and current user 3, a message from 3 is drawn as own, one from 7 to 3
                    // is drawn under username, and one from 5 to 9 is skipped.
                    for (int i = 0; i < jsonMessages.Count; i++)
                    {
                        if (isUser && (int)jsonMessages[i].from == Globals.globalUserID)
                        {
                            AddMessageToChat(0, (string)jsonMessages[i].message, (long)jsonMessages[i].ts, flowPanelMessages, (int)jsonMessages[i].id, false, (int)jsonMessages[i].from);
                        }
                        else if(isUser && (int)jsonMessages[i].to == Globals.globalUserID)
                        {
                            AddMessageToChat(username, (string)jsonMessages[i].message, (long)jsonMessages[i].ts, flowPanelMessages, (int)jsonMessages[i].id, false, (int)jsonMessages[i].from);                            
                        }
                        else if(isUser && (int)jsonMessages[i].to == sid)
                        {                            
                            AddMessageToChat(username, (string)jsonMessages[i].message, (long)jsonMessages[i].ts, flowPanelMessages, (int)jsonMessages[i].id, false, (int)jsonMessages[i].from);
                        }
                        else if(!isUser)
                        {
                            // In a forum, only messages addressed to the forum id count. Those
                            // sent by the current user use the own layout. The rest carry
                            // username, which after a row click is the forum name given to
                            // AddUserToList.
                            if((int)jsonMessages[i].to == sid && (int)jsonMessages[i].from == Globals.globalUserID)
                            {
                                AddMessageToChat(0, (string)jsonMessages[i].message, (long)jsonMessages[i].ts, flowPanelMessages, (int)jsonMessages[i].id, false, (int)jsonMessages[i].from);
                            }
                            else if((int)jsonMessages[i].to == sid)
                            {
                                AddMessageToChat(username, (string)jsonMessages[i].message, (long)jsonMessages[i].ts, flowPanelMessages, (int)jsonMessages[i].id, false, (int)jsonMessages[i].from);
                            }
                        }
                    }

                    flowPanelMessages.AutoScrollPosition = new Point(0, flowPanelMessages.VerticalScroll.Maximum);
                }

                // Repaints the list whose row was clicked, so the highlight set by ImportUserMsg
                // is drawn.
                flow.Refresh();


            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds one 180 by 60 clickable row for a user or forum and appends it to flow. Child
        /// order matters: the picture is Controls[0], the name label Controls[1] and the hidden id
        /// label Controls[2]. The send handlers parse Controls[2].Text as the target id, so
        /// reordering children changes what they read.
        /// </summary>
        void AddUserToList(int id, string name, FlowLayoutPanel flow, bool isUser)
        {
            Panel panel = new Panel
            {
                Margin = new Padding(0),
                Size = new Size(180, 60),
                BorderStyle = BorderStyle.FixedSingle,
                BackColor = Color.White,
            };

            // The lambda captures this row's id, name, flow and isUser. The same handler is also
            // attached to each child below, so a click on the picture or the name selects the row
            // too.
            panel.Click += (sender, EventArgs) => { ImportUserMsg(panel, id, name, flow, isUser); };

            BunifuPictureBox pbImg = new BunifuPictureBox
            {
                Size = new Size(30, 30),
                Location = new Point(5, 15),
                SizeMode = PictureBoxSizeMode.Zoom,
                Image = Properties.Resources.default0,
            };

            panel.Controls.Add(pbImg);

            BunifuLabel lblName = new BunifuLabel
            {
                MaximumSize = new Size(140, 40),
                MinimumSize = new Size(140, 40),
                Font = new Font("Calibri", 12, FontStyle.Regular),
                Location = new Point(40, 17),
                AllowParentOverrides = false,
                AutoEllipsis = false,
                Cursor = Cursors.Default,
                CursorType = Cursors.Default,
                RightToLeft = RightToLeft.No,
                Size = new Size(140, 23),
                Text = name,
                TextAlignment = ContentAlignment.MiddleLeft,
                TextFormat = BunifuLabel.TextFormattingOptions.Default,
                ToolTipStyle = BunifuLabel.ToolTipStyles.Default,
            };

            panel.Controls.Add(lblName);

            // Holds the id as text only so the send handlers can recover it from the row. It is
            // never shown.
            BunifuLabel lblId = new BunifuLabel
            {
                Visible = false,
                Text = id.ToString(),
            };

            panel.Controls.Add(lblId);

            // Runs after all three children are added, so each one gets the click handler.
            foreach (Control control in panel.Controls)
            {
                control.Click += (sender, EventArgs) => { ImportUserMsg(panel, id, name, flow, isUser); };
            }

            flow.Controls.Add(panel);
        }

        /// <summary>
        /// Builds one message panel and appends it to flow. name is dynamic: an int selects the
        /// current user's layout, and anything else is used as the label text in the right-hand
        /// layout. The first await hands control back to the caller, so the loop in LoadMessages
        /// finishes before any panel is added.
        /// </summary>
        async void AddMessageToChat(dynamic name, string message, long timestamp, FlowLayoutPanel flow, int id, bool isFile, int from)
        {
            // The generation is captured before the delay and compared after it. Example: with 4
            // captured, a row click that bumps loadGeneration to 5 during the 100 ms wait makes
            // this call return without adding a panel.
            int generation = loadGeneration;
            await Task.Delay(100);
            if (generation != loadGeneration)
            {
                return;
            }
            Panel panel = new Panel();
            BunifuPictureBox pbImg = new BunifuPictureBox();
            BunifuLabel lblName = new BunifuLabel();
            BunifuLabel lblMessage = new BunifuLabel();
            BunifuLabel lblMsg = new BunifuLabel();
            BunifuLabel lblTime = new BunifuLabel();

            // AutoSize is on, so the sizes below are only a starting size. The panel grows to
            // cover children placed beyond them, such as the right-hand name label, which reaches
            // x 590.
            panel.AutoSize = true;
            panel.BackColor = Color.Transparent;
            if (isFile)
            {
                panel.Size = new Size(400, 100);
            }
            else
            {
                panel.Size = new Size(400, 60);
            }
            
            // Only the panel's own hover events toggle the time label; none of the child labels
            // has such handlers.
            panel.MouseHover += (sender, EventArgs) => { lblTime.Visible = true; };
            panel.MouseLeave += (sender, EventArgs) => { lblTime.Visible = false; };
            panel.SendToBack();

            // Own layout: picture at x 10 and a left-aligned name at x 50. The name is built from
            // the Globals first and last name, not from the name argument.
            if (name is int)
            {
                pbImg.Size = new Size(30, 30);
                pbImg.Location = new Point(10, 10);
                pbImg.SizeMode = PictureBoxSizeMode.Zoom;
                pbImg.Image = Properties.Resources.default0;

                panel.Controls.Add(pbImg);

                lblName.AutoSize = true;
                lblName.Font = new Font("Calibri", 12, FontStyle.Regular);
                lblName.Location = new Point(50, 12);
                lblName.AllowParentOverrides = false;
                lblName.AutoEllipsis = false;
                lblName.Cursor = Cursors.Default;
                lblName.CursorType = Cursors.Default;
                lblName.RightToLeft = RightToLeft.No;
                lblName.Text = $"{Globals.globalFirstName} {Globals.globalLastName}";
                lblName.TextAlignment = ContentAlignment.TopLeft;
                lblName.TextFormat = BunifuLabel.TextFormattingOptions.Default;
                lblName.ToolTipStyle = BunifuLabel.ToolTipStyles.Default;

                panel.Controls.Add(lblName);
            }
            else
            {
                // Other-party layout: picture at x 300 and a fixed 250 by 50 name label at x 340,
                // right aligned, showing name as given.
                pbImg.Size = new Size(30, 30);
                pbImg.Location = new Point(300, 10);
                pbImg.SizeMode = PictureBoxSizeMode.Zoom;
                pbImg.Image = Properties.Resources.default0;

                panel.Controls.Add(pbImg);

                lblName.AutoSize = true;
                lblName.MaximumSize = new Size(250, 50);
                lblName.MinimumSize = new Size(250, 50);
                lblName.Location = new Point(340, 12);
                lblName.AllowParentOverrides = false;
                lblName.AutoEllipsis = false;
                lblName.Cursor = Cursors.Default;
                lblName.CursorType = Cursors.Default;
                lblName.RightToLeft = RightToLeft.No;
                lblName.Text = name;
                lblName.TextAlignment = ContentAlignment.TopRight;
                lblName.TextFormat = BunifuLabel.TextFormattingOptions.Default;
                lblName.ToolTipStyle = BunifuLabel.ToolTipStyles.Default;
                lblName.Font = new Font("Calibri", 12, FontStyle.Regular);

                panel.Controls.Add(lblName);
            }

            if (isFile)
            {
                // A file message must have at least three dot-separated parts or the indexing
                // throws. Example: "report.pdf.abc" gives fileName "report", fileType "pdf" and
                // guid "abc"; any parts after the third are ignored.
                string fileName = message.Split('.')[0];
                string fileType = message.Split('.')[1];
                string guid = message.Split('.')[2];

                lblMessage.Font = new Font("Calibri", 17, FontStyle.Regular);
                lblMessage.AutoSize = true;
                lblMessage.Location = new Point(10, 45);
                lblMessage.AllowParentOverrides = false;
                lblMessage.AutoEllipsis = false;
                lblMessage.Cursor = Cursors.Hand;
                lblMessage.CursorType = Cursors.Hand;
                lblMessage.RightToLeft = RightToLeft.No;
                lblMessage.Size = new Size(19, 23);
                lblMessage.Text = "  " + fileName;
                lblMessage.TextAlignment = ContentAlignment.MiddleLeft;
                lblMessage.TextFormat = BunifuLabel.TextFormattingOptions.Default;
                lblMessage.ToolTipStyle = BunifuLabel.ToolTipStyles.Default;
                lblMessage.Click += async (sender, EventArgs) => { OpenFile(fileName, fileType, guid); };

                // The three checks run in order, and later ones overwrite the icon. Traced: "pdf"
                // keeps the pdf icon, "jpg" and "jpeg" end on file_image, "xlsx" and "xls" end on
                // the xls icon, and any other type gets no icon.
                if (fileType == "jpg" || fileType == "jpeg" || fileType == "pdf" || fileType == "xlsx")
                {
                    lblMessage.Image = Properties.Resources.file_extension_pdf;;
                }

                if (fileType == "jpg" || fileType == "jpeg")
                {
                    lblMessage.Image = Properties.Resources.file_image;
                }

                if (fileType == "xls" || fileType == "xlsx")
                {
                    lblMessage.Image = Properties.Resources.file_extension_xls;
                }
            }
            else
            {
                // Text messages keep a 340 pixel width, with height held between 50 and 100 by the
                // minimum and maximum sizes.
                lblMessage.MaximumSize = new Size(340, 100);
                lblMessage.MinimumSize = new Size(340, 50);
                lblMessage.Font = new Font("Calibri", 17, FontStyle.Regular);
                lblMessage.AutoSize = true;
                lblMessage.Location = new Point(10, 45);
                lblMessage.AllowParentOverrides = false;
                lblMessage.AutoEllipsis = false;
                lblMessage.Cursor = Cursors.Default;
                lblMessage.CursorType = Cursors.Default;
                lblMessage.RightToLeft = RightToLeft.No;
                lblMessage.Size = new Size(19, 23);
                lblMessage.Text = message;
                lblMessage.TextAlignment = ContentAlignment.TopLeft;
                lblMessage.TextFormat = BunifuLabel.TextFormattingOptions.Default;
                lblMessage.ToolTipStyle = BunifuLabel.ToolTipStyles.Default;
            }            

            panel.Controls.Add(lblMessage);

            // Hidden label that carries the sender's id as text, placed at y -50, above the
            // panel's client area.
            lblMsg.AutoSize = true;
            lblMsg.Font = new Font("Calibri", 12, FontStyle.Regular);
            lblMsg.Location = new Point(10, -50);
            lblMsg.AllowParentOverrides = false;
            lblMsg.AutoEllipsis = false;
            lblMsg.Visible = false;
            lblMsg.Cursor = Cursors.Default;
            lblMsg.CursorType = Cursors.Default;
            lblMsg.RightToLeft = RightToLeft.No;
            lblMsg.Text = from.ToString();
            lblMsg.TextAlignment = ContentAlignment.TopLeft;
            lblMsg.TextFormat = BunifuLabel.TextFormattingOptions.Default;
            lblMsg.ToolTipStyle = BunifuLabel.ToolTipStyles.Default;

            panel.Controls.Add(lblMsg);

            lblTime.AutoSize = true;
            lblTime.Font = new Font("Calibri", 12, FontStyle.Regular);
            lblTime.Location = new Point(300, 50);
            lblTime.AllowParentOverrides = false;
            lblTime.AutoEllipsis = false;
            lblTime.Visible = false;
            lblTime.Cursor = Cursors.Default;
            lblTime.CursorType = Cursors.Default;
            lblTime.RightToLeft = RightToLeft.No;
            lblTime.TextAlignment = ContentAlignment.TopLeft;
            lblTime.TextFormat = BunifuLabel.TextFormattingOptions.Default;
            lblTime.ToolTipStyle = BunifuLabel.ToolTipStyles.Default;
            // timestamp is read as milliseconds since the Unix epoch and shown in local time, so a
            // value of 1000 is one second past the epoch.
            lblTime.Text = DateTimeOffset.FromUnixTimeMilliseconds(timestamp).LocalDateTime.ToString();

            panel.Controls.Add(lblTime);

            flow.Controls.Add(panel);
        }

        /// <summary>
        /// Marks the clicked row as selected and loads its messages. Only the list the row belongs
        /// to is reset, so a dark row in the other list keeps its colour.
        /// </summary>
        void ImportUserMsg(Panel panel, int id, string username, FlowLayoutPanel flowPanelUsers, bool isUser)
        {

            Color panelColor;
            Color defaultColor;

            if (isUser)
            {
                // The cast assumes every child of the list is a Panel, which holds while rows come
                // only from AddUserToList.
                foreach (Panel p in flowPanelUsers.Controls)
                {
                    p.BackColor = Properties.Settings.Default.LightColor;
                    p.ForeColor = Properties.Settings.Default.DarkColor;
                }

                panelColor = panel.BackColor;
                defaultColor = Properties.Settings.Default.LightColor;
            }
            else
            {
                foreach (Panel p in flowPanelForumList.Controls)
                {
                    p.BackColor = Properties.Settings.Default.LightColor;
                    p.ForeColor = Properties.Settings.Default.DarkColor;
                }

                panelColor = panel.BackColor;
                defaultColor = Properties.Settings.Default.LightColor;
            }

            // The clicked row is in the list just reset, so it reads LightColor here and is set to
            // DarkColor. That dark colour is the selection mark the send handlers search for.
            if (panelColor == defaultColor)
            {
                panel.BackColor = Properties.Settings.Default.DarkColor;
                panel.ForeColor = Properties.Settings.Default.LightColor;
            }
            else
            {
                panel.BackColor = Properties.Settings.Default.LightColor;
                panel.ForeColor = Properties.Settings.Default.DarkColor;
            }

            LoadMessages(id, username, flowPanelUsers, isUser);
        }

        /// <summary>
        /// Posts message from the current user to forum to, then reloads that forum. to must be a
        /// boxed int, as produced by Convert.ToInt32 in the send handlers, and the placeholder text
        /// is never posted. The reload starts only after the post completes.
        /// </summary>
        async void SendForumMessage(string message, dynamic to)
        {
            if (to is int)
            {
                if (message != "Enter Message ...")
                {
                    await cl.ChatPostMsg("true", Globals.globalUserID, to, message);
                    LoadMessages(to, null, flowPanelForumList, false);
                }
            }
        }

        /// <summary>
        /// Same as SendForumMessage, but from is passed explicitly and the reload takes the
        /// direct-chat path with isUser true.
        /// </summary>
        async void SendChatMessage(string message, dynamic from, dynamic to)
        {
            if (to is int)
            {
                if (message != "Enter Message ...")
                {
                    await cl.ChatPostMsg("true", from, to, message);
                    LoadMessages(to, null, flowPanelUsersList, true);
                }
            }
        }

        /// <summary>
        /// Animates the separator over 150 ms to a 2 pixel line in the highlight colour and removes
        /// the placeholder. The placeholder string must match exactly in the initial text, here, in
        /// Leave and in both send methods.
        /// </summary>
        void txtBoxSendMsg_Enter(object sender, EventArgs e)
        {
            Transition t = new Transition(new TransitionType_Linear(150));
            t.add(separatorSendMsg, "LineThickness", 2);
            t.add(separatorSendMsg, "LineColor", Color.FromArgb(17, 247, 210));
            t.run();

            txtBoxSendMsg.ForeColor = Color.FromArgb(237, 237, 237);

            if (txtBoxSendMsg.Text == "Enter Message ...")
            {
                txtBoxSendMsg.Text = "";
            }
        }

        /// <summary>
        /// Reverses the Enter animation. The placeholder is restored only when the box is left
        /// completely empty.
        /// </summary>
        void txtBoxSendMsg_Leave(object sender, EventArgs e)
        {
            Transition t = new Transition(new TransitionType_Linear(150));
            t.add(separatorSendMsg, "LineThickness", 1);
            t.add(separatorSendMsg, "LineColor", Color.Silver);
            t.run();

            txtBoxSendMsg.ForeColor = Color.Silver;

            if (txtBoxSendMsg.Text == "")
            {
                txtBoxSendMsg.Text = "Enter Message ...";
            }
        }

        /// <summary>
        /// (char)13 is the carriage return from the Enter key. The user list is searched before the
        /// forum list; the first dark row found gets the trimmed text, the box is cleared, and the
        /// handler returns, so at most one message is sent.
        /// </summary>
        void txtBoxSendMsg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                foreach (Panel panel in flowPanelUsersList.Controls)
                {
                    if (panel.BackColor == Properties.Settings.Default.DarkColor)
                    {
                        SendChatMessage(txtBoxSendMsg.Text.Trim(), Globals.globalUserID, Convert.ToInt32(panel.Controls[2].Text));
                        txtBoxSendMsg.Clear();
                        return;
                    }
                }

                foreach (Panel panel in flowPanelForumList.Controls)
                {
                    if (panel.BackColor == Properties.Settings.Default.DarkColor)
                    {
                        SendForumMessage(txtBoxSendMsg.Text.Trim(), Convert.ToInt32(panel.Controls[2].Text));
                        txtBoxSendMsg.Clear();
                        return;
                    }
                }
            }
            else { return; }            
        }

        /// <summary>
        /// Suppressing the key press keeps Enter from inserting a new line into the multiline box.
        /// </summary>
        private void txtBoxSendMsg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Unlike the Enter path there is no return here, so every dark row in both lists gets the
        /// text; the text is read once before the loops, so every row receives the same
        /// string.
        /// </summary>
        void btnSendMsg_Click(object sender, EventArgs e)
        {
            string message = txtBoxSendMsg.Text.Trim();
            foreach (Panel panel in flowPanelUsersList.Controls)
            {
                if (panel.BackColor == Properties.Settings.Default.DarkColor)
                {
                    SendChatMessage(message, Globals.globalUserID, Convert.ToInt32(panel.Controls[2].Text));
                    txtBoxSendMsg.Clear();
                }
            }

            foreach (Panel panel in flowPanelForumList.Controls)
            {
                if (panel.BackColor == Properties.Settings.Default.DarkColor)
                {
                    SendForumMessage(message, Convert.ToInt32(panel.Controls[2].Text));
                    txtBoxSendMsg.Clear();
                }
            }            
        }

        private async void UCChats_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalSettings.SetCustomPanelSlim(flowPanelUsersList, 8.25f);
                GlobalSettings.SetCustomPanelSlim(flowPanelForumList, 8.25f);
                GlobalSettings.SetCustomPanelSlim(flowPanelMessages, 8.25f);

                // Enables the input controls that start disabled and removes the initial
                // placeholder text, so the box starts empty.
                imgBtnAddFile.Enabled = true;
                txtBoxSendMsg.Clear();
                txtBoxSendMsg.Enabled = true;
                // Users load before forums. Each load swallows its own failures, so the send
                // button is still enabled when a list comes back empty or fails.
                await LoadUsers();
                await LoadForums();

                btnSendMsg.Enabled = true;

                // CurrentTheme values 0 and 1 are the only ones handled; any other value leaves
                // the colours unchanged. The message area and text box colours are set inside this
                // forum loop, so they change only when at least one forum row exists.
                foreach (Panel panel in flowPanelForumList.Controls)
                {
                    switch (Properties.Settings.Default.CurrentTheme)
                    {
                        case 0:
                            panel.BackColor = Color.White;
                            panel.ForeColor = Color.Black;
                            panelMessages.BackColor = Color.White;
                            txtBoxSendMsg.BackColor = Color.White;
                            break;
                        case 1:
                            panel.BackColor = Color.FromArgb(23, 21, 23);
                            panel.ForeColor = Color.White;
                            panelMessages.BackColor = Color.FromArgb(23, 21, 23);
                            txtBoxSendMsg.BackColor = Color.FromArgb(23, 21, 23);
                            break;
                    }
                }

                // Applies the same theme colours to each user row. The message area and text box
                // are set only in the forum loop above.
                foreach (Panel panel in flowPanelUsersList.Controls)
                {
                    switch (Properties.Settings.Default.CurrentTheme)
                    {
                        case 0:
                            panel.BackColor = Color.White;
                            panel.ForeColor = Color.Black;
                            break;
                        case 1:
                            panel.BackColor = Color.FromArgb(23, 21, 23);
                            panel.ForeColor = Color.White;
                            break;
                    }
                }

            }
            catch (Exception) { }
        }
    }
}
