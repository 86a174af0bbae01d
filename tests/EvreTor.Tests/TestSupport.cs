using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace EvreTor.Tests
{
    /// <summary>
    /// Runs the program's own code in a test: every call goes to one UI thread, private handlers and
    /// fields are reached by name, and modal dialogs and message boxes are answered by the test.
    /// </summary>
    public static class TestSupport
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly List<Func<Form, bool>> answers = new List<Func<Form, bool>>();
        static System.Windows.Forms.Timer watcher;

        /// <summary>The text of every message box shown since the last Reset, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        static TestSupport()
        {
            var ui = new Thread(() =>
            {
                watcher = new System.Windows.Forms.Timer { Interval = 50 };
                watcher.Tick += (s, e) => Watch();
                watcher.Start();
                foreach (Action a in work.GetConsumingEnumerable())
                {
                    a();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>Runs body on the UI thread and rethrows what it throws.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    lock (answers) { answers.Clear(); }
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromMinutes(3)))
            {
                throw new TimeoutException("the UI thread did not finish");
            }
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>Starts the main window as Program.Main does and shows it.</summary>
        public static Form1 Start()
        {
            Messages.Clear();
            var f = new Form1();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Calls a private method of the form, a handler when args are left out.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(name, All);
            if (m == null)
            {
                throw new MissingMethodException(target.GetType().Name, name);
            }
            if (args.Length == 0 && m.GetParameters().Length == 2)
            {
                args = new object[] { null, EventArgs.Empty };
            }
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Reads a field by a dotted path, e.g. "Prj.Language".</summary>
        public static object Get(object target, string path)
        {
            foreach (string part in path.Split('.'))
            {
                target = Field(target, part).GetValue(target);
            }
            return target;
        }

        public static T Get<T>(object target, string path)
        {
            return (T)Get(target, path);
        }

        /// <summary>Writes a field by a dotted path; structs on the way are written back.</summary>
        public static void Set(object target, string path, object value)
        {
            string[] parts = path.Split('.');
            var chain = new List<object> { target };
            for (int i = 0; i < parts.Length - 1; i++)
            {
                chain.Add(Field(chain[i], parts[i]).GetValue(chain[i]));
            }
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                Field(chain[i], parts[i]).SetValue(chain[i], value);
                value = chain[i];
            }
        }

        static FieldInfo Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                {
                    return f;
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Answers the next dialog of type T when it opens: act fills it and returns the result
        /// it closes with.
        /// </summary>
        public static void Answer<T>(Func<T, DialogResult> act) where T : Form
        {
            lock (answers)
            {
                answers.Add(f =>
                {
                    if (!(f is T))
                    {
                        return false;
                    }
                    f.DialogResult = act((T)f);
                    return true;
                });
            }
        }

        /// <summary>Answers the next message box with the given button.</summary>
        public static void AnswerMessage(DialogResult result)
        {
            lock (answers)
            {
                answers.Add(f =>
                {
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        return false;
                    }
                    f.DialogResult = result;
                    return true;
                });
            }
        }

        static readonly HashSet<Form> seen = new HashSet<Form>();

        static void Watch()
        {
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (!f.Visible || !f.Modal || seen.Contains(f))
                {
                    continue;
                }
                seen.Add(f);
                bool isMessage = f.GetType().Name == "MessageBoxForm";
                if (isMessage)
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                }
                Func<Form, bool> match = null;
                lock (answers)
                {
                    match = answers.Find(a => a(f));
                    if (match != null)
                    {
                        answers.Remove(match);
                    }
                }
                if (match == null)
                {
                    // Nothing answers it: a message box is closed with OK, a dialog with Cancel.
                    f.DialogResult = isMessage ? DialogResult.OK : DialogResult.Cancel;
                }
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms)
            {
                yield return f;
            }
        }
    }
}
