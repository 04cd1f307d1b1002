using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace GeekiestIndicator.Tests
{
    /// <summary>
    /// Makes Form1 as Program does and disposes every form that a test opened. HOME is a fresh
    /// folder (test.sh), and the Run key is created there as Windows always has it.
    /// </summary>
    public abstract class TrayFormFixture
    {
        protected const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        private readonly List<Form1> created = new List<Form1>();

        [SetUp]
        public void CreateRunKey()
        {
            Registry.CurrentUser.CreateSubKey(RunKey).Dispose();
        }

        [TearDown]
        public void DisposeForms()
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
                form.Dispose();
            foreach (Form1 form in created)
            {
                if (Field<Button>(form, "btnStart").Text == "Stop")
                    Call(form, "btnStart_Click", null, EventArgs.Empty);
                Field<NotifyIcon>(form, "GeekyNotification").Dispose();
                form.Dispose();
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, true))
                key.DeleteValue("GeekiestIndicator", false);
        }

        /// <summary>Application.Run shows the form it is given; Show does the same here.</summary>
        protected Form1 StartForm1()
        {
            Form1 form = new Form1();
            created.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static Menu.MenuItemCollection TrayMenu(Form1 form)
        {
            return Field<NotifyIcon>(form, "GeekyNotification").ContextMenu.MenuItems;
        }

        protected const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Flags).GetValue(target);
        }

        protected static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Flags).Invoke(target, args);
        }

        /// <summary>Pumps the form's messages until the condition holds or the time runs out.</summary>
        protected static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }
    }
}
