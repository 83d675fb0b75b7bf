using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValtaTra.Tests
{
    /// <summary>What the tests share to drive the program's forms.</summary>
    static class Ui
    {
        /// <summary>
        /// Runs body while a timer answers every DravitroMessage of this thread: with answer, where answer
        /// is Yes on a box without a Yes button with OK. Returns the texts shown.
        /// </summary>
        public static List<string> Messages(Action body, DialogResult answer = DialogResult.Yes)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (DravitroMessage box in Application.OpenForms.OfType<DravitroMessage>().Where(f => f.Visible && !f.InvokeRequired).ToList())
                    {
                        shown.Add(box.Controls["lblText"].Text);
                        box.DialogResult = answer == DialogResult.Yes && box.Controls["btnYes"] == null ? DialogResult.OK : answer;
                    }
                };
                timer.Start();
                body();
            }
            return shown;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
