using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class InvoiceSettings
    {
        /// <summary>
        /// One scrolling column of groups: a caption and a box per company, bank and text setting
        /// of the invoice PDF, print options, the fixed PDF layout, and the list colour legends
        /// taken from GeneralFunctions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bunifuGroupBox1 = new BunifuGroupBox();
            label1 = new Label();
            bunifuTextBox6 = new BunifuTextBox();
            bunifuTextBox5 = new BunifuTextBox();
            bunifuTextBox2 = new BunifuTextBox();
            bunifuTextBox1 = new BunifuTextBox();
            bunifuLabel1 = new BunifuLabel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            bunifuLabel5 = new BunifuLabel();
            panelTop = new Panel();
            panelBottom = new Panel();
            bunifuGroupBox2 = new BunifuGroupBox();
            bunifuLabel8 = new BunifuLabel();
            bunifuLabel9 = new BunifuLabel();
            bunifuLabel10 = new BunifuLabel();
            bunifuTextBox7 = new BunifuTextBox();
            bunifuTextBox8 = new BunifuTextBox();
            bunifuTextBox9 = new BunifuTextBox();
            bunifuLabel11 = new BunifuLabel();
            bunifuLabel6 = new BunifuLabel();
            checkBox3 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox1 = new CheckBox();
            bunifuGroupBox3 = new BunifuGroupBox();
            bunifuLabel13 = new BunifuLabel();
            bunifuLabel17 = new BunifuLabel();
            bunifuLabel15 = new BunifuLabel();
            bunifuLabel16 = new BunifuLabel();
            bunifuLabel18 = new BunifuLabel();
            bunifuLabel14 = new BunifuLabel();
            bunifuGroupBox4 = new BunifuGroupBox();
            bunifuGroupBox5 = new BunifuGroupBox();
            bunifuLabel25 = new BunifuLabel();
            bunifuLabel26 = new BunifuLabel();
            bunifuLabel27 = new BunifuLabel();
            bunifuTextBox3 = new BunifuTextBox();
            panelInvoiceLegend = new Panel();
            label7 = new Label();
            pictureBox5 = new PictureBox();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            pictureBox3 = new PictureBox();
            pictureBox4 = new PictureBox();
            panelComplaintLegend = new Panel();
            label3 = new Label();
            label2 = new Label();
            label8 = new Label();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            flowLayoutPanel2 = new FlowLayoutPanel();
            bunifuLabel7 = new BunifuLabel();
            bunifuLabel12 = new BunifuLabel();
            flowLayoutPanel4 = new FlowLayoutPanel();
            bunifuLabel21 = new BunifuLabel();
            bunifuLabel22 = new BunifuLabel();
            flowLayoutPanel3 = new FlowLayoutPanel();
            bunifuLabel19 = new BunifuLabel();
            bunifuLabel20 = new BunifuLabel();
            flowLayoutPanel5 = new FlowLayoutPanel();
            bunifuLabel2 = new BunifuLabel();
            bunifuLabel3 = new BunifuLabel();
            flowLayoutPanel6 = new FlowLayoutPanel();
            bunifuLabel4 = new BunifuLabel();
            bunifuLabel23 = new BunifuLabel();
            bunifuTextBox11 = new BunifuTextBox();
            bunifuTextBox10 = new BunifuTextBox();
            bunifuGroupBox7 = new BunifuGroupBox();
            bunifuTextBox12 = new BunifuTextBox();
            bunifuTextBox13 = new BunifuTextBox();
            flowLayoutPanel7 = new FlowLayoutPanel();
            bunifuLabel28 = new BunifuLabel();
            bunifuLabel29 = new BunifuLabel();
            flowLayoutPanel8 = new FlowLayoutPanel();
            bunifuLabel30 = new BunifuLabel();
            bunifuLabel31 = new BunifuLabel();
            flowLayoutPanel9 = new FlowLayoutPanel();
            bunifuLabel32 = new BunifuLabel();
            bunifuLabel33 = new BunifuLabel();
            flowLayoutPanel10 = new FlowLayoutPanel();
            bunifuLabel34 = new BunifuLabel();
            bunifuLabel35 = new BunifuLabel();
            flowLayoutPanel11 = new FlowLayoutPanel();
            bunifuLabel36 = new BunifuLabel();
            bunifuLabel37 = new BunifuLabel();
            flowLayoutPanel12 = new FlowLayoutPanel();
            bunifuLabel38 = new BunifuLabel();
            bunifuLabel39 = new BunifuLabel();
            bunifuTextBox14 = new BunifuTextBox();
            bunifuTextBox15 = new BunifuTextBox();
            bunifuTextBox16 = new BunifuTextBox();
            bunifuTextBox17 = new BunifuTextBox();
            panel1 = new Panel();
            label14 = new Label();
            pictureBox6 = new PictureBox();
            pictureBox10 = new PictureBox();
            label9 = new Label();
            label13 = new Label();
            pictureBox9 = new PictureBox();
            label11 = new Label();
            label10 = new Label();
            pictureBox8 = new PictureBox();
            label12 = new Label();
            pictureBox7 = new PictureBox();
            SuspendLayout();

            Font bold = new Font("Segoe UI", 9F, FontStyle.Bold);
            void Group(BunifuGroupBox g, string text, int h)
            {
                g.Text = text;
                g.Size = new Size(500, h);
                flowLayoutPanel1.Controls.Add(g);
            }
            // Caption and box on one row of a group; rows are 36 px apart, a taller box takes more.
            void Rows(BunifuGroupBox g, params (BunifuLabel Caption, string Text, BunifuTextBox Box, int Height)[] rows)
            {
                int y = 28;
                foreach (var r in rows)
                {
                    r.Caption.Text = r.Text;
                    r.Caption.Location = new Point(15, y + 6);
                    r.Box.Multiline = r.Height > 32;
                    r.Box.SetBounds(170, y, 310, r.Height);
                    g.Controls.Add(r.Caption);
                    g.Controls.Add(r.Box);
                    y += r.Height + 4;
                }
                g.Height = y + 10;
            }
            // Sections become bold captions and items a colour swatch with its text; spare controls are hidden.
            void Legend(Panel p, IEnumerable<object> entries, Label[] labels, PictureBox[] swatches)
            {
                int li = 0, si = 0, y = 4;
                foreach (object entry in entries)
                {
                    if (entry is LegendSection s)
                    {
                        labels[li].Font = bold;
                        labels[li].SetBounds(4, y, 150, 18);
                        labels[li++].Text = s.Title;
                    }
                    else if (entry is LegendItem i)
                    {
                        swatches[si].SetBounds(8, y + 1, 16, 16);
                        swatches[si].BorderStyle = BorderStyle.FixedSingle;
                        swatches[si++].BackColor = i.Color;
                        labels[li].SetBounds(30, y, 124, 18);
                        labels[li++].Text = i.Text;
                    }
                    y += 22;
                }
                foreach (Control c in labels.Skip(li).Concat<Control>(swatches.Skip(si))) c.Visible = false;
                p.Controls.AddRange(labels);
                p.Controls.AddRange(swatches);
                p.Size = new Size(158, y + 4);
            }

            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 44;
            label1.Text = "Invoice Settings";
            label1.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            label1.AutoSize = true;
            label1.Location = new Point(12, 10);
            panelTop.Controls.Add(label1);

            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.WrapContents = false;
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Padding = new Padding(10, 0, 10, 10);

            Group(bunifuGroupBox1, "Company", 0);
            Rows(bunifuGroupBox1, (bunifuLabel1, "Company Name", bunifuTextBox1, 32), (bunifuLabel5, "GSTIN", bunifuTextBox2, 32),
                (bunifuLabel6, "Address", bunifuTextBox5, 56), (bunifuLabel8, "City", bunifuTextBox6, 32),
                (bunifuLabel9, "State", bunifuTextBox7, 32), (bunifuLabel10, "Pin Code", bunifuTextBox8, 32));
            Group(bunifuGroupBox3, "Bank and Payment", 0);
            Rows(bunifuGroupBox3, (bunifuLabel11, "UPI Handle", bunifuTextBox9, 32), (bunifuLabel13, "A/c Holder Name", bunifuTextBox10, 32),
                (bunifuLabel14, "Account No", bunifuTextBox11, 32), (bunifuLabel15, "Bank Name", bunifuTextBox12, 32),
                (bunifuLabel16, "Bank Branch", bunifuTextBox13, 32), (bunifuLabel17, "IFSC Code", bunifuTextBox14, 32),
                (bunifuLabel18, "Swift Code", bunifuTextBox15, 32));
            Group(bunifuGroupBox5, "Invoice Text", 0);
            Rows(bunifuGroupBox5, (bunifuLabel25, "Terms of Payment", bunifuTextBox16, 32), (bunifuLabel26, "Declaration", bunifuTextBox17, 56),
                (bunifuLabel27, "Footer", bunifuTextBox3, 32));
            bunifuTextBox16.Text = "30 Days";
            bunifuTextBox17.Text = "We declare that this invoice shows the actual price of the goods described and that all particulars are true and correct.";
            bunifuTextBox3.Text = "This is a Computer Generated Invoice";

            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 40;
            int x = 12;
            foreach (var (box, text) in new[] { (checkBox1, "Print UPI QR code"), (checkBox2, "Print bank details"), (checkBox3, "Print declaration") })
            {
                box.Text = text;
                box.Checked = true;
                box.AutoSize = true;
                box.Location = new Point(x, 10);
                panelBottom.Controls.Add(box);
                x += 160;
            }

            Group(bunifuGroupBox7, "Invoice PDF Layout", 0);
            var layout = new (FlowLayoutPanel Row, BunifuLabel Caption, string Text, BunifuLabel Value, string ValueText)[]
            {
                (flowLayoutPanel2, bunifuLabel7, "Page Size", bunifuLabel12, "A4"),
                (flowLayoutPanel3, bunifuLabel19, "Heading", bunifuLabel20, "TAX INVOICE"),
                (flowLayoutPanel4, bunifuLabel21, "Item Rows", bunifuLabel22, "16 per invoice"),
                (flowLayoutPanel5, bunifuLabel2, "Currency", bunifuLabel3, "INR (en-IN)"),
                (flowLayoutPanel6, bunifuLabel4, "Date Format", bunifuLabel23, "dd MMMM yyyy"),
                (flowLayoutPanel7, bunifuLabel28, "Columns", bunifuLabel29, "Sl No., Desc., HSN, Unit Price, Quantity, Disc %, GST %, Amount"),
                (flowLayoutPanel8, bunifuLabel30, "Tax", bunifuLabel31, "CGST + SGST for state code 09, otherwise IGST"),
                (flowLayoutPanel9, bunifuLabel32, "Total", bunifuLabel33, "Rounded to the rupee, also in words"),
                (flowLayoutPanel10, bunifuLabel34, "Payment QR", bunifuLabel35, "UPI, \"Scan to Pay\""),
                (flowLayoutPanel11, bunifuLabel36, "Fonts", bunifuLabel37, "Helvetica, 8 to 10 pt"),
                (flowLayoutPanel12, bunifuLabel38, "Margins", bunifuLabel39, "20, 20, 10, 10 pt")
            };
            int rowY = 24;
            foreach (var r in layout)
            {
                r.Caption.Text = r.Text;
                r.Caption.AutoSize = false;
                r.Caption.Size = new Size(110, 18);
                r.Caption.Font = bold;
                r.Value.Text = r.ValueText;
                r.Value.AutoSize = false;
                r.Value.Size = new Size(350, 18);
                r.Value.AutoEllipsis = true;
                r.Row.WrapContents = false;
                r.Row.SetBounds(10, rowY, 480, 22);
                r.Row.Controls.AddRange(new Control[] { r.Caption, r.Value });
                bunifuGroupBox7.Controls.Add(r.Row);
                rowY += 24;
            }
            bunifuGroupBox7.Height = rowY + 10;

            Group(bunifuGroupBox4, "Complaint List Colours", 110);
            Legend(panelComplaintLegend, GeneralFunctions.CreateComplaintLegend().Skip(2), new[] { label3, label2, label8 }, new[] { pictureBox1, pictureBox2 });
            panelComplaintLegend.Location = new Point(10, 20);
            bunifuGroupBox4.Controls.Add(panelComplaintLegend);
            Group(bunifuGroupBox2, "Invoice List Colours", 170);
            List<object> invoiceLegend = GeneralFunctions.CreateInvoiceLegend();
            Legend(panelInvoiceLegend, invoiceLegend.Take(4), new[] { label7, label4, label5, label6 }, new[] { pictureBox3, pictureBox4, pictureBox5 });
            Legend(panel1, invoiceLegend.Skip(4), new[] { label14, label9, label13, label11, label10, label12 }, new[] { pictureBox6, pictureBox7, pictureBox8, pictureBox9, pictureBox10 });
            panelInvoiceLegend.Location = new Point(10, 20);
            panel1.Location = new Point(180, 20);
            bunifuGroupBox2.Controls.AddRange(new Control[] { panelInvoiceLegend, panel1 });

            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(540, 640);
            Font = new Font("Segoe UI", 9F);
            Icon = Properties.Resources.logo;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Invoice Settings";
            Controls.Add(flowLayoutPanel1);
            Controls.Add(panelTop);
            Controls.Add(panelBottom);
            foreach (FieldInfo f in typeof(InvoiceSettings).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (f.GetValue(this) is Control c) c.Name = f.Name;
            }
            Name = "InvoiceSettings";
            ResumeLayout(false);
        }
    }
}
