/*
 * Runs as a tray indicator for Caps Lock and Num Lock and as a launcher for a screen capture form.
 * A BackgroundWorker polls both lock keys every 500 ms, compares them with the cached state in
 * capsStat and numStat, and on a change shows a balloon tip, may beep, and updates the labels and
 * tray icon on the UI thread through Invoke. The icon is a manifest resource named by a two-letter
 * code: "y" or "n" for Caps, then for Num. A Shift+Print Screen hotkey is registered on the window
 * handle and must be registered again whenever that handle is recreated.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Runtime.InteropServices;



namespace GeekiestIndicator
{
    public partial class Form1 : Form
    {
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);


        /// <summary>
        /// Values match the Win32 modifier flags that RegisterHotKey expects and can be ORed
        /// together.
        /// </summary>
        private enum KeyModifier
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            WinKey = 8
        }
        

        
        /// <summary>
        /// Last lock states seen, written by Form1_Load on the UI thread and then by the worker
        /// thread.
        /// </summary>
        private bool numStat;
        private bool capsStat;
        /// <summary>
        /// "y" or "n" for Caps (c) and Num (n); cn holds the code of the icon now shown, so "yn"
        /// means Caps on and Num off.
        /// </summary>
        String c = "";
      String n = "";
      String cn = "";
      private ContextMenu m_menu;

      /// <summary>
      /// Enable and sound flags set from the checkboxes on the UI thread and read by the worker on
      /// each pass.
      /// </summary>
      bool caps = true;
      bool num = true;
      bool capsSound = true;
      bool numSound = true;

      public Form1()
      {
          InitializeComponent();
         

          // The form starts hidden in the tray; the user reaches it through the tray menu or a
          // double-click.
          this.WindowState = FormWindowState.Minimized;
          this.Hide();
         this.ShowInTaskbar = false;
          m_menu = new ContextMenu();
          // Other code addresses the sound item by index 2, so the items must stay in this order.
          m_menu.MenuItems.Add(0, new MenuItem("Show", new System.EventHandler(this.Show_Click)));
          m_menu.MenuItems.Add(1, new MenuItem("Screen Capture", new System.EventHandler(this.Capture_Click)));
          if(!(this.capsSound==false && this.numSound==false)){ 
            m_menu.MenuItems.Add(2, new MenuItem("Turn Sound Off", new System.EventHandler(this.Sound_Click)));
          }else{
            m_menu.MenuItems.Add(2, new MenuItem("Turn Sound On", new System.EventHandler(this.Sound_Click)));
          }
          m_menu.MenuItems.Add(3, new MenuItem("Exit", new System.EventHandler(this.Exit_Click)));
          GeekyNotification.ContextMenu = m_menu;

          int id = 0;
          // Reading Handle creates the window if needed; hotkey id 0 is the id that FormClosing
          // unregisters, and GetHashCode on the Keys value yields its Print Screen virtual-key
          // code.
          RegisterHotKey(this.Handle, id, (int)KeyModifier.Shift, Keys.Snapshot.GetHashCode());
      }
      protected override void WndProc(ref Message m)
      {
        base.WndProc(ref m);

        // 0x0312 is WM_HOTKEY; any registered hotkey, of which only id 0 exists, starts a capture.
        if (m.Msg == 0x0312)
        {
         Capture();
        }
      
      }
      private void Capture()
      {
        Form2 captureForm = new Form2();
        captureForm.InstanceRef = this;

        // Sums the widths of all screens and keeps the tallest height, so the capture form spans
        // every monitor laid side by side; a 1920x1080 and a 1280x1024 screen give bounds of
        // 3200x1080 at (0,0).
        int maxY = 0;
        int totalW = 0;
        Screen[] sArray = Screen.AllScreens;
        for (int i = 0; i < sArray.Length; ++i)
        {
          Screen s = sArray[i];
          totalW += s.Bounds.Width;
          if (maxY == 0 || maxY < s.Bounds.Height)
          maxY = s.Bounds.Height;
        }
        captureForm.SetBounds(0, 0, totalW, maxY);
        // The static flag is set before the form is shown so the capture picks up the checkbox
        // state at this moment.
        if (chkClipboard.Checked)
          ScreenShot.saveToClipboard = true;
        else
          ScreenShot.saveToClipboard = false;
        captureForm.Show();
 
      }
      protected void Exit_Click(Object sender, System.EventArgs e)
      {
        this.Close();
        

      }
      protected void Sound_Click(Object sender, System.EventArgs e)
      {
        ContextMenu cm = GeekyNotification.ContextMenu;
        // If either sound is on, both are turned off; only when both are off are both turned on.
        // Setting Checked also fires the CheckedChanged handlers, which update the same menu text.
        if (!(this.capsSound==false && this.numSound==false)) {
          this.capsSound = false;
          this.chkCapsSound.Checked = false;
          this.numSound = false;
          this.chkNumSound.Checked = false;
          cm.MenuItems[2].Text = "Turn Sound On";
        }else{
           this.capsSound = true;
          this.chkCapsSound.Checked = true;
          this.numSound = true;
          this.chkNumSound.Checked = true;
          cm.MenuItems[2].Text = "Turn Sound Off";
        }
      }
      protected void Capture_Click(Object sender, System.EventArgs e)
      {
        Capture();
      }
      protected void Show_Click(Object sender, System.EventArgs e)
      {
        this.Show();
        this.WindowState = FormWindowState.Normal;
        // Showing the form in the taskbar recreates its window, which drops the hotkey.
        this.ShowInTaskbar = true;
        RegisterHotKey(this.Handle, 0, (int)KeyModifier.Shift, Keys.Snapshot.GetHashCode());

      }

      private void Form1_Load(object sender, EventArgs e)
      {
      
        // Seeds the cached states and the icon code from the keys at startup, so the worker
        // reports only later changes.
        if (Control.IsKeyLocked(Keys.Capital))
        {
          this.capsStat = true;
          this.lblCaps.Text = "ON";
          this.c = "y";
          this.lblCaps.ForeColor = System.Drawing.Color.Green;
        }
        else{
          this.lblCaps.Text = "OFF";
          this.c = "n";
          this.lblCaps.ForeColor = System.Drawing.Color.Red;
          this.capsStat = false;
        }
        if (Control.IsKeyLocked(Keys.NumLock))
        {
          this.numStat = true;
          this.lblNum.Text = "ON";
          this.n = "y";
          this.lblNum.ForeColor = System.Drawing.Color.Green;
        }
        else
        {
          this.lblNum.Text = "OFF";
          this.n = "n";
          this.lblNum.ForeColor = System.Drawing.Color.Red;
          this.numStat = false;
        } 
        this.cn = this.c + this.n;
        // With Caps on and Num off this loads "GeekiestIndicator.Resources.yn.ico".
        this.GeekyNotification.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("GeekiestIndicator.Resources."+this.c+this.n+".ico"));
  
 

       RegistryKey key = Registry.CurrentUser.OpenSubKey
("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
       try
       {

         // A "GeekiestIndicator" value under the user's Run key means auto start is on, so polling
         // begins right away and the button reads Stop to match.
         if (key.GetValue("GeekiestIndicator") == null)
         {
            this.btnAuto.Text = "Auto Start";
         }
         else
         {
           this.btnAuto.Text = "Remove Auto Start";
           backgroundWorker1.RunWorkerAsync();
           this.btnStart.Text = "Stop";
  
         }
       }
       finally
       {
         if (key != null) key.Dispose();
       }

      }

      private void btnAuto_Click(object sender, EventArgs e)
      {

        RegistryKey key = Registry.CurrentUser.OpenSubKey
("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
        try
        {

          if (key.GetValue("GeekiestIndicator") == null)
          {
            // Stores the current executable path so Windows launches this program at logon; a
            // second click deletes the value.
            key.SetValue("GeekiestIndicator", Application.ExecutablePath);
            this.btnAuto.Text = "Remove Auto Start";
          }
          else
          {
           key.DeleteValue("GeekiestIndicator", false);
            this.btnAuto.Text = "Auto Start";

          }
        }
        finally
        {
          if (key != null) key.Dispose();
        }
      }

  

      private void showMessage(string title, string val, int time)
      {
        this.GeekyNotification.BalloonTipTitle = title;
        this.GeekyNotification.BalloonTipText = val;
        this.GeekyNotification.ShowBalloonTip(time);
        // Any title other than "Caps Lock" is routed to the Num Lock label.
        if (title == "Caps Lock")
          TextChange(val);
        else
        TextChangeNum(val);
      }


      private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
      {
    
        while (true)
        {
          // Cancellation is checked once per pass, so after CancelAsync the loop can run up to one
          // more pass and a 500 ms sleep before it ends.
          if (this.backgroundWorker1.CancellationPending)
          {
            return;
          }
          else
          {
            if (caps)
            {

              // Comparing the live key state with the cached one fires a notification only on a
              // change, not on every poll.
              if (Control.IsKeyLocked(Keys.Capital) != this.capsStat)
              {
                this.capsStat = Control.IsKeyLocked(Keys.Capital);
                if (this.capsStat)
                {
                  this.c = "y";
                  showMessage("Caps Lock", "ON", 500);
                }
                else
                {
                  this.c = "n";
                  showMessage("Caps Lock", "OFF", 500);
                }
                if (capsSound)
                {
                  System.Media.SystemSounds.Beep.Play();
                }
              }
            }
            if (num)
            {
             
              if (Control.IsKeyLocked(Keys.NumLock) != this.numStat)
              {

                this.numStat = Control.IsKeyLocked(Keys.NumLock);
                if (this.numStat)
                {
                  this.n = "y";
                  showMessage("Num Lock", "ON", 500);
                }
                else
                {
                  this.n = "n";
                  showMessage("Num Lock", "OFF", 500);
                }
                if (numSound)
                {
                  System.Media.SystemSounds.Beep.Play();
                }
              }
            }
            // The icon is swapped only when the combined code differs from the one shown, so one
            // pass where both keys change loads a single icon.
            if (this.cn != this.c + this.n)
            {
              TextChangeIco(this.c + this.n + ".ico");
              this.cn = this.c + this.n;
             
            }
            
            Thread.Sleep(500);
          }
        }
      }

      delegate void changed(string status);
      private void TextChange(string status)
      {
          // Invoke blocks the worker until the UI thread has run this method again with the same
          // argument.
          if (this.lblCaps.InvokeRequired)
          {
              changed d = new changed(TextChange);
              this.lblCaps.Invoke(d, new object[] { status });
          }
          else
          {
            // We are on the creator thread already
            // so we can just change the text
            this.lblCaps.Text = status;
            if (status == "ON") this.lblCaps.ForeColor = System.Drawing.Color.Green; else this.lblCaps.ForeColor = System.Drawing.Color.Red;
          }
      }
      private void TextChangeNum(string status)
      {
        if (this.lblNum.InvokeRequired)
        {
          changed d = new changed(TextChangeNum);
          this.lblNum.Invoke(d, new object[] { status });
        }
        else
        {
          // We are on the creator thread already
          // so we can just change the text
          this.lblNum.Text = status;
          if(status=="ON") this.lblNum.ForeColor = System.Drawing.Color.Green; else this.lblNum.ForeColor = System.Drawing.Color.Red;
        }
      }
      private void TextChangeIco(string fileName)
      {
        // lblNum is used only to test for the UI thread; the tray icon itself is updated here.
        if (this.lblNum.InvokeRequired)
        {
          changed d = new changed(TextChangeIco);
          this.lblNum.Invoke(d, new object[] { fileName });
        }
        else
        {
          try
          {
            // The old icon is disposed only after the new one is assigned. If loading throws, for
            // instance because no resource has that name, the old icon stays in place and
            // undisposed.
            Icon previous = this.GeekyNotification.Icon;
            this.GeekyNotification.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("GeekiestIndicator.Resources." + fileName));
            previous.Dispose();
          }
          catch (Exception)
          {
         // Ignore
          }
        }
      }
      private void Form1_Resize(object sender, EventArgs e)
      {
        // Resize also fires on restore, so the tray icon is shown only while minimized and hidden
        // when the window is back to normal.
        this.GeekyNotification.BalloonTipTitle = "Minimized to Tray";
        this.GeekyNotification.BalloonTipText = "";

        if (FormWindowState.Minimized == this.WindowState)
        {
          this.GeekyNotification.Visible = true;
          this.Hide();
        }

        else if (FormWindowState.Normal == this.WindowState)
        {
          this.GeekyNotification.Visible = false;
        }
      }

      private void GeekyNotification_MouseDoubleClick(object sender, MouseEventArgs e)
      {
        this.Show();
        this.WindowState = FormWindowState.Normal;
        this.ShowInTaskbar = true;
        // Showing in the taskbar recreates the window as in Show_Click, so the hotkey is
        // registered again on the new handle.
        RegisterHotKey(this.Handle, 0, (int)KeyModifier.Shift, Keys.Snapshot.GetHashCode());
      }

      private void chkCaps_CheckedChanged(object sender, EventArgs e)
      {
        caps = chkCaps.Checked;
      }

      private void chkNum_CheckedChanged(object sender, EventArgs e)
      {
        num = chkNum.Checked;
      }

      private void btnStart_Click(object sender, EventArgs e)
      {
        // The button text is the state that the user asked for. Calling RunWorkerAsync while the
        // worker is still busy throws, so a worker that is still ending its last pass after Stop
        // is started again by backgroundWorker1_RunWorkerCompleted.
        if (this.btnStart.Text == "Start")
        {
          if (!backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync();
          this.btnStart.Text = "Stop";

        }
        else
        {
          this.btnStart.Text = "Start";
          backgroundWorker1.CancelAsync();

        }

      }

      private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
        // Restarts polling when the user pressed Start again before the cancelled worker had
        // finished.
        if (this.btnStart.Text == "Stop")
          backgroundWorker1.RunWorkerAsync();
      }

      private void chkCapsSound_CheckedChanged(object sender, EventArgs e)
      {
        capsSound = chkCapsSound.Checked;
        // The menu reads "Turn Sound On" only when both sounds are off, matching the test in
        // Sound_Click.
        GeekyNotification.ContextMenu.MenuItems[2].Text = (capsSound || numSound) ? "Turn Sound Off" : "Turn Sound On";
      }

      private void chkNumSound_CheckedChanged(object sender, EventArgs e)
      {
        numSound = chkNumSound.Checked;
        GeekyNotification.ContextMenu.MenuItems[2].Text = (capsSound || numSound) ? "Turn Sound Off" : "Turn Sound On";
      }

      private void button1_Click(object sender, EventArgs e)
      {
        MessageBox.Show(Application.ExecutablePath);
      }

      private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
        System.Diagnostics.Process.Start("http://indicator-home.example");
      }

      private void button1_Click_1(object sender, EventArgs e)
      {
        this.Hide();
        Form2 captureForm = new Form2();
        captureForm.InstanceRef = this;
        captureForm.Show();
      }

      private void Form1_MouseMove(object sender, MouseEventArgs e)
      {

      }
      private void Form1_FormClosing(object sender, FormClosingEventArgs e)
      {
        int id = 0;

        // Releases hotkey id 0 on the current handle before the window is destroyed.
        UnregisterHotKey(this.Handle, id);
      }
    }
}
