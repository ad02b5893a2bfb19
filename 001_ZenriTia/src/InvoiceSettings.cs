/*
 * A form made of Bunifu group boxes, text boxes and labels alongside standard WinForms labels,
 * check boxes, flow-layout panels, panels and picture boxes, each held in a private field. The
 * constructor makes one call, InitializeComponent, and nothing here assigns the control fields, so
 * they read null before that call. Dispose releases the optional components container when asked
 * to free managed resources, then always hands off to the Form base.
 */
using ZenriTia.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class InvoiceSettings : Form
    {
        /// <summary>
        /// Container for non-visual components tied to the form's lifetime. It may stay null, so
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Control fields are private and declared without initializers. Code outside the form
        /// cannot reach them, and each one is null until InitializeComponent runs.
        /// </summary>
        private Bunifu.UI.WinForms.BunifuGroupBox bunifuGroupBox1;
        private System.Windows.Forms.Label label1;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox6;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox5;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox2;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox1;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel5;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private Bunifu.UI.WinForms.BunifuGroupBox bunifuGroupBox2;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel8;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel9;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel10;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox7;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox8;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox9;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel11;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel6;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private Bunifu.UI.WinForms.BunifuGroupBox bunifuGroupBox3;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel13;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel17;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel15;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel16;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel18;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel14;
        private Bunifu.UI.WinForms.BunifuGroupBox bunifuGroupBox4;
        private Bunifu.UI.WinForms.BunifuGroupBox bunifuGroupBox5;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel25;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel26;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel27;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox3;
        /// <summary>
        /// The legend panels and the label and picture box fields declared around them are plain
        /// WinForms types. The rest of the inputs and captions use the Bunifu types.
        /// </summary>
        private System.Windows.Forms.Panel panelInvoiceLegend;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panelComplaintLegend;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel7;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel21;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel22;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel19;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel20;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel2;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel4;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel23;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox11;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox10;
        private Bunifu.UI.WinForms.BunifuGroupBox bunifuGroupBox7;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox12;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel28;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel29;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel30;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel31;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel32;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel33;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel34;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel35;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel36;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel37;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel38;
        private Bunifu.UI.WinForms.BunifuLabel bunifuLabel39;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox14;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox15;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox16;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox7;

        /// <summary>
        /// Building the form takes no arguments. Any values shown in the controls therefore come
        /// from the InitializeComponent call, not from constructor parameters.
        /// </summary>
        public InvoiceSettings()
        {
            // Any setup added to this constructor that touches a control field must come after
            // this call, because those fields are null before it.
            InitializeComponent();
        }

        /// <summary>
        /// Follows the standard Dispose(bool) pattern. disposing is true for an explicit Dispose or
        /// Close and false from the finalizer, where other managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are required. Skipping the disposing test would touch managed
            // objects during finalization, and skipping the null test would throw when the
            // container was never created.
            if (disposing && components != null)
            {
                // Disposing the container also disposes every component that was added to it.
                components.Dispose();
            }
            // Runs whether or not the container was disposed, so the base Form always gets to
            // release its own resources, such as the window handle.
            base.Dispose(disposing);
        }
    }
}
