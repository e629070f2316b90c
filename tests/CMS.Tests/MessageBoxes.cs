using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CMS.Tests
{
    /// <summary>
    /// While alive, answers every message box the program shows on this thread with the given
    /// result, and records each box's text, so that code which asks or warns can run in a test.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Queue<DialogResult> answers;

        public MessageBoxes(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            timer.Tick += Answer;
            timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(CollectionOf(Application.OpenForms)))
            {
                if (form.GetType().Name != "MessageBoxForm" || !form.Visible)
                    continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                form.DialogResult = answers.Count > 1 ? answers.Dequeue() : answers.Count == 1 ? answers.Peek() : DialogResult.OK;
            }
        }

        private static IEnumerable<Form> CollectionOf(FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
