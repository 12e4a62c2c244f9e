/*
 * Checks the frame list. Choosing a type folder under Background lists a remove-frame entry
 * followed by its images. A chosen frame is drawn at the preview box's size with white made
 * transparent. Choosing a photo replaces the frame until the back entry brings a fresh frame image
 * again. Each test reruns in its own process through InTestHost and returns early in the test
 * host.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Caneraman.Tests
{
    public class FrameTests : AppTest
    {
        [Fact]
        public void ChoosingATypeListsItsFramesAndAFrameShowsSeeThroughWhereWhite()
        {
            if (InTestHost()) return;
            string type = Path.Combine(Dir, "Background", "测试");
            Directory.CreateDirectory(type);
            try
            {
                using (Bitmap frame = Plain(Color.White, 160, 120))
                using (Graphics g = Graphics.FromImage(frame))
                {
                    // A 20-pixel pen centred on the edges leaves a black band inside the white.
                    // The band stays opaque, while the white centre should become see-through.
                    g.DrawRectangle(new Pen(Color.Black, 20), 0, 0, 160, 120);
                    frame.Save(Path.Combine(type, "框.bmp"));
                }
                Start();
                Get<ComboBox>("cmb_BlackImgType").SelectedItem = "测试";
                Pump();
                Assert.Equal(new[] { "去除边框", "框.bmp" }, Texts("lv_BlackImg"));
                Choose("lv_BlackImg", "框.bmp");
                PictureBox box = Get<PictureBox>("pictureBox1");
                Bitmap shown = (Bitmap)box.Image;
                Assert.Equal(box.Size, shown.Size);
                // Alpha 0 in the middle and 255 near the corner show that white was keyed out and
                // black kept.
                Assert.Equal(0, shown.GetPixel(box.Width / 2, box.Height / 2).A);
                Assert.Equal(255, shown.GetPixel(2, 2).A);
                Choose("lv_BlackImg", "去除边框");
                Assert.Null(box.Image);
            }
            finally
            {
                // The type folder is removed even when an assertion fails, so it never lingers
                // into other tests.
                Directory.Delete(type, true);
            }
        }

        [Fact]
        public void ChoosingAPhotoShowsItAndReturnGoesBackToTheFrame()
        {
            if (InTestHost()) return;
            using (Bitmap photo = Plain(Color.Blue, 50, 40))
                photo.Save(Path.Combine(Photos, "p.bmp"));
            Start();
            Choose("lv_BlackImg", "边框1.gif");
            PictureBox box = Get<PictureBox>("pictureBox1");
            Image frame = box.Image;
            Choose("lv_PhotoName", "p.bmp");
            Assert.Equal(new Size(50, 40), box.Image.Size);
            Choose("lv_PhotoName", "返回照相");
            Assert.Equal(box.Size, box.Image.Size);
            // Returning to the camera is expected to build a new frame image, not reuse the one
            // shown before the photo.
            Assert.NotSame(frame, box.Image);
            Assert.Equal(0, ((Bitmap)box.Image).GetPixel(box.Width / 2, box.Height / 2).A);
        }
    }
}
