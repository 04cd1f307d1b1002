using System;
using System.Drawing;
using System.Windows.Forms;

namespace GeekiestIndicator
{
    /// <summary>
    /// The capture overlay: it shows the screens as they were when it opened, and the part that
    /// the user drags over goes to ScreenShot.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form1 InstanceRef;

        private Point start;
        private Rectangle selection;
        private bool dragging;

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Load runs before the overlay draws itself, so the picture holds only the screens.
            this.BackgroundImage = ScreenShot.CaptureArea(this.Bounds);
        }

        private void Form2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            start = e.Location;
            selection = Rectangle.Empty;
            dragging = true;
        }

        private void Form2_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging) return;
            selection = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y),
                                           Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
            this.Invalidate();
        }

        private void Form2_MouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging || e.Button != MouseButtons.Left) return;
            Form2_MouseMove(sender, e);
            dragging = false;
            Bitmap picture = (Bitmap)this.BackgroundImage;
            selection.Intersect(new Rectangle(Point.Empty, picture.Size));
            // A click without a drag selects nothing, and the overlay stays open.
            if (selection.Width == 0 || selection.Height == 0) return;
            // The part is not disposed here: the clipboard may keep it.
            ScreenShot.Save(picture.Clone(selection, picture.PixelFormat));
            this.Close();
        }

        private void Form2_Paint(object sender, PaintEventArgs e)
        {
            if (dragging)
                e.Graphics.DrawRectangle(Pens.Red, selection);
        }

        private void Form2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.BackgroundImage.Dispose();
            // Form1 minimized into the tray stays there; a Form1 hidden only for the capture
            // comes back.
            if (InstanceRef.WindowState != FormWindowState.Minimized)
                InstanceRef.Show();
        }
    }
}
