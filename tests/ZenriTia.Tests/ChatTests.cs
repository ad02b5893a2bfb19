/*
 * Runs the chat screen through the real main window against the live database. Each test seeds
 * rows for three test users and one test forum, logs in as the first user, switches the main panel
 * to chats, and then clicks controls, calls private handlers and reads private fields through the
 * Ui helpers, checking both what is shown and what is stored. The constructor and teardown share
 * one cleanup routine, and the static opened list lets that cleanup wait on chat screens from
 * every earlier test. Dialogs are scripted by assigning Ui.OnDialog before the action that opens
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ZenriTia.Tests
{
    /// <summary>
    /// The chat screen as the main window hosts it, logged in as test user 9801 ("Ravi") talking to
    /// 9802 ("Sita"); 9803 ("Gita") is a third member of test forum 9801.
    /// </summary>
    public class ChatTests : IDisposable
    {
        /// <summary>
        /// The ids are strings because they are matched against button names and inserted into SQL
        /// text. The forum name starts with "T10 " so that Dispose's LIKE cleanup also removes
        /// forums created during a test.
        /// </summary>
        private const string Me = "9801", Sita = "9802", Gita = "9803", Forum = "T10 Forum";

        public ChatTests()
        {
            // Cleaning up first removes rows an aborted earlier run may have left, so the fixed
            // ids 9801 to 9803 are free before they are inserted.
            Dispose();
            Db.Exec("INSERT INTO tbl_users (user_id, first_name, last_name, email, password, user_type, status, pc_use_status) VALUES " +
                "(9801, 'Ravi', 'Tenten', 'ravi98@zenritia.local', 'Ravi@123', 'Technician', 1, 1), " +
                "(9802, 'Sita', 'Tenten', 'sita98@zenritia.local', 'Sita@123', 'Technician', 1, 1), " +
                "(9803, 'Gita', 'Tenten', 'gita98@zenritia.local', 'Gita@123', 'Technician', 1, 1)");
            // Forum id 9801 has the same number as the first user's id but is a key in a different
            // table. The name is passed as a parameter.
            Db.Exec("INSERT INTO tbl_forums (forum_id, name) VALUES (9801, @n)", "@n", Forum);
            // All three users are members, so ForumPost writes three rows per post and a forum
            // send is expected to reach three receivers.
            Db.Exec("INSERT INTO tbl_forum_users (forum_id, user_id) VALUES (9801, 9801), (9801, 9802), (9801, 9803)");
        }

        /// <summary>The chat screens opened so far: a poll of theirs still running may yet mark messages read.</summary>
        private static readonly System.Collections.Generic.List<UCChats> opened = new System.Collections.Generic.List<UCChats>();

        public void Dispose()
        {
            // Waits until no opened screen is still polling, or gives up after 60000 ms, so that a
            // late poll cannot mark read the rows the next test seeds. SpinUntil's timeout result
            // is not checked, so the deletes run in either case.
            System.Threading.SpinWait.SpinUntil(() => opened.TrueForAll(c => !Ui.Field<bool>(c, "isPolling")), 60000);
            // Every test user id lies in 9800 to 9899, and direct messages in both directions are
            // removed.
            Db.Exec("DELETE FROM tbl_chats WHERE sender_id BETWEEN 9800 AND 9899 OR receiver_id BETWEEN 9800 AND 9899");
            // The LIKE clause catches forums that received generated ids during a test, such as
            // "T10 New Forum" and "T10 Gone Forum".
            Db.Exec("DELETE FROM tbl_forums WHERE forum_id = 9801 OR name LIKE 'T10 %'");
            // Membership is removed by user, which also clears rows that belong to the forums
            // deleted above.
            Db.Exec("DELETE FROM tbl_forum_users WHERE user_id BETWEEN 9800 AND 9899");
            Db.Exec("DELETE FROM tbl_users WHERE user_id IN (9801, 9802, 9803)");
        }

        /// <summary>
        /// read defaults to 0, meaning unread. Passing 1 seeds a message that has already been
        /// read, which lets a test check that only unread rows are counted.
        /// </summary>
        private static void Chat(string from, string to, string text, int read = 0) =>
            Db.Exec("INSERT INTO tbl_chats (sender_id, receiver_id, message, read_status) VALUES (@f, @t, @m, @r)", "@f", from, "@t", to, "@m", text, "@r", read);

        /// <summary>A forum message as another member's client stores it: one row per member.</summary>
        private static void ForumPost(string from, string text) =>
            Db.Exec("INSERT INTO tbl_forum_messages (forum_id, sender_id, receiver_id, message) SELECT 9801, @f, user_id, @m FROM tbl_forum_users WHERE forum_id = 9801", "@f", from, "@m", text);

        /// <summary>
        /// Converting to long gives one type for comparisons, whatever numeric type the driver
        /// returns for the scalar.
        /// </summary>
        private static long Count(string sql) => Convert.ToInt64(Db.Scalar(sql));

        private static async Task<(MainForm main, UCChats chats)> OpenChatsAsync()
        {
            var main = await Session.OpenMainAsync("ravi98@zenritia.local", "Ravi@123");
            return (main, await ShowChatsAsync(main));
        }

        private static async Task<UCChats> ShowChatsAsync(MainForm main)
        {
            // This places the chat control as the first child of panelMain, which is read back
            // through the private field.
            main.togglePanelMain("chats");
            var chats = (UCChats)Ui.Field<Panel>(main, "panelMain").Controls[0];
            // The screen is registered before the wait, so Dispose still waits on its polling if
            // the wait below fails.
            opened.Add(chats);
            // The screen counts as loaded only when IsReady is set and the button for the last
            // seeded user is present in the people list.
            await Ui.Until(() => chats.IsReady && Ui.Field<FlowLayoutPanel>(chats, "flowPanelUsersList").Controls.OfType<Button>().Any(b => b.Name == Gita));
            return chats;
        }

        /// <summary>
        /// Buttons are matched by Name, which holds the user id or forum name, because Text also
        /// carries the unread count. Single throws unless there is exactly one match.
        /// </summary>
        private static Button ListButton(UCChats chats, string list, string name) =>
            Ui.Field<FlowLayoutPanel>(chats, list).Controls.OfType<Button>().Single(b => b.Name == name);

        /// <summary>
        /// Each bubble is a Panel whose first TextBox holds the message text. A bubble without one
        /// gives "", so the array keeps one entry per bubble in display order. Non-panel children
        /// such as the Load More button are skipped.
        /// </summary>
        private static string[] Bubbles(UCChats chats) =>
            Ui.Field<FlowLayoutPanel>(chats, "flowPanelMessages").Controls.OfType<Panel>()
                .Select(p => Ui.All<TextBox>(p).FirstOrDefault()?.Text ?? "").ToArray();

        private static async Task OpenAsync(UCChats chats, string list, string name)
        {
            await Ui.Until(() => Ui.Field<FlowLayoutPanel>(chats, list).Controls.OfType<Button>().Any(b => b.Name == name));
            Ui.Click(ListButton(chats, list, name));
            // An enabled send box is taken as the sign that the conversation has opened.
            await Ui.Until(() => Ui.Field<TextBox>(chats, "txtBoxSendMsg").Enabled);
        }

        [Fact]
        public void PeopleAndForums_AreListedWithUnreadCounts_AndTheMainWindowShowsTheTotalAtStart()
        {
            Chat(Sita, Me, "one");
            Chat(Sita, Me, "two");
            Chat(Sita, Me, "seen", 1);
            ForumPost(Sita, "hello all");
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync("ravi98@zenritia.local", "Ravi@123");
                var btnChats = Ui.Field<Control>(main, "btnChats");
                // The expected 3 is the two unread direct messages plus the one forum row
                // addressed to this user. The message seeded as read and the forum copies for the
                // other members are not counted.
                await Ui.Until(() => btnChats.Text == "Chats (3)");

                var chats = await ShowChatsAsync(main);
                Assert.Equal("Sita Tenten (2)", ListButton(chats, "flowPanelUsersList", Sita).Text);
                Assert.Equal("Gita Tenten", ListButton(chats, "flowPanelUsersList", Gita).Text);
                // The logged-in user never gets an entry in the people list.
                Assert.DoesNotContain(Ui.Field<FlowLayoutPanel>(chats, "flowPanelUsersList").Controls.OfType<Button>(), b => b.Name == Me);
                Assert.Equal(Forum + " (1)", ListButton(chats, "flowPanelForumList", Forum).Text);
            });
        }

        [Fact]
        public void OpeningAConversation_ShowsItsNewest20_MarksOnlyItsIncomingRead_AndLoadMoreFetchesOlder()
        {
            // Odd i are sent by this user and even i by Sita. Only m23, m24 and m25 are unread, so
            // Sita has one unread message to this user (m24) and this user has two unread to Sita
            // (m23 and m25).
            for (int i = 1; i <= 25; i++) Chat(i % 2 == 0 ? Sita : Me, i % 2 == 0 ? Me : Sita, "m" + i, i > 22 ? 0 : 1);
            Chat(Gita, Me, "from gita");
            Ui.Run(async () =>
            {
                var (main, chats) = await OpenChatsAsync();
                await OpenAsync(chats, "flowPanelUsersList", Sita);

                // Of the 25 messages the newest 20 are shown, oldest first: m6 to m25.
                Assert.Equal(Enumerable.Range(6, 20).Select(i => "m" + i), Bubbles(chats));
                Assert.Equal(0, Count("SELECT COUNT(*) FROM tbl_chats WHERE sender_id = 9802 AND receiver_id = 9801 AND read_status = 0"));
                // Mine to Sita stay unread until she reads them; Gita's message to me stays unread.
                Assert.Equal(2, Count("SELECT COUNT(*) FROM tbl_chats WHERE sender_id = 9801 AND receiver_id = 9802 AND read_status = 0"));
                Assert.Equal("Gita Tenten (1)", ListButton(chats, "flowPanelUsersList", Gita).Text);
                Assert.Equal("Sita Tenten", ListButton(chats, "flowPanelUsersList", Sita).Text);
                // The total drops from 2 to 1 because only Gita's message is still unread.
                await Ui.Until(() => Ui.Field<Control>(main, "btnChats").Text == "Chats (1)");

                var loadMore = Ui.Field<FlowLayoutPanel>(chats, "flowPanelMessages").Controls.OfType<Button>().Single(b => b.Name == "btnLoadMore");
                // The current timer is kept so that its replacement can be detected below.
                var listener = Ui.Field<System.Timers.Timer>(chats, "_chatPollingTimer");
                Ui.Click(loadMore);
                await Ui.Until(() => Bubbles(chats).Length == 25);
                Assert.Equal(Enumerable.Range(1, 25).Select(i => "m" + i), Bubbles(chats));
                // Load More marks the conversation read once more and then starts a new listener:
                // that write is done before the next test seeds unread messages.
                await Ui.Until(() => Ui.Field<System.Timers.Timer>(chats, "_chatPollingTimer") is System.Timers.Timer t && t != listener);
            });
        }

        [Fact]
        public void SendingText_ByButtonOrEnter_StoresAndShowsIt_AndTheOthersReplyArrivesThroughTheListener()
        {
            Ui.Run(async () =>
            {
                var (main, chats) = await OpenChatsAsync();
                await OpenAsync(chats, "flowPanelUsersList", Sita);
                var box = Ui.Field<TextBox>(chats, "txtBoxSendMsg");

                // A whitespace-only message is sent first. The stored-rows check below, which
                // expects exactly two texts, shows that it was not saved.
                box.Text = "  ";
                Ui.Click(Ui.Field<Button>(chats, "btnSendMsg"));
                box.Text = "by button";
                Ui.Click(Ui.Field<Button>(chats, "btnSendMsg"));
                await Ui.Until(() => Bubbles(chats).Contains("by button"));
                box.Text = "by enter";
                // Enter is tested by calling the private key handler directly with an Enter
                // KeyEventArgs.
                Ui.Call(chats, "txtBoxSendMsg_KeyDown", box, new KeyEventArgs(Keys.Enter));
                await Ui.Until(() => Bubbles(chats).Contains("by enter"));
                Assert.Equal("", box.Text);
                Assert.Equal(new[] { "by button", "by enter" },
                    Db.Rows("SELECT message FROM tbl_chats WHERE sender_id = 9801 AND receiver_id = 9802 AND message_type = 'text' ORDER BY message_id").Select(r => (string)r["message"]));

                // The reply is written straight to the table, as the other user's client would
                // store it, so only the polling listener can bring it onto the screen.
                Chat(Sita, Me, "reply");
                await Ui.Until(() => Bubbles(chats).LastOrDefault() == "reply");
                // Count reads the single read_status value here, and 1 means the listener marked
                // the reply read while the conversation was open.
                await Ui.Until(() => Count("SELECT read_status FROM tbl_chats WHERE sender_id = 9802 AND message = 'reply'") == 1);
            });
        }

        [Fact]
        public void AForum_ShowsItsMessages_MarksThemReadForThisUserOnly_AndASentMessageReachesEveryMember()
        {
            ForumPost(Sita, "hello all");
            Ui.Run(async () =>
            {
                var (main, chats) = await OpenChatsAsync();
                await OpenAsync(chats, "flowPanelForumList", Forum);

                var bubble = Ui.Field<FlowLayoutPanel>(chats, "flowPanelMessages").Controls.OfType<Panel>().Single();
                // The non-empty text boxes without a colon are expected to be the message and then
                // the sender's full name.
                Assert.Equal(new[] { "hello all", "Sita Tenten" }, Ui.All<TextBox>(bubble).Where(t => t.Text.Length > 0 && !t.Text.Contains(":")).Select(t => t.Text));
                // Lists the distinct users with a read row for a forum message matched by its
                // text.
                const string readers = "SELECT CAST(GROUP_CONCAT(DISTINCT r.user_id) AS CHAR) FROM tbl_forum_messages m JOIN tbl_forum_reads r ON r.message_id = m.message_id WHERE m.forum_id = 9801 AND m.message = ";
                Assert.Equal("9801", Db.Scalar(readers + "'hello all'"));
                // Opening the forum clears its unread suffix.
                Assert.Equal(Forum, ListButton(chats, "flowPanelForumList", Forum).Text);

                Ui.Field<TextBox>(chats, "txtBoxSendMsg").Text = "hi members";
                Ui.Click(Ui.Field<Button>(chats, "btnSendMsg"));
                await Ui.Until(() => Bubbles(chats).Contains("hi members"));
                // One row is stored per member, including the sender, in receiver order.
                Assert.Equal("9801,9802,9803", Db.Scalar("SELECT CAST(GROUP_CONCAT(receiver_id ORDER BY receiver_id) AS CHAR) FROM tbl_forum_messages WHERE forum_id = 9801 AND sender_id = 9801 AND message = 'hi members'"));
                // Only the sender's own copy is read; the others count as unread for their members.
                Assert.Equal("9801", Db.Scalar(readers + "'hi members'"));
            });
        }

        /// <summary>Fills Mono's file dialog (its file name box) and presses its OK button.</summary>
        private static void PickFile(Form dialog, string path, string button)
        {
            Ui.All<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Ui.Click(Ui.All<Button>(dialog).First(b => b.Text == button));
        }

        [Fact]
        public void AnAttachedImage_IsUploadedSentAndShown_AndAFileMessageDownloads_OrSaysItsTypeIsUnsupported()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t10chat");
            Directory.CreateDirectory(dir);
            string picture = Path.Combine(dir, "pic.png"), saved = Path.Combine(dir, "saved.png");
            // An 8x8 bitmap gives a small real PNG whose bytes can be compared after the upload
            // and the download.
            using (var bmp = new System.Drawing.Bitmap(8, 8)) bmp.Save(picture);
            // The old output is deleted so that the comparison reflects this run's download only.
            File.Delete(saved);
            Ui.Run(async () =>
            {
                var (main, chats) = await OpenChatsAsync();
                await OpenAsync(chats, "flowPanelUsersList", Sita);

                Ui.OnDialog = d => PickFile(d, picture, "Open");
                Ui.Call(chats, "UploadImageItem_Click", null, EventArgs.Empty);
                await Ui.Until(() => Count("SELECT COUNT(*) FROM tbl_chats WHERE sender_id = 9801 AND message_type = 'image'") == 1);
                string url = (string)Db.Scalar("SELECT image_url FROM tbl_chats WHERE sender_id = 9801 AND message_type = 'image'");
                await Ui.Until(() => Ui.All<PictureBox>(Ui.Field<FlowLayoutPanel>(chats, "flowPanelMessages")).Any(p => p.Image != null));
                // The bytes served at the stored URL must equal the local file, which shows the
                // upload stored it unchanged.
                Assert.Equal(File.ReadAllBytes(picture), await new System.Net.Http.HttpClient().GetByteArrayAsync(ImageUploader.GetServerUri(url)));

                // Both rows are incoming file messages. The first points at the uploaded PNG, and
                // the second has ".txt" appended to the same URL and is expected to be refused as
                // an unsupported type.
                Db.Exec("INSERT INTO tbl_chats (sender_id, receiver_id, message_type, file_url) VALUES (9802, 9801, 'file', @u), (9802, 9801, 'file', @t)",
                    "@u", ImageUploader.GetServerUri(url).ToString(), "@t", ImageUploader.GetServerUri(url) + ".txt");
                Func<Button[]> downloads = () => Ui.All<Button>(Ui.Field<FlowLayoutPanel>(chats, "flowPanelMessages")).Where(b => b.Text == "Download File").ToArray();
                await Ui.Until(() => downloads().Length == 2);

                Ui.OnDialog = d => PickFile(d, saved, "Save");
                Ui.Click(downloads()[0]);
                // The downloaded copy must match the original picture byte for byte.
                Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(saved));
                Assert.Contains("downloaded successfully", Ui.Messages.Last());
                Ui.Click(downloads()[1]);
                Assert.Equal("Unsupported file type!", Ui.Messages.Last());
            });
        }

        /// <summary>
        /// Finds a Utilities menu entry by its exact text. Single fails if the entry is missing or
        /// appears twice.
        /// </summary>
        private static ToolStripItem Utility(MainForm main, string text) =>
            Ui.Field<ToolStripDropDownButton>(main, "menuUtilities").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);

        private static Control Submit(Form dialog) => Ui.All<Button>(dialog).Single(b => b.Text == "Submit");

        [Fact]
        public void Forums_AreAdded_NotWhenBlank_GetUsersAssigned_AndAreDeleted_ExceptTheFirstThree_AndNotOnNo()
        {
            Ui.Run(async () =>
            {
                var main = await Session.OpenMainAsync();
                const string name = "T10 New Forum";
                // A message box opened from the dialog is answered by the watcher, so the dialog is
                // filled after the watcher's turn. A refused name leaves the dialog open.
                Ui.OnDialog = d => d.BeginInvoke((Action)(() =>
                {
                    // The blank name is expected to be refused with a message, and the real name
                    // is then submitted in the same dialog.
                    Ui.All<Bunifu.UI.WinForms.BunifuTextBox>(d).Single().Text = "  ";
                    Ui.Click(Submit(d));
                    Ui.All<Bunifu.UI.WinForms.BunifuTextBox>(d).Single().Text = name;
                    Ui.Click(Submit(d));
                }));
                Utility(main, "Add Forum").PerformClick();
                Assert.Contains("Please enter a forum name.", Ui.Messages);
                await Ui.Until(() => Count($"SELECT COUNT(*) FROM tbl_forums WHERE name = '{name}'") == 1);
                // The generated forum id is read back for the membership and deletion checks
                // below.
                string id = Db.Scalar($"SELECT forum_id FROM tbl_forums WHERE name = '{name}'").ToString();

                // A member already there is ticked once the forum's members are loaded.
                Db.Exec($"INSERT INTO tbl_forum_users (forum_id, user_id) VALUES ({id}, {Me})");
                bool done = false;
                Ui.OnDialog = async d =>
                {
                    var dropdown = Ui.All<ComboBox>(d).Single();
                    // With the placeholder chosen, a ticked user is assigned to no forum. The refusal is
                    // answered by the watcher, so the dialog is filled after the watcher's turn.
                    await Task.Yield();
                    Ui.All<CheckBox>(d).Single(c => c.Name == "checkbox_" + Sita).Checked = true;
                    // With the placeholder still selected, this Submit is expected to be refused
                    // with "Please select a Forum.".
                    Ui.Click(Submit(d));
                    dropdown.SelectedItem = name;
                    // The selection change loads the members asynchronously, so the test waits for
                    // the existing member's box to be ticked before ticking the others.
                    await Ui.Until(() => Ui.All<CheckBox>(d).Single(c => c.Name == "checkbox_" + Me).Checked);
                    Ui.All<CheckBox>(d).Single(c => c.Name == "checkbox_" + Sita).Checked = true;
                    Ui.All<CheckBox>(d).Single(c => c.Name == "checkbox_" + Gita).Checked = true;
                    Ui.Click(Submit(d));
                    done = true;
                };
                Utility(main, "Assign Forum Users").PerformClick();
                // A dialog closes itself after its save: the next one opens after that.
                bool Closed() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal);
                // Three rows means the existing member plus the two newly ticked users.
                await Ui.Until(() => done && Closed() && Count($"SELECT COUNT(*) FROM tbl_forum_users WHERE forum_id = {id}") == 3);
                Assert.Contains("Please select a Forum.", Ui.Messages);

                // A forum deleted meanwhile fails the insert: the error is shown and Submit comes back.
                Db.Exec("INSERT INTO tbl_forums (name) VALUES ('T10 Gone Forum')");
                string gone = Db.Scalar("SELECT forum_id FROM tbl_forums WHERE name = 'T10 Gone Forum'").ToString();
                Db.Exec($"INSERT INTO tbl_forum_users (forum_id, user_id) VALUES ({gone}, {Me})");
                done = false;
                Ui.OnDialog = async d =>
                {
                    Ui.All<ComboBox>(d).Single().SelectedItem = "T10 Gone Forum";
                    await Ui.Until(() => Ui.All<CheckBox>(d).Single(c => c.Name == "checkbox_" + Me).Checked);
                    // Deleting the forum after its members are loaded makes the insert fail on
                    // save.
                    Db.Exec($"DELETE FROM tbl_forums WHERE forum_id = {gone}");
                    Ui.All<CheckBox>(d).Single(c => c.Name == "checkbox_" + Sita).Checked = true;
                    Ui.Click(Submit(d));
                    // The failure message is shown and Submit becomes visible again, so the dialog
                    // is closed here by hand.
                    await Ui.Until(() => Ui.Messages.Any(m => m.StartsWith("Forum Assign Failed")) && Submit(d).Visible);
                    d.Close();
                    done = true;
                };
                Utility(main, "Assign Forum Users").PerformClick();
                await Ui.Until(() => done && Closed());

                string[] offered = null;
                Ui.OnDialog = d => d.BeginInvoke((Action)(() =>
                {
                    var dropdown = Ui.All<ComboBox>(d).Single();
                    // The offered names are captured before any deletion, so they show what the
                    // dropdown listed.
                    var items = dropdown.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    dropdown.SelectedItem = name;
                    // Answered No, the dialog stays open for the Yes.
                    foreach (var answer in new[] { DialogResult.No, DialogResult.Yes })
                    {
                        Ui.Answer = answer;
                        Ui.Click(Submit(d));
                    }
                    offered = items;
                }));
                Utility(main, "Delete Forum").PerformClick();
                await Ui.Until(() => offered != null && Closed());
                Assert.Contains("Deletion of forum was cancelled.", Ui.Messages);
                // Protected forums such as this one must not be offered for deletion.
                Assert.DoesNotContain("General Forum", offered);
                await Ui.Until(() => Count($"SELECT COUNT(*) FROM tbl_forums WHERE forum_id = {id}") == 0);
                // Deleting a forum also removes its membership rows.
                Assert.Equal(0, Count($"SELECT COUNT(*) FROM tbl_forum_users WHERE forum_id = {id}"));
            });
        }
    }
}
