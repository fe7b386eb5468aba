using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The windows live in the static registry ClassForms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StochasticUta.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does and works its windows as a user would.
    /// </summary>
    static class App
    {
        /// <summary>
        /// A new main window, shown. The process runs in / so that the program's paths, built
        /// from its CodeBase the Windows way, land beside the exe (MONO_IOMAP=all is set by the
        /// test command).
        /// </summary>
        public static FrmMain Start()
        {
            Environment.CurrentDirectory = "/";
            // Mono's file dialogs open on the desktop folder, with a message box when it is missing.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            FrmMain main = new FrmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// A non-public member of a window, such as a private control.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = owner.GetType().GetField(name, Flags);
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// Picks path in an open or save dialog, as a user types it and presses its Open/Save
        /// button.
        /// </summary>
        public static void Pick(FileDialog dialog, string path)
        {
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Flags).GetValue(dialog)).PerformClick();
        }

        /// <summary>
        /// Runs a handler of a window by name, as its control would.
        /// </summary>
        public static void Raise(object owner, string handler, EventArgs e = null)
        {
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            owner.GetType().GetMethod(handler, Flags).Invoke(owner, new object[] { owner, e ?? EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next modal window that which picks (dialogs may open one over another),
        /// while action runs.
        /// </summary>
        public static void Answer(Action action, Func<Form, bool> which, Action<Form> handle)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal && which(form))
                    {
                        timer.Stop();
                        handle(form);
                        return;
                    }
            };
            timer.Start();
            action();
            timer.Stop();
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next modal window that opens while action runs.
        /// </summary>
        public static void Answer(Action action, Action<Form> handle)
        {
            Answer(action, form => true, handle);
        }

        /// <summary>
        /// Answers the next dialog of type T that opens while action runs.
        /// </summary>
        public static void Answer<T>(Action action, Action<T> handle) where T : Form
        {
            Answer(action, form => form is T, form => handle((T)form));
        }

        /// <summary>
        /// The text of the message box that action opens, answered with result.
        /// </summary>
        public static string Message(Action action, DialogResult result = DialogResult.OK)
        {
            string text = null;
            Answer(action, form => form.GetType().Name == "MessageBoxForm", form => { text = Get<string>(form, "msgbox_text"); form.DialogResult = result; });
            return text;
        }
    }
}
