using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DrateFen.Tests
{
    /// <summary>Runs an action while answering every message box it shows; returns their texts.</summary>
    public static class MessageBoxes
    {
        static MessageBoxes()
        {
            // Forms a test leaves open are not finalized when the tests' domain unloads: under Mono an owned
            // form's finalizer lays out its owner off the UI thread, and the unload hangs.
            AppDomain.CurrentDomain.DomainUnload += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    GC.SuppressFinalize(f);
                    foreach (Form owned in f.OwnedForms)
                        GC.SuppressFinalize(owned);
                }
            };
        }

        public static List<string> Capture(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
