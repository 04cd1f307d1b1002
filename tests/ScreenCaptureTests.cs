/*
 * Opens Form2 from Form1's tray menu or the Shift+Print Screen key and drives it through its
 * protected OnMouse and OnKeyDown methods, which raise the same events as real input. The
 * clipboard is cleared and saving to it is turned on first, so an image there shows that a capture
 * was saved.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using NUnit.Framework;

namespace GeekiestIndicator.Tests
{
    [TestFixture]
    public class ScreenCaptureTests : TrayFormFixture
    {
        /// <summary>
        /// Returns the open overlay, skipping one already disposed, or null when there is none.
        /// </summary>
        private static Form2 Overlay()
        {
            foreach (Form form in Application.OpenForms)
                if (form is Form2 && !form.IsDisposed) return (Form2)form;
            return null;
        }

        private static void Mouse(Form2 overlay, string handler, int x, int y)
        {
            Call(overlay, handler, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>Checks "Screen capture to clipboard" and clicks the tray's Screen Capture.</summary>
        private static Form2 CaptureToClipboard(Form1 form)
        {
            Field<CheckBox>(form, "chkClipboard").Checked = true;
            Clipboard.Clear();
            TrayMenu(form)[1].PerformClick();
            return Overlay();
        }

        [Test]
        public void TrayCaptureCopiesTheDraggedAreaToTheClipboard()
        {
            Form1 form = StartForm1();
            Form2 overlay = CaptureToClipboard(form);
            Assert.IsNotNull(overlay);
            Assert.AreEqual(SystemInformation.VirtualScreen, overlay.Bounds);

            // A drag from (10, 10) to (110, 60) selects a 100 by 50 area, which is saved before
            // the overlay closes.
            Mouse(overlay, "OnMouseDown", 10, 10);
            Mouse(overlay, "OnMouseMove", 110, 60);
            Mouse(overlay, "OnMouseUp", 110, 60);
            Assert.IsTrue(Clipboard.ContainsImage());
            Assert.IsTrue(overlay.IsDisposed);
            // Form1 was minimized into the tray, so closing the overlay leaves it there.
            Assert.IsFalse(form.Visible);
        }

        [Test]
        public void PlainClickCapturesNothingAndEscapeCloses()
        {
            Form2 overlay = CaptureToClipboard(StartForm1());

            // Down and up on one point give a zero-size selection, which saves nothing and keeps
            // the overlay open.
            Mouse(overlay, "OnMouseDown", 30, 30);
            Mouse(overlay, "OnMouseUp", 30, 30);
            Assert.IsFalse(overlay.IsDisposed);

            Call(overlay, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.IsTrue(overlay.IsDisposed);
            Assert.IsFalse(Clipboard.ContainsImage());
        }

        private static Form2 PressShiftPrintScreen()
        {
            // xdotool sends the key through the X server as a real press would, so the overlay may
            // appear a moment later; WaitFor allows 3 seconds.
            using (Process xdotool = Process.Start("xdotool", "key shift+Print"))
                xdotool.WaitForExit();
            WaitFor(() => Overlay() != null, 3000);
            return Overlay();
        }

        [Test]
        public void ShiftPrintScreenOpensTheOverlayAlsoAfterShow()
        {
            Form1 form = StartForm1();
            Form2 overlay = PressShiftPrintScreen();
            Assert.IsNotNull(overlay);
            overlay.Close();

            // Show recreates the form's window, and the hotkey has to follow it.
            TrayMenu(form)[0].PerformClick();
            Assert.IsNotNull(PressShiftPrintScreen());
        }
    }
}
