using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElswordTool.Tests
{
    static class Windows
    {
        /// <summary>
        /// A window's designer-made control or other private field.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs an action and closes each modal window (a message box or a dialog) that it opens,
        /// so no test waits on one. Gives the titles and texts of the windows it closed.
        /// </summary>
        public static List<string> CloseModals(Action action)
        {
            List<Form> closed = new List<Form>();
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !closed.Contains(f)).ToList())
                    {
                        closed.Add(form);
                        seen.Add(form.Text + "|" + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text)));
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            // Disposing them here keeps their finalizers from running at the end of the run.
            closed.ForEach(form => form.Dispose());
            return seen;
        }
    }
}
