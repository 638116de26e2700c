using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UV1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UV1.Tests
{
    /// <summary>
    /// MainForm as the program starts it, joined to a device folder of the stand-in and an export folder.
    /// </summary>
    public sealed class Rig : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "uv1_" + Guid.NewGuid().ToString("N"));
        public readonly string Dev, Exp;
        public readonly MainForm Form;

        // the user settings of a test run go to a folder of their own (Mono keeps them under the XDG folders)
        static Rig()
        {
            string settings = Path.Combine(Path.GetTempPath(), "uv1_settings_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(settings, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(settings, "data"));
        }

        public Rig(int deviceId = 200, int firmware = 349)
        {
            Dev = Path.Combine(Root, "dev");
            Exp = Path.Combine(Root, "exp");
            Directory.CreateDirectory(Dev);
            Directory.CreateDirectory(Exp);
            File.WriteAllText(DevFile("device.txt"),
                "Device_ID=" + deviceId + "\nFirmWare_ver=" + firmware + "\nDevice_Number=17\nNote=SN17\n");
            Environment.SetEnvironmentVariable("VC_USB_DEVICE", Dev);
            Form = new MainForm();
            Set("Exp_Dir", Exp);
            Assert.NotEqual(IntPtr.Zero, Form.Handle);
        }

        public string DevFile(string name) => Path.Combine(Dev, name);

        /// <summary>Calls a handler by name; an event handler gets (null, EventArgs.Empty).</summary>
        public object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            return m.Invoke(Form, args);
        }

        public T Get<T>(string field) => Field<T>(Form, field);

        /// <summary>A private field of any of the program's forms.</summary>
        public static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        public void Set(string field, object value) =>
            typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);

        public string Text(string control) => Get<Control>(control).Text;

        /// <summary>Runs the message loop until done() holds.</summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        /// <summary>Answers the next modal dialog: the path typed as the file name (if any), then its default button.</summary>
        public static void AnswerDialog(string path = null)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                t.Dispose();
                if (path != null && dialog.ActiveControl is ComboBox)
                    dialog.ActiveControl.Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            t.Start();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            Form.Dispose();
            Environment.SetEnvironmentVariable("VC_USB_DEVICE", null);
            Directory.Delete(Root, true);
        }
    }
}
