/*
 * Checks the photo list. Deleting removes the file and its entry and moves the selection to the
 * next photo, or to the previous one when the last is deleted. Deleting with nothing or only the
 * back entry chosen shows a message and keeps the list and files. A folder picked in the folder
 * dialog becomes the photo path, which lists photos and receives new ones. Item 0 of lv_PhotoName
 * is expected to be the back entry 返回照相.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Caneraman.Tests
{
    public class PhotoListTests : AppTest
    {
        [Fact]
        public void DeleteRemovesThePhotoAndSelectsItsNeighbour()
        {
            if (InTestHost()) return;
            foreach (string name in new[] { "a.jpg", "b.gif", "c.bmp" })
                using (Bitmap photo = Plain(Color.Blue, 8, 8))
                    photo.Save(Path.Combine(Photos, name));
            Start();
            ListView list = Get<ListView>("lv_PhotoName");
            // With three photos the list is the back entry then three names. Item 1 is the first
            // photo and item 2 its neighbour. Names are read from the list rather than assumed, so
            // the order is left to the form.
            string first = list.Items[1].Text;
            string next = list.Items[2].Text;
            list.Items[1].Selected = true;
            Click("btn_Del");
            Assert.False(File.Exists(Path.Combine(Photos, first)));
            Assert.DoesNotContain(first, Texts("lv_PhotoName"));
            Assert.Equal(next, list.SelectedItems[0].Text);
            // After the first delete, two photos remain at items 1 and 2. Deleting item 2, the
            // last, should move the selection back to item 1.
            string last = list.Items[2].Text;
            list.Items[2].Selected = true;
            Click("btn_Del");
            Assert.False(File.Exists(Path.Combine(Photos, last)));
            Assert.Equal(new[] { "返回照相", next }, Texts("lv_PhotoName"));
            Assert.Equal(next, list.SelectedItems[0].Text);
        }

        [Fact]
        public void DeleteWithoutAPhotoChosenSaysSoAndKeepsTheList()
        {
            if (InTestHost()) return;
            // An empty file is enough here, since the test only needs its name listed.
            File.WriteAllText(Path.Combine(Photos, "a.jpg"), "");
            Start();
            foreach (bool back in new[] { false, true })
            {
                // Two passes: first nothing selected, then only the back entry. Both count as no
                // photo chosen.
                Get<ListView>("lv_PhotoName").Items[0].Selected = back;
                string said = null;
                WhenShown(f =>
                {
                    // The modal message form is closed from the timer before the assertion runs,
                    // so its text is first read by reflection from its non-public msgbox_text
                    // field.
                    said = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.Close();
                });
                Click("btn_Del");
                Assert.Equal("请选择要删除的照片！", said);
                Assert.Equal(new[] { "返回照相", "a.jpg" }, Texts("lv_PhotoName"));
                Assert.True(File.Exists(Path.Combine(Photos, "a.jpg")));
            }
        }

        [Fact]
        public void ChosenFolderListsItsPhotosAndTakesTheNextPhoto()
        {
            if (InTestHost()) return;
            // HOME points at the test folder in InTestHost, so this desktop folder belongs to the
            // test. It is recreated empty each run.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "其他照片");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "x.jpg"), "");
            Start();
            WhenShown(f =>
            {
                // Drives the folder dialog by setting its tree's SelectedPath through reflection,
                // then clicking the button whose text is OK.
                Control tree = Find(f, "FolderBrowserTreeView");
                tree.GetType().GetProperty("SelectedPath").SetValue(tree, folder);
                ((Button)Find(f, "Button", "OK")).PerformClick();
            });
            Click("btn_OpenPath");
            Assert.Equal(folder, Get<TextBox>("txt_Path").Text);
            Assert.Equal(new[] { "返回照相", "x.jpg" }, Texts("lv_PhotoName"));
            Click("btn_SavePicture");
            // A photo taken after choosing the folder is expected to be saved into that folder as
            // a .jpeg.
            Assert.Single(Directory.GetFiles(folder, "*.jpeg"));
        }

        /// <summary>
        /// Depth-first search for the first control whose type name matches and, when text is
        /// given, whose Text matches too. Returns null when none does.
        /// </summary>
        static Control Find(Control c, string type, string text = null)
        {
            foreach (Control child in c.Controls)
            {
                if (child.GetType().Name == type && (text == null || child.Text == text))
                    return child;
                Control found = Find(child, type, text);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
