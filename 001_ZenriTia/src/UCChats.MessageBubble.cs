/*
 * Builds one chat message bubble, wraps it in a container panel, appends it to the message flow
 * panel and then scrolls. Color and rounded-corner painting both depend on whether the message is
 * unread and not sent.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZenriTia.Properties;

namespace ZenriTia
{
    public partial class UCChats : UserControl
    {
        private void GenerateMessageBubble(dynamic msg, int panelWidth, FlowLayoutPanel flowPanelMessages, bool showSenderName)
        {
            // The container below copies this panel's height, so the bubble's size is fixed here.
            Panel messagePanel = CreateMessagePanel(msg, panelWidth, msg.IsRead, showSenderName);
            if (msg.IsRead == false && msg.IsSent == false)
            {
                // Pink marks messages that are neither read nor sent; every other message is light
                // blue.
                messagePanel.BackColor = Color.FromArgb(255, 182, 193);
            }
            else
            {
                messagePanel.BackColor = Color.LightBlue;
            }
            
            Panel messageContainerPanel = new Panel
            {
                Width = flowPanelMessages.Width - 25,
                Height = messagePanel.Height,
                BorderStyle = BorderStyle.None
            };
            messageContainerPanel.Controls.Add(messagePanel);

            flowPanelMessages.Controls.Add(messageContainerPanel);
            if (msg.IsRead == false && msg.IsSent == false)
            {
                // The same test chooses the unread corner painter, and it runs on each repaint.
                messagePanel.Paint += (sender, e) => chatService.AddRoundedCornersUnread(e, messagePanel, cornerRadius: 10);
            }
            else
            {
                messagePanel.Paint += (sender, e) => chatService.AddRoundedCorners(e, messagePanel, cornerRadius: 10);
            }

                
            // This is called after the container is added to the flow panel.
            ScrollToBottom();
        }
    }
}
