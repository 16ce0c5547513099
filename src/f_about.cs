/*
 * Shows a fixed About box whose read-only rich text and icon come from the form's resources, with
 * two ranges of that text made bold once it is loaded.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

namespace Phaethon
{
    public class f_about : Form
    {
        private Panel panel1;
        private RichTextBox richTextBox1;
        private Container components;

        public f_about()
        {
            InitializeComponent();
            // The offsets 15–22 and 339–347 are tied to the resource string, so changing that text
            // without moving them bolds the wrong characters.
            richTextBox1.Select(15, 8);
            richTextBox1.SelectionFont = new Font("Microsoft Sans Serif Sans Serif", 8.25F, FontStyle.Bold);
            richTextBox1.Select(339, 9);
            richTextBox1.SelectionFont = new Font("Microsoft Sans Serif Sans Serif", 8.25F, FontStyle.Bold);
            // An empty selection at the end leaves no text highlighted when the box opens.
            richTextBox1.Select(richTextBox1.Text.Length, 0);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (disposing)
                {
                    IContainer container = components;
                    if (container != null)
                    {
                        container.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(f_about));
            panel1 = new Panel();
            richTextBox1 = new RichTextBox();
            panel1.SuspendLayout();
            SuspendLayout();
            panel1.Controls.Add(richTextBox1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(439, 193);
            panel1.TabIndex = 0;
            richTextBox1.BackColor = SystemColors.Control;
            richTextBox1.BorderStyle = BorderStyle.None;
            richTextBox1.Cursor = Cursors.IBeam;
            richTextBox1.Location = new Point(18, 24);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.ScrollBars = RichTextBoxScrollBars.None;
            richTextBox1.Size = new Size(405, 135);
            richTextBox1.TabIndex = 0;
            richTextBox1.Text = resourceManager.GetString("richTextBox1.Text");
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(439, 193);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resourceManager.GetObject("$this.Icon");
            Name = "f_about";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
