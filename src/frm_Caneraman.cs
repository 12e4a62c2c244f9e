/*
 * Drives a webcam photo booth that sits on top of its owner window, which must be a frm_Vid
 * because almost every handler casts Owner to it. On Load the form lines itself up with the owner,
 * reads the saved skin and photo folder, and starts the webcam in voi, which draws into the
 * owner's pictureBox1. pictureBox1 here has a white background, and the form's TransparencyKey is
 * white, so the live video underneath shows through it and through any frame pixels made
 * transparent. Frames are chosen from lv_BlackImg and drawn over that area. Taking a photo either
 * saves the webcam grab directly or merges it with the shown frame through a temp file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Caneraman
{
    public partial class frm_Caneraman : Form
    {
        /// <summary>
        /// Webcam wrapper shared by every camera handler. It is created in OpenVideo during Load
        /// and replaced by btn_OpenVideo_Click, so the handlers depend on Load having run first.
        /// </summary>
        MyVideo voi;
        /// <summary>
        /// Replaces the designer's title text when Load runs.
        /// </summary>
        public string _sTitle = "小巧大头贴(V 1.0.0.6)免费版";
        public frm_Caneraman()
        {
            InitializeComponent();
        }

        private void frm_Caneraman_Load(object sender, EventArgs e)
        {
            this.Text = _sTitle;
            // Places this form up and to the left of the owner by one border and one caption
            // height. For example, with the owner at (100,200), a 2x2 border and a 20-pixel
            // caption, this form goes to (98,178). Setting Location also raises LocationChanged,
            // which works the same offset in reverse and puts the owner back at (100,200).
            Point location = new Point(((frm_Vid)this.Owner).Location.X - SystemInformation.Border3DSize.Width, ((frm_Vid)this.Owner).Location.Y - SystemInformation.CaptionHeight - SystemInformation.Border3DSize.Height);
            this.Location = location;
            txt_Path.Text = Path.Combine(Application.StartupPath, "Photo");
            // BindSkin must run before BindConfig, because BindConfig selects a skin by a value
            // that only exists once the skin list has been bound.
            BindSkin();
            BindConfig();

            OpenVideo();
            BindLvPhoto(Path.Combine(Application.StartupPath, "Photo"));
            // Runs last. Selecting the first frame folder fills lv_BlackImg, and that selection
            // clears any frame from the picture area.
            BindBlackImageType();
        }

        //解析视频
        private void OpenVideo()
        {
            // The webcam renders into the owner's picture box and takes its size from that box.
            voi = new MyVideo(((frm_Vid)this.Owner).pictureBox1.Handle, ((frm_Vid)this.Owner).pictureBox1.Width, ((frm_Vid)this.Owner).pictureBox1.Height);
            bool isSuccess = voi.StartWebCam();
            // Closing this form also closes the owner through OnClosing.
            if (!isSuccess)
                this.Close();
        }
        //绑定边框类型名称
        private void BindBlackImageType()
        {
            this.cmb_BlackImgType.Items.Clear();
            // Each subfolder of Background becomes a frame category, listed by its folder name.
            // GetDirectories throws if the Background folder itself does not exist.
            string[] dirs = Directory.GetDirectories(Path.Combine(Application.StartupPath, "Background"));
            foreach (string dir in dirs)
            {
                string sName = Path.GetFileName(dir);
                this.cmb_BlackImgType.Items.Add(sName);
            }
            // Setting the index raises SelectedIndexChanged, which lists the frames in that
            // folder. If there are no subfolders, index 0 is out of range and this line throws.
            this.cmb_BlackImgType.SelectedIndex = 0;
        }
        //选择边框类型变化
        private void cmb_BlackImgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips an empty selection. Any exception from listing the frames is swallowed by
                // the empty catch below.
                if (cmb_BlackImgType.Text.Trim() != "")
                {
                    string path_BG = Path.Combine(Application.StartupPath, "Background", cmb_BlackImgType.Text);
                    BindLvBlackIMG(path_BG);
                }
            }
            catch { }



        }

        //绑定拍照名字
        private void BindLvPhoto(string path)
        {
            if (!Directory.Exists(path))
            {
                MessageBox.Show("路径错误");
                return;
            }
            lv_PhotoName.Items.Clear();
            // "返回照相" is a fixed first item rather than a file. Selecting it shows the frame again,
            // and btn_Del_Click refuses to delete it.
            lv_PhotoName.Items.Add("返回照相");
            string[] photos = Directory.GetFiles(path);
            foreach (string photo in photos)
            {
                string photoName = Path.GetFileName(photo);
                // Matching is by substring and is case-sensitive: "a.jpg.txt" is listed and
                // "A.JPG" is not.
                if (photoName.IndexOf(".jpg") >= 0)
                    lv_PhotoName.Items.Add(photoName);
                if (photoName.IndexOf(".bmp") >= 0)
                    lv_PhotoName.Items.Add(photoName);
                if (photoName.IndexOf(".gif") >= 0)
                    lv_PhotoName.Items.Add(photoName);
                if (photoName.IndexOf(".jpeg") >= 0)
                    lv_PhotoName.Items.Add(photoName);
            }
        }

        //绑定相框
        private void BindLvBlackIMG(string path)
        {
            if (!Directory.Exists(path))
                MessageBox.Show("路径错误");
            lv_BlackImg.Items.Clear();
            lv_BlackImg.Items.Add("去除边框");
            string[] blackimgs = Directory.GetFiles(path);
            foreach (string blackimg in blackimgs)
            {
                string blackimgName = Path.GetFileName(blackimg);
                // Unlike the photo list, ".jpeg" files are not listed here. A name that contains
                // two of these tags, such as "x.jpg.bmp", is added twice.
                if (blackimgName.IndexOf(".jpg") >= 0)
                    lv_BlackImg.Items.Add(blackimgName);
                if (blackimgName.IndexOf(".bmp") >= 0)
                    lv_BlackImg.Items.Add(blackimgName);
                if (blackimgName.IndexOf(".gif") >= 0)
                    lv_BlackImg.Items.Add(blackimgName);

            }
            // The count is always at least 1 because of the "去除边框" item. Selecting that first item
            // fires lv_BlackImg_SelectedIndexChanged, which clears the overlay.
            if (lv_BlackImg.Items.Count > 0)
            {
                lv_BlackImg.Items[0].Selected = true;
            }
        }

        //绑定了皮肤
        private void BindSkin()
        {
            cmb_Skin.Items.Clear();
            // The list is bound through a DataTable so that SelectedValue can be set to a saved
            // skin name. "默认" is always the first row, followed by each .jpg found in the Skins
            // folder.
            DataTable dt = new DataTable();
            dt.Columns.Add("sName");
            DataRow dr = dt.NewRow();
            dr["sName"] = "默认";
            dt.Rows.Add(dr);
            string path = Path.Combine(Application.StartupPath, "Skins");
            if (Directory.Exists(path))
            {
                string[] photos = Directory.GetFiles(path);
                foreach (string photo in photos)
                {
                    string photoName = Path.GetFileName(photo);
                    if (photoName.IndexOf(".jpg") >= 0)
                    {
                        DataRow dr1 = dt.NewRow();
                        dr1["sName"] = photoName;
                        dt.Rows.Add(dr1);
                    }
                }
            }
            // Binding fires SelectedIndexChanged, which would write over the saved skin before
            // BindConfig reads it, so the handler is detached meanwhile.
            cmb_Skin.SelectedIndexChanged -= cmb_Skin_SelectedIndexChanged;
            cmb_Skin.DataSource = dt;
            cmb_Skin.ValueMember = "sName";
            cmb_Skin.DisplayMember = "sName";
            cmb_Skin.SelectedIndexChanged += cmb_Skin_SelectedIndexChanged;
        }


        //照相
        private void btn_SavePicture_Click(object sender, EventArgs e)
        {
            // An empty, non-positive or non-numeric delay takes the shot at once.
            int defer;
            if (!int.TryParse(txt_Defer.Text, out defer) || defer <= 0)
            {
                Photo();
            }
            else
            {
                // timer1_Tick then counts txt_Defer down once a second and takes the shot when it
                // reaches zero.
                this.timer1.Enabled = true;
            }
        }

        //调整色度
        private void btn_OpenProperty_Click(object sender, EventArgs e)
        {
            voi.OpenProperty();
        }

        //调整照片大小
        private void btn_OpenImgSize_Click(object sender, EventArgs e)
        {
            voi.OpenImgSize();
        }

        private void btn_OpenPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // From here on, this folder is where Photo saves shots, where recordings go, and
                // where the view and delete handlers look for files.
                txt_Path.Text = fbd.SelectedPath;
                BindLvPhoto(txt_Path.Text);
            }
        }

        private void lv_PhotoName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_PhotoName.SelectedItems.Count == 0)
                return;
            // Picking the fixed first item puts the current frame back in pictureBox1 in place of
            // a viewed photo.
            if (lv_PhotoName.SelectedItems[0].Text == "返回照相")
            {
                lv_BlackImg_SelectedIndexChanged(sender, e);
            }
            else
            {
                string path = Path.Combine(this.txt_Path.Text, lv_PhotoName.SelectedItems[0].Text);
                if (File.Exists(path))
                {
                    // A copy is shown, so the file is not kept locked and can be deleted.
                    Image old = pictureBox1.Image;
                    using (Bitmap bimg = new Bitmap(path))
                        pictureBox1.Image = new Bitmap(bimg);
                    if (old != null)
                        old.Dispose();
                }
            }
        }
        //摄像边框
        private void lv_BlackImg_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.GC.Collect();
            if(cmb_BlackImgType.Text.Trim()=="")
            {
                return;
            }
            try
            {
                if (lv_BlackImg.SelectedItems.Count == 0)
                {
                    return;
                }
                if (lv_BlackImg.SelectedItems[0].Text == "去除边框")
                {
                    // With no image, the white background of the box matches the TransparencyKey,
                    // so the bare live video is visible.
                    pictureBox1.Image = null;
                }
                else
                {
                    string blackimg = lv_BlackImg.SelectedItems[0].Text;
                    string path = Path.Combine(Application.StartupPath, "Background", cmb_BlackImgType.Text.Trim(), blackimg);
                    if (System.IO.File.Exists(path))
                    {
                        Image img = new Bitmap(path);
                        // The frame is stretched to the box size, 320x240 as designed. The source
                        // image is disposed right after, which releases the file.
                        Bitmap bimg = new Bitmap(img, pictureBox1.Width, pictureBox1.Height);
                        img.Dispose();
                        // The frame's white areas become transparent. The box's white background
                        // then shows through them, and that white is see-through because of the
                        // form's TransparencyKey, so the video appears inside the frame.
                        bimg.MakeTransparent(Color.White);
                        pictureBox1.Image = bimg;
                    }
                }
            }
            catch { }

        }


        //照相
        private void Photo()
        {
            try
            {
                voi.PlaySounds(Path.Combine(Application.StartupPath, "Wav", "camera.wav"));//咔嚓声音
                // The "yyyyMMddHHmmssfff" format gives a 17-digit stamp down to the millisecond.
                // Two shots in the same millisecond would get the same name.
                string photoName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpeg";
                // This needs an item selected in lv_BlackImg; if none is selected, the index
                // throws and the catch below says so.
                if (lv_BlackImg.SelectedItems[0].Text == "去除边框")
                {
                    // Without a frame, the webcam grab is written straight to the final file.
                    voi.GrabImage(Path.Combine(txt_Path.Text, photoName));
                    lv_PhotoName.Items.Add(photoName);
                }
                else
                {
                    // With a frame selected, the raw shot goes to a temp file first, and the
                    // merged image is saved under the real name. The temp file is deleted only
                    // after the merge, so SaveImg2 must not fail between these steps. The frame is
                    // shown again first, since a photo chosen from the list may be in its place.
                    lv_BlackImg_SelectedIndexChanged(null, EventArgs.Empty);
                    // The "temp" folder under the startup path has to exist for this grab to be
                    // saved.
                    voi.GrabImage(Path.Combine(Application.StartupPath, "temp", "tp.jpeg"));
                    SaveImg2(Path.Combine(txt_Path.Text, photoName));//保存照片和边框合成照片
                    lv_PhotoName.Items.Add(photoName);
                    System.GC.Collect();
                    System.IO.File.Delete(Path.Combine(Application.StartupPath, "temp", "tp.jpeg"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
            }
        }

        //保存照相和背景合图片(占用资源少 但保存质
        private void SaveImg(string spath)
        {
            // The frame is scaled to the box size. Each frame pixel whose Color.Name is "0" is
            // replaced by the grab's pixel at the same coordinates, so the grab must be at least
            // as large as the box.
            Bitmap bg = new Bitmap(pictureBox1.Image, pictureBox1.Width, pictureBox1.Height);
            Bitmap bt = new Bitmap(Path.Combine(Application.StartupPath, "temp", "tp.jpeg"));
            for (int x = 0; x < bg.Width; x++)
            {
                for (int y = 0; y < bg.Height; y++)
                {
                    Color c = bg.GetPixel(x, y);
                    if (c.Name == "0")
                    {
                        bg.SetPixel(x, y, bt.GetPixel(x, y));
                    }
                }
            }
            bg.Save(spath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        //保存照相和背景合图片（高质量  不过占用资源高）
        private void SaveImg2(string spath)
        {
            // Reads pictureBox1.Image as the frame, which is why Photo shows the selected frame
            // again before calling this. If the image were null, the Bitmap constructor would
            // throw.
            int w = pictureBox1.Width;
            int h = pictureBox1.Height;
            Bitmap bimg = new Bitmap(w, h);
            Bitmap bt = new Bitmap(Path.Combine(Application.StartupPath, "temp", "tp.jpeg"));
            // The scaled frame is the same size as the canvas, so the second DrawImage copies it
            // one to one.
            Bitmap bg = new Bitmap(pictureBox1.Image, pictureBox1.Width, pictureBox1.Height);
            Graphics g = Graphics.FromImage(bimg);
            // The webcam grab is drawn first and the frame second, so the frame's transparent
            // pixels let the photo show through; swapping the two calls would cover the photo.
            // The whole grab is scaled to the frame's size.
            g.DrawImage(bt, new Rectangle(0, 0, w, h), new Rectangle(0, 0, bt.Width, bt.Height), GraphicsUnit.Pixel);
            g.DrawImage(bg, new Rectangle(0, 0, w, h), new Rectangle(0, 0, w, h), GraphicsUnit.Pixel);
            IntPtr p = g.GetHdc();
            g.ReleaseHdc(p);
            bimg.Save(spath, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Disposing bt unlocks the temp file for its delete and the next grab.
            g.Dispose();
            bt.Dispose();
            bg.Dispose();
            bimg.Dispose();
        }

        //移动主窗体时，其他窗体跟随
        private void frm_Caneraman_LocationChanged(object sender, EventArgs e)
        {
            // Reverses the offset used in Load. With this form at (98,178), a 2x2 border and a
            // 20-pixel caption, the owner moves to (100,200), which keeps the video aligned under
            // the picture box.
            Point p = new Point(Location.X + SystemInformation.Border3DSize.Width, Location.Y + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height);
            ((frm_Vid)this.Owner).Location = p;
        }

        //关闭主窗体时
        protected override void OnClosing(CancelEventArgs e)
        {
            ((frm_Vid)this.Owner).Close();
            // The owner is closed before this form finishes closing, so the two windows close
            // together.
            base.OnClosing(e);
        }


        //打开视频
        private void btn_OpenVideo_Click(object sender, EventArgs e)
        {
            // Stops the current webcam, then builds a fresh wrapper on the owner's picture box and
            // starts it. The success result of StartWebCam is ignored here, unlike in OpenVideo.
            voi.CloseWebCam();
            voi = new MyVideo(((frm_Vid)this.Owner).pictureBox1.Handle, ((frm_Vid)this.Owner).pictureBox1.Width, ((frm_Vid)this.Owner).pictureBox1.Height);
            voi.StartWebCam();
        }
        //关闭视频
        private void btn_ColseVideo_Click(object sender, EventArgs e)
        {
            voi.CloseWebCam();
        }
        //录像
        private void btn_Kinescope_Click(object sender, EventArgs e)
        {
            // Recordings go into the photo folder with a stamp down to the second and an ".rv"
            // extension. Two starts within the same second would share a name.
            voi.Kinescope(Path.Combine(txt_Path.Text, DateTime.Now.ToString("yyyyMMddHHmmss") + ".rv"));
        }
        //结束录像
        private void btn_StopKinescope_Click(object sender, EventArgs e)
        {
            voi.StopKinescope();
        }

        private void btn_About_Click(object sender, EventArgs e)
        {
            frm_About f2 = new frm_About();
            // The About dialog takes on the current skin.
            f2.BackgroundImage = this.BackgroundImage;
            f2.ShowDialog();
        }

        //删除选中照片
        private void btn_Del_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_PhotoName.SelectedItems.Count == 0 || lv_PhotoName.SelectedItems[0].Text == "返回照相")
                {
                    MessageBox.Show("请选择要删除的照片！", "系统提示");
                    return;
                }
                string delpath = Path.Combine(txt_Path.Text, lv_PhotoName.SelectedItems[0].Text);
                int preIndex = lv_PhotoName.SelectedItems[0].Index;
                // The item is removed from the list before the file is deleted. If the delete then
                // throws, the empty catch swallows it and the file stays on disk but is no longer
                // listed.
                lv_PhotoName.Items.RemoveAt(preIndex);
                // The next item is selected, or the previous one if the last item was removed. The
                // fixed first item keeps preIndex at 1 or more, so preIndex - 1 is never negative.
                // For example, with [返回照相, a, b], deleting b at index 2 leaves 2 items, and a at
                // index 1 gets selected. Selecting that item loads it into pictureBox1 through its
                // handler.
                if (preIndex <= lv_PhotoName.Items.Count - 1)
                {
                    lv_PhotoName.Items[preIndex].Selected = true;
                }
                else
                {
                    lv_PhotoName.Items[preIndex - 1].Selected = true;
                }
                if (File.Exists(delpath))
                {
                    System.GC.Collect();
                    File.Delete(delpath);
                }
            }
            catch { }
        }

        private void frm_Caneraman_Shown(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer fires once a second (Interval 1000). Each tick plays a ring and lowers the
            // box by one, so a delay of 3 gives three rings, and the shot is taken on the fourth
            // tick, or on the next one if the box no longer holds a number.
            int t;
            // If parsing fails, t stays 0, so a box edited to text takes the shot on this tick.
            int.TryParse(txt_Defer.Text, out t);
            if (t > 0)
            {
                voi.PlaySounds(Path.Combine(Application.StartupPath, "Wav", "ring.wav"));
                txt_Defer.Text = (t - 1).ToString();
            }
            else
            {
                Photo();
                // The box ends at 0, so the next click with the box left unchanged shoots at once.
                this.timer1.Enabled = false;
            }
        }

        private void cmb_Skin_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // "默认" restores the embedded skin resource. Any other name is loaded from the
                // Skins folder if that file exists.
                if (cmb_Skin.Text == "默认")
                {
                    this.BackgroundImage = Caneraman.Properties.Resources.skin;
                    this.groupBox1.BackgroundImage = Caneraman.Properties.Resources.skin;
                    this.groupBox2.BackgroundImage = Caneraman.Properties.Resources.skin;
                }
                if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "Skins", cmb_Skin.Text)))
                {
                    Bitmap bm = new Bitmap(Path.Combine(Application.StartupPath, "Skins", cmb_Skin.Text));
                    this.BackgroundImage = bm;
                    this.groupBox1.BackgroundImage = bm;
                    this.groupBox2.BackgroundImage = bm;
                }
                XmlFiles xf = new XmlFiles(Application.StartupPath);
                // The chosen skin is written to the configuration each time the selection changes.
                xf.SaveSkinNode(cmb_Skin.SelectedValue.ToString());
            }
            catch { }
        }

        private void BindConfig()
        {
            string path = Application.StartupPath;
            XmlFiles xf = new XmlFiles(path);
            // Creates Config.XML when it is missing, before the reads below.
            if (!System.IO.File.Exists(Path.Combine(path, "Config.XML")))
            {
                xf.CreateXML();
            }
            // Overrides the default Photo path that Load put into txt_Path.
            txt_Path.Text = xf.GetPhoPath();
            // SelectedValue matches sName values from BindSkin, so BindSkin must run before this.
            cmb_Skin.SelectedValue = xf.GetSkinPath();
        }

    }
}
