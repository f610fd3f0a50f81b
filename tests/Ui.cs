using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalvaVel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalvaVel.Tests
{
    /// <summary>
    /// Drives the real window: reaches its private members, pumps messages and answers the modal
    /// dialogs the program opens, as a user would.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static Form1 NewForm()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static FieldInfo Field(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, All);
                if (f != null) return f;
            }
            throw new ArgumentException(name);
        }

        public static T Get<T>(object o, string name) { return (T)Field(o.GetType(), name).GetValue(o); }

        public static void Set(object o, string name, object value) { Field(o.GetType(), name).SetValue(o, value); }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type type = o.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo m = type.GetMethods(All).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new ArgumentException(name);
        }

        public static void Click(object o, string button) { Call(o, button + "_Click", o, EventArgs.Empty); }

        public static List<Channel> Chan(Form1 f) { return Get<List<Channel>>(f, "chan"); }

        /// <summary>
        /// Texts of the message boxes answered so far.
        /// </summary>
        public static List<string> Messages = new List<string>();

        /// <summary>
        /// Runs the action and answers each modal dialog in the order it opens: a DialogResult
        /// for a message box, a path for a file dialog, an Action&lt;Form&gt; for any other window.
        /// </summary>
        public static void WithDialogs(Action action, params object[] answers)
        {
            var handled = new HashSet<Form>();
            int next = 0;
            string unexpected = null;
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Modal || !form.Visible || handled.Contains(form)) continue;
                    handled.Add(form);
                    object answer = next < answers.Length ? answers[next++] : null;
                    if (answer == null) unexpected = form.Text;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(Get<string>(form, "msgbox_text"));
                        form.DialogResult = answer is DialogResult ? (DialogResult)answer : DialogResult.Cancel;
                    }
                    else if (form.GetType().Name == "DialogForm" && answer is string)
                    {
                        object dialog = Get<object>(form, "owner");
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = (string)answer;
                        Call(dialog, "OnClickOpenSaveButton", dialog, EventArgs.Empty);
                    }
                    else if (answer is Action<Form>)
                    {
                        // Run outside the tick, so the timer can answer the dialogs it opens.
                        var act = (Action<Form>)answer;
                        form.BeginInvoke((MethodInvoker)(() =>
                        {
                            try { act(form); }
                            catch (Exception ex) { failure = ex; form.Close(); }
                        }));
                    }
                    else
                        form.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw failure;
            Assert.True(unexpected == null, "unexpected dialog: " + unexpected);
            Assert.Equal(answers.Length, next);
        }

        /// <summary>
        /// Waits, pumping messages, until the render started by Update_WAV has finished.
        /// </summary>
        public static void Wait(Form1 f)
        {
            for (int i = 0; i < 1200 && Get<bool>(f, "currentlyGenerating"); i++)
            {
                Thread.Sleep(25);
                Application.DoEvents();
            }
            Assert.False(Get<bool>(f, "currentlyGenerating"));
        }

        public static void Pump(int milliseconds)
        {
            for (int i = 0; i < milliseconds / 25; i++)
            {
                Thread.Sleep(25);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Renders the form's project to a WAV file the way Save and export does.
        /// </summary>
        public static Wav Render(Form1 f)
        {
            string path = TempFile(".wav");
            f.SaveFromOutside(null, null, path, true);
            return new Wav(File.ReadAllBytes(path));
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "dalvavel-test-" + Guid.NewGuid().ToString("N") + extension);
        }
    }

    /// <summary>
    /// A PCM WAV file's header fields and samples (8-bit samples centred on 0).
    /// </summary>
    class Wav
    {
        public int Rate, Bits, BlockSize, DataLength;
        public int[] Samples;

        public Wav(byte[] b)
        {
            Rate = BitConverter.ToInt32(b, 24);
            BlockSize = BitConverter.ToInt16(b, 32);
            Bits = BitConverter.ToInt16(b, 34);
            DataLength = BitConverter.ToInt32(b, 40);
            Samples = new int[DataLength / BlockSize];
            for (int i = 0; i < Samples.Length; i++)
                Samples[i] = Bits == 16 ? BitConverter.ToInt16(b, 44 + i * 2) : b[44 + i] - 128;
        }

        public int Peak(int from, int to)
        {
            int peak = 0;
            for (int i = from; i < Math.Min(to, Samples.Length); i++)
                peak = Math.Max(peak, Math.Abs(Samples[i]));
            return peak;
        }

        /// <summary>
        /// Rising zero crossings, which for a tone is its frequency times its length in seconds.
        /// </summary>
        public int Crossings(int from, int to)
        {
            int n = 0;
            for (int i = from + 1; i < Math.Min(to, Samples.Length); i++)
                if (Samples[i - 1] < 0 && Samples[i] >= 0) n++;
            return n;
        }
    }
}
