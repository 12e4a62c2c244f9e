/*
 * Tests the program's start-up behaviour. After Start, the listed controls hold the expected
 * entries. Without the CANERAMAN_CAMERA variable, a separately launched process ends on its own.
 * Moving the main window shifts vid by the same offset, and closing it disposes both. The about
 * form reuses the main background image. Form-based tests return early when InTestHost() is true.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Caneraman.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void StartBindsFrameTypesFramesPhotosAndSkins()
        {
            if (InTestHost()) return;
            // Writing one .jpg and one .txt file shows that only a.jpg is listed after the first
            // entry, and b.txt is left out.
            File.WriteAllText(Path.Combine(Photos, "a.jpg"), "");
            File.WriteAllText(Path.Combine(Photos, "b.txt"), "");
            Start();
            Assert.Contains("简约", Get<ComboBox>("cmb_BlackImgType").Items.Cast<string>());
            Assert.Equal("去除边框", Texts("lv_BlackImg")[0]);
            Assert.Equal(new[] { "返回照相", "a.jpg" }, Texts("lv_PhotoName"));
            Assert.Equal("默认", Get<ComboBox>("cmb_Skin").Text);
            Assert.Equal("小巧大头贴(V 1.0.0.6)免费版", main.Text);
        }

        [Fact]
        public void WithoutCameraTheProgramClosesByItself()
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "Caneraman.exe") + "\"");
            psi.UseShellExecute = false;
            // Removing the variable from the child's environment is what makes this run
            // camera-less.
            psi.EnvironmentVariables.Remove("CANERAMAN_CAMERA");
            using (Process p = Process.Start(psi))
            {
                // The wait is capped at 30 seconds; a process still running is killed before the
                // test fails.
                bool exited = p.WaitForExit(30000);
                if (!exited)
                    p.Kill();
                Assert.True(exited);
            }
        }

        [Fact]
        public void MovingTheMainWindowMovesTheVideoAndClosingEndsBoth()
        {
            if (InTestHost()) return;
            Start();
            Point before = vid.Location;
            // With vid at (100,100), this offset should leave it at (140,130).
            main.Location = new Point(main.Left + 40, main.Top + 30);
            Pump();
            Assert.Equal(new Point(before.X + 40, before.Y + 30), vid.Location);
            main.Close();
            Pump();
            Assert.True(vid.IsDisposed);
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void AboutShowsTheProgramOverTheMainWindow()
        {
            if (InTestHost()) return;
            Start();
            Form about = null;
            // The handler is registered before the click so it runs when the form appears, and
            // pressing btn_OK there closes it, as the Visible check below confirms.
            WhenShown(f =>
            {
                about = f;
                ((Button)f.Controls.Find("btn_OK", true)[0]).PerformClick();
            });
            Click("btn_About");
            Assert.IsType<frm_About>(about);
            Assert.Same(main.BackgroundImage, about.BackgroundImage);
            Assert.False(about.Visible);
            Assert.True(main.Visible);
        }
    }
}
