/*
 * Checks the state a fresh Form1 starts in and that every lock-state icon resource loads.
 */
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace GeekiestIndicator.Tests
{
    [TestFixture]
    public class StartTests : TrayFormFixture
    {
        [Test]
        public void StartsHiddenWithTrayMenuLockStateAndAutoStartButton()
        {
            Form1 form = StartForm1();

            Assert.IsFalse(form.Visible);
            // Exactly these four items, in this order, since other tests pick them by index.
            string[] items = { "Show", "Screen Capture", "Turn Sound Off", "Exit" };
            Assert.AreEqual(items.Length, TrayMenu(form).Count);
            for (int i = 0; i < items.Length; i++)
                Assert.AreEqual(items[i], TrayMenu(form)[i].Text);

            bool capsOn = Control.IsKeyLocked(Keys.Capital), numOn = Control.IsKeyLocked(Keys.NumLock);
            Label lblCaps = Field<Label>(form, "lblCaps"), lblNum = Field<Label>(form, "lblNum");
            Assert.AreEqual(capsOn ? "ON" : "OFF", lblCaps.Text);
            Assert.AreEqual(capsOn ? Color.Green : Color.Red, lblCaps.ForeColor);
            Assert.AreEqual(numOn ? "ON" : "OFF", lblNum.Text);
            Assert.AreEqual(numOn ? Color.Green : Color.Red, lblNum.ForeColor);
            // The expected string has Caps first, then Num Lock, y for on and n for off: Caps on
            // with Num off gives "yn".
            Assert.AreEqual((capsOn ? "y" : "n") + (numOn ? "y" : "n"), Field<string>(form, "cn"));
            // Auto Start shows because teardown removes the Run value after every test.
            Assert.AreEqual("Auto Start", Field<Button>(form, "btnAuto").Text);
        }

        /// <summary>
        /// A missing resource name gives a null stream, so the Icon cannot be made and the test
        /// fails.
        /// </summary>
        [Test]
        public void EveryLockStateHasItsTrayIcon()
        {
            // TextChangeIco ignores a missing icon, so a misnamed resource would go unseen.
            foreach (string state in new[] { "yy", "yn", "ny", "nn" })
                using (var icon = new Icon(typeof(Form1).Assembly.GetManifestResourceStream("GeekiestIndicator.Resources." + state + ".ico")))
                    Assert.AreEqual(new Size(16, 16), icon.Size);
        }
    }
}
