/*
 * Drives Form1 through its private handlers and fields by reflection: starting and stopping the
 * lock-key watch, the tray menu's Show, sound and Exit items, and the auto-start button. Each test
 * makes its own Form1 with StartForm1, and the fixture's teardown stops a running watch and
 * removes the Run value, so no test depends on another.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace GeekiestIndicator.Tests
{
    [TestFixture]
    public class Form1Tests : TrayFormFixture
    {
        /// <summary>
        /// Calls the named handler by reflection with a null sender and EventArgs.Empty, as a
        /// button's Click would.
        /// </summary>
        private static void Click(Form1 form, string handler)
        {
            // Form1 starts hidden, where Button.PerformClick does nothing.
            Call(form, handler, null, EventArgs.Empty);
        }

        [Test]
        public void StartSeesACapsChangeOnlyWhileActiveAndStopEndsIt()
        {
            Form1 form = StartForm1();
            Label lblCaps = Field<Label>(form, "lblCaps");
            BackgroundWorker worker = Field<BackgroundWorker>(form, "backgroundWorker1");
            // Under Mono Control.IsKeyLocked is always false, so Caps is seeded as on.
            typeof(Form1).GetField("capsStat", Flags).SetValue(form, true);
            // These two are seeded to match the Caps-on state above; the test later expects "n"
            // and "nn".
            typeof(Form1).GetField("c", Flags).SetValue(form, "y");
            typeof(Form1).GetField("cn", Flags).SetValue(form, "yn");
            lblCaps.Text = "ON";

            // With the Caps box cleared the watch must leave Caps alone: WaitFor returns false
            // only after the full 1.5 seconds pass with the label still ON.
            Field<CheckBox>(form, "chkCaps").Checked = false;
            Click(form, "btnStart_Click");
            Assert.IsFalse(WaitFor(() => lblCaps.Text == "OFF", 1500));
            Assert.IsTrue(Field<bool>(form, "capsStat"));

            // Checking the box while the worker runs is enough: the seeded ON differs from the key
            // state the form reads, so the label turns to a red OFF.
            Field<CheckBox>(form, "chkCaps").Checked = true;
            Assert.IsTrue(WaitFor(() => lblCaps.Text == "OFF", 5000));
            Assert.AreEqual(Color.Red, lblCaps.ForeColor);
            Assert.AreEqual("n", Field<string>(form, "c"));
            Assert.IsTrue(WaitFor(() => Field<string>(form, "cn") == "nn", 2000));

            Click(form, "btnStart_Click");
            Assert.AreEqual("Start", Field<Button>(form, "btnStart").Text);
            // Start again while the stopped worker still sleeps out its last pass.
            Click(form, "btnStart_Click");
            // The restart counts only once the worker is busy and not flagged for cancel, not
            // while the old run is still winding down.
            Assert.IsTrue(WaitFor(() => worker.IsBusy && !worker.CancellationPending, 3000));
            // Seeding Caps as on again shows that the restarted worker reports changes.
            typeof(Form1).GetField("capsStat", Flags).SetValue(form, true);
            lblCaps.Text = "ON";
            Assert.IsTrue(WaitFor(() => lblCaps.Text == "OFF", 2000));

            Click(form, "btnStart_Click");
            Assert.IsTrue(WaitFor(() => !worker.IsBusy, 3000));
        }

        [Test]
        public void TraySoundItemSwitchesBothSoundsAndItsText()
        {
            Form1 form = StartForm1();
            CheckBox capsSound = Field<CheckBox>(form, "chkCapsSound"), numSound = Field<CheckBox>(form, "chkNumSound");

            // Item 2 starts as "Turn Sound Off" with both sound boxes checked; one click clears
            // both and flips the text, a second click restores both.
            TrayMenu(form)[2].PerformClick();
            Assert.IsFalse(capsSound.Checked || numSound.Checked);
            Assert.AreEqual("Turn Sound On", TrayMenu(form)[2].Text);

            TrayMenu(form)[2].PerformClick();
            Assert.IsTrue(capsSound.Checked && numSound.Checked);
            Assert.AreEqual("Turn Sound Off", TrayMenu(form)[2].Text);
        }

        [Test]
        public void AutoStartWritesAndRemovesTheRunValueAndStartsMonitoring()
        {
            Form1 form = StartForm1();
            Button btnAuto = Field<Button>(form, "btnAuto");

            // The click writes a GeekiestIndicator value under the current user's Run key, holding
            // this executable's path.
            Click(form, "btnAuto_Click");
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
                Assert.AreEqual(Application.ExecutablePath, key.GetValue("GeekiestIndicator"));
            Assert.AreEqual("Remove Auto Start", btnAuto.Text);

            // A Form1 made while that value exists starts the watch by itself.
            Form1 autoStarted = StartForm1();
            Assert.AreEqual("Stop", Field<Button>(autoStarted, "btnStart").Text);
            Assert.IsTrue(Field<BackgroundWorker>(autoStarted, "backgroundWorker1").IsBusy);

            // A second click deletes the value, so GetValue returns null.
            Click(form, "btnAuto_Click");
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
                Assert.IsNull(key.GetValue("GeekiestIndicator"));
            Assert.AreEqual("Auto Start", btnAuto.Text);
        }

        [Test]
        public void ShowAndMinimizeMoveBetweenWindowAndTray()
        {
            Form1 form = StartForm1();
            TrayMenu(form)[0].PerformClick();
            // Without a window manager Mono raises no Resize for a change of WindowState.
            Call(form, "Form1_Resize", form, EventArgs.Empty);
            // Shown normally, the form is in the taskbar and the tray icon is hidden.
            Assert.IsTrue(form.Visible && form.ShowInTaskbar);
            Assert.AreEqual(FormWindowState.Normal, form.WindowState);
            Assert.IsFalse(Field<NotifyIcon>(form, "GeekyNotification").Visible);

            // Nor can it minimize a shown window there, so a Form1 as Program starts it stands in.
            Form1 minimized = StartForm1();
            NotifyIcon tray = Field<NotifyIcon>(minimized, "GeekyNotification");
            // Hiding the icon first makes the later check prove that Resize turned it on.
            tray.Visible = false;
            Call(minimized, "Form1_Resize", minimized, EventArgs.Empty);
            Assert.IsFalse(minimized.Visible);
            Assert.IsTrue(tray.Visible);

            Call(minimized, "GeekyNotification_MouseDoubleClick", tray, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.IsTrue(minimized.Visible && minimized.ShowInTaskbar);
            Assert.AreEqual(FormWindowState.Normal, minimized.WindowState);
        }

        [Test]
        public void TrayExitClosesTheForm()
        {
            Form1 form = StartForm1();
            // Item 3 leaves the form disposed, not just hidden.
            TrayMenu(form)[3].PerformClick();
            Assert.IsTrue(form.IsDisposed);
        }
    }
}
