using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SeeDeR;
using Xunit;

// one form and one engine at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeeDeR.Tests
{
    // runs SeeDeR's main window in the test's thread, as a user would use it
    static class Ui
    {
        /// <summary>
        /// The process id keeps runs on one machine from sharing settings and files.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "SeeDeR.Tests." + Process.GetCurrentProcess().Id);
        public static readonly string SettingsFile = Path.Combine(Folder, "SeeDeR", "settings.xml");
        /// <summary>
        /// NonPublic is needed because the form's controls and m_settings are private fields.
        /// </summary>
        const BindingFlags InstanceMembers = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static Ui()
        {
            // the settings (application-data folder), the stream file (working folder) and
            // the files the tests save all go to this run's own folder
            Directory.CreateDirectory(Folder);
            // On Unix the application-data folder follows XDG_CONFIG_HOME. It has to be set before
            // any form reads its settings.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
            Environment.CurrentDirectory = Folder;
        }

        // starts SeeDeR as "SeeDeR.exe iqFile" does, with the settings of the last run
        public static SeeDeRForm Start(string iqFile)
        {
            SeeDeRForm form = new SeeDeRForm();
            // Set before Show, so loading the form already sees the file name; null means no file.
            typeof(SeeDeRForm).GetField("m_iqFilename", InstanceMembers).SetValue(form, iqFile);
            form.Show();
            // This gives loading, startup events and timers time to run before the test acts.
            Pump(200);
            return form;
        }

        // starts SeeDeR as if it had never run
        public static SeeDeRForm StartNew(string iqFile)
        {
            File.Delete(SettingsFile);
            return Start(iqFile);
        }

        public static T Get<T>(object owner, string field)
        {
            // Only fields visible on the runtime type are found. An unknown name fails with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(field, InstanceMembers).GetValue(owner);
        }

        // raises a control's event as a user's action does, e.g. Raise(trackBar, "OnScroll")
        public static void Raise(Control control, string method, EventArgs e = null)
        {
            MethodInfo raise = null;
            // DeclaredOnly looks at one type at a time, so the loop climbs to the base type that
            // declares the protected OnX method. A name no type declares ends with type null and
            // throws.
            for (Type type = control.GetType(); raise == null; type = type.BaseType)
                raise = type.GetMethod(method, InstanceMembers | BindingFlags.DeclaredOnly);
            raise.Invoke(control, new object[] { e ?? EventArgs.Empty });
            // This runs the messages the handler posted before the test asserts.
            Application.DoEvents();
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // do-while pumps at least once, even for 0 ms.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (clock.ElapsedMilliseconds < milliseconds);
        }

        public static void Until(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checked once more after the loop, so the test fails only if the condition is still
            // false at the timeout.
            Assert.True(done(), "timed out");
        }

        // an IQ file whose every 64 KB block differs from the others
        public static string IQFile(int length)
        {
            byte[] data = new byte[length];
            // Seeding with the length makes equal lengths give equal bytes.
            new Random(length).NextBytes(data);
            string path = Path.Combine(Folder, "input" + length + ".iq");
            File.WriteAllBytes(path, data);
            return path;
        }

        // the first open form of the given type name
        public static Form OpenForm(string typeName)
        {
            foreach (Form form in Application.OpenForms)
                if (form.GetType().Name == typeName)
                    return form;
            return null;
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                // Depth-first: a matching child wins over anything inside it.
                T found = (child is T && match((T)child)) ? (T)child : Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        // answers the next file dialog with the given file name, as a user types it and presses Save
        public static void AnswerFileDialog(string path)
        {
            // A Forms timer ticks on the UI thread while the modal dialog's loop runs, so this
            // must be called before the dialog opens.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = OpenForm("DialogForm");
                if (dialog == null)
                    return;
                // Stopping here answers only the first dialog that appears.
                timer.Stop();
                // An exact ComboBox in DropDown style is taken as the dialog's editable file name
                // box.
                Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(dialog, b => b.Text.Contains("Save")).PerformClick();
            };
            timer.Start();
        }
    }
}
