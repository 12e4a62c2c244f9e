/*
 * Checks taking photos: with no frame, with a frame while a photo is being viewed, after a delay,
 * and after the driver dialogs changed brightness and size. Shot finds the single .jpeg in Photo,
 * checks that its name is a timestamp from the last minute, and checks that it was added last to
 * the photo list. The camera sees a plain picture unless a test rewrites camera.bmp before Start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Caneraman.Tests
{
    public class PhotoTests : AppTest
    {
        string Shot()
        {
            string shot = Assert.Single(Directory.GetFiles(Photos, "*.jpeg"));
            string name = Path.GetFileNameWithoutExtension(shot);
            // Names are expected to be local time to the millisecond. ParseExact throws on any
            // other name, which fails the test.
            DateTime taken = DateTime.ParseExact(name, "yyyyMMddHHmmssfff", null);
            Assert.InRange((DateTime.Now - taken).TotalMinutes, 0, 1);
            Assert.Equal(Path.GetFileName(shot), Texts("lv_PhotoName").Last());
            return shot;
        }

        [Fact]
        public void PhotoWithoutFrameSavesTheCameraPicture()
        {
            if (InTestHost()) return;
            Start();
            Click("btn_SavePicture");
            using (Bitmap b = new Bitmap(Shot()))
            {
                Assert.Equal(vid.pictureBox1.Size, b.Size);
                // (160,120) is the centre of the 320x240 camera picture, the size of pictureBox1.
                AssertColor(Camera, b.GetPixel(160, 120));
            }
        }

        [Fact]
        public void PhotoWithFrameSavesTheWholeCameraPictureWhereTheFrameIsWhite()
        {
            if (InTestHost()) return;
            // The camera picture is red on the left and blue on the right, so sampling both halves
            // shows the photo holds the whole picture, not a crop.
            using (Bitmap camera = Plain(Camera, 320, 240))
            using (Graphics g = Graphics.FromImage(camera))
            {
                g.FillRectangle(Brushes.Blue, 160, 0, 160, 240);
                camera.Save(Path.Combine(Dir, "camera.bmp"));
            }
            using (Bitmap photo = Plain(Color.Green, 50, 40))
                photo.Save(Path.Combine(Photos, "p.bmp"));
            Start();
            WhenShown(f =>
            {
                f.Controls.OfType<ComboBox>().Single().SelectedItem = "640x480";
                ((Button)f.AcceptButton).PerformClick();
            });
            Click("btn_OpenImgSize");
            Choose("lv_BlackImg", "边框1.gif");
            // A photo being viewed is not the frame.
            Choose("lv_PhotoName", "p.bmp");
            Click("btn_SavePicture");
            using (Bitmap b = new Bitmap(Shot()))
            {
                AssertColor(Camera, b.GetPixel(b.Width / 4, b.Height / 2));
                AssertColor(Color.Blue, b.GetPixel(b.Width * 3 / 4, b.Height / 2));
                // The corner pixel is expected to come from the frame, not the camera.
                AssertColor(Color.FromArgb(192, 192, 192), b.GetPixel(5, 5));
            }
            // The temporary tp.jpeg under temp is expected to be gone once the photo is saved.
            Assert.False(File.Exists(Path.Combine(Dir, "temp", "tp.jpeg")));
        }

        [Fact]
        public void DelayCountsDownOneASecondThenTakesThePhoto()
        {
            if (InTestHost()) return;
            Start();
            TextBox delay = Get<TextBox>("txt_Defer");
            // A delay that is not a number takes the photo at once.
            delay.Text = "二";
            Click("btn_SavePicture");
            File.Delete(Shot());
            // The handler is added after setting 2, so only the countdown's own changes are
            // recorded: 1 after about a second, then 0, and only then the photo.
            delay.Text = "2";
            List<string> seen = new List<string>();
            delay.TextChanged += delegate { seen.Add(delay.Text); };
            Click("btn_SavePicture");
            // Right after the click no photo exists yet, since the delay defers it.
            Assert.Empty(Directory.GetFiles(Photos, "*.jpeg"));
            Pump(1200);
            Assert.Equal(new[] { "1" }, seen);
            Pump(2200);
            Assert.Equal(new[] { "1", "0" }, seen);
            Shot();
        }

        [Fact]
        public void DriverDialogsSetBrightnessAndSizeOfTheNextPhoto()
        {
            if (InTestHost()) return;
            Start();
            WhenShown(f =>
            {
                f.Controls.OfType<TrackBar>().Single().Value = 50;
                ((Button)f.AcceptButton).PerformClick();
            });
            Click("btn_OpenProperty");
            WhenShown(f =>
            {
                f.Controls.OfType<ComboBox>().Single().SelectedItem = "640x480";
                ((Button)f.AcceptButton).PerformClick();
            });
            Click("btn_OpenImgSize");
            Click("btn_SavePicture");
            using (Bitmap b = new Bitmap(Shot()))
            {
                Assert.Equal(new Size(640, 480), b.Size);
                // Brightness 50 gives b = 0.5, and the colour matrix adds 0.5 × 255 ≈ 127 to each
                // channel. Red 200 clips to 255, and 40 becomes 167, so the camera red turns into
                // (255,167,167) at the new 640x480 size.
                AssertColor(Color.FromArgb(255, 167, 167), b.GetPixel(320, 240));
            }
        }
    }
}
