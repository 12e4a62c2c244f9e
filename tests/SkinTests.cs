/*
 * Checks skins. A picture in Skins chosen in cmb_Skin becomes the background of the main form and
 * both group boxes, is written to Config.XML, and comes back after a new start. Choosing 默认
 * restores the default background and writes 默认 back to the config. AssertSkin samples each
 * background's top-left pixel.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Caneraman.Tests
{
    public class SkinTests : AppTest
    {
        void AssertSkin(Color c)
        {
            foreach (Control x in new Control[] { main, Get<GroupBox>("groupBox1"), Get<GroupBox>("groupBox2") })
                AssertColor(c, ((Bitmap)x.BackgroundImage).GetPixel(0, 0));
        }

        [Fact]
        public void ChosenSkinIsShownKeptInConfigAndBackAtTheNextStart()
        {
            if (InTestHost()) return;
            string config = Path.Combine(Dir, "Config.XML");
            Directory.CreateDirectory(Path.Combine(Dir, "Skins"));
            using (Bitmap skin = Plain(Color.Navy, 16, 16))
                skin.Save(Path.Combine(Dir, "Skins", "蓝.jpg"), ImageFormat.Jpeg);
            Start();
            // The first start is expected to create Config.XML with the default skin name.
            Assert.Contains("默认", File.ReadAllText(config));
            Get<ComboBox>("cmb_Skin").SelectedValue = "蓝.jpg";
            Pump();
            AssertSkin(Color.Navy);
            Assert.Contains("蓝.jpg", File.ReadAllText(config));
            // Closing main and starting again makes a new form that has to read the skin back from
            // Config.XML.
            main.Close();
            Pump();
            Start();
            Assert.Equal("蓝.jpg", Get<ComboBox>("cmb_Skin").Text);
            AssertSkin(Color.Navy);
            Get<ComboBox>("cmb_Skin").SelectedValue = "默认";
            Pump();
            // (216,228,240) is the corner colour expected from the default background.
            AssertSkin(Color.FromArgb(216, 228, 240));
            Assert.Contains("默认", File.ReadAllText(config));
        }
    }
}
