using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Caneraman.Tests
{
    // xunit runs in the SDK's test host, whose folder would be Application.StartupPath. So each test
    // runs again in a process of its own started from this exe, whose folder holds the program's
    // data folders as Caneraman.exe's does, and drives frm_Vid and its frm_Caneraman there.
    public abstract class AppTest
    {
        protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        protected static readonly string Photos = Path.Combine(Dir, "Photo");
        protected static readonly Color Camera = Color.FromArgb(200, 40, 40);
        protected frm_Vid vid;
        protected frm_Caneraman main;

        // In the test host: runs the calling test in its own process and returns true.
        protected bool InTestHost([CallerMemberName] string test = null)
        {
            if (Environment.GetEnvironmentVariable("CANERAMAN_TEST") != null)
                return false;
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "Caneraman.Tests.exe") + "\" " + GetType().FullName + " " + test);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["CANERAMAN_TEST"] = "1";
            // The folder dialog browses from $HOME/Desktop: the test's own, not the user's.
            psi.EnvironmentVariables["HOME"] = Dir;
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, err);
            }
            return true;
        }

        // The test's own process: a fresh start, with no photos, Config.XML or skins, and a camera
        // that sees a plain picture.
        static void Main(string[] args)
        {
            foreach (string dir in new[] { Photos, Path.Combine(Dir, "Skins") })
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            Directory.CreateDirectory(Photos);
            File.Delete(Path.Combine(Dir, "Config.XML"));
            string camera = Path.Combine(Dir, "camera.bmp");
            using (Bitmap b = Plain(Camera, 320, 240))
                b.Save(camera);
            Environment.SetEnvironmentVariable("CANERAMAN_CAMERA", camera);
            AppTest test = (AppTest)Activator.CreateInstance(Type.GetType(args[0]));
            try
            {
                test.GetType().GetMethod(args[1]).Invoke(test, null);
                Environment.Exit(0);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                Environment.Exit(1);
            }
        }

        protected static Bitmap Plain(Color c, int width, int height)
        {
            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(c);
            return b;
        }

        protected static void Pump(int ms = 300)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // As Program.Main: frm_Vid shown, which shows frm_Caneraman.
        protected void Start()
        {
            vid = new frm_Vid();
            vid.Show();
            Pump();
            main = (frm_Caneraman)vid.OwnedForms[0];
        }

        protected T Get<T>(string name) where T : Control
        {
            return (T)main.Controls.Find(name, true)[0];
        }

        protected string[] Texts(string list)
        {
            return Get<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        protected void Choose(string list, string item)
        {
            Get<ListView>(list).Items.Cast<ListViewItem>().First(i => i.Text == item).Selected = true;
            Pump();
        }

        protected void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Pump();
        }

        // Acts on the next modal dialog from within its own message loop.
        protected static void WhenShown(Action<Form> act)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                if (f == null)
                    return;
                t.Stop();
                act(f);
            };
            t.Start();
        }

        protected static void AssertColor(Color expected, Color actual)
        {
            Assert.True(Math.Abs(expected.R - actual.R) < 12 && Math.Abs(expected.G - actual.G) < 12 && Math.Abs(expected.B - actual.B) < 12, expected + " != " + actual);
        }
    }
}
