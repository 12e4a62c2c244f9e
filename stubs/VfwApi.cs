// Stand-in for avicap32.dll and the webcam driver behind it, built where Windows' Video for
// Windows is not to be had (see README). It is not the real API: a capture window that answers
// only the WM_CAP_* messages MyVideo sends. The camera sees the picture file named by the
// environment variable CANERAMAN_CAMERA; unset, or no such file, no driver connects.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Caneraman
{
    public class VfwApi
    {
        /// <summary>
        /// Unlike avicap32, which makes a native child window under any HWND, this stub adds a
        /// PictureBox to the WinForms control behind hWndParent and ignores the window name and ID.
        /// </summary>
        public static IntPtr capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, int nID)
        {
            CaptureWindow w = new CaptureWindow();
            w.Bounds = new Rectangle(x, y, nWidth, nHeight);
            w.FrameSize = w.Size;
            w.Visible = (dwStyle & MyVideo.WS_VISIBLE) != 0;
            Control.FromHandle(hWndParent).Controls.Add(w);
            return w.Handle;
        }

        public static int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam)
        {
            return SendMessage(hWnd, wMsg, wParam, null);
        }

        /// <summary>
        /// Unlike user32's SendMessage, which reaches any window, this stub answers only its own
        /// capture windows and returns 0 for any other handle.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int wMsg, int wParam, string lParam)
        {
            CaptureWindow w = Control.FromHandle(hWnd) as CaptureWindow;
            return w != null && w.Message(wMsg, wParam, lParam) ? 1 : 0;
        }
    }

    //捕获窗口：显示摄像头的画面
    class CaptureWindow : PictureBox
    {
        public Size FrameSize;
        private Bitmap camera;  //摄像头看到的图片，未连接驱动时为 null
        private Bitmap grabbed;
        private string captureFile;
        private int brightness;

        public bool Message(int msg, int wParam, string lParam)
        {
            if (msg == MyVideo.WM_CAP_DRIVER_CONNECT)
            {
                string file = Environment.GetEnvironmentVariable("CANERAMAN_CAMERA");
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                    return false;
                camera = new Bitmap(file);
                return true;
            }
            if (camera == null)
                return false;
            switch (msg)
            {
                case MyVideo.WM_CAP_DRIVER_DISCONNECT:
                    camera = null;
                    Image = null;
                    return true;
                case MyVideo.WM_CAP_SET_PREVIEW:
                    Image = wParam != 0 ? Frame() : null;
                    return true;
                case MyVideo.WM_CAP_SET_PREVIEWRATE:
                    //静止的图片无需按帧率刷新，预览在设置改变时刷新
                    return true;
                case MyVideo.WM_CAP_GRAB_FRAME:
                    grabbed = Frame();
                    return true;
                case MyVideo.WM_CAP_SAVEDIB:
                    if (grabbed == null)
                        return false;
                    grabbed.Save(lParam, ImageFormat.Bmp);
                    return true;
                case MyVideo.WM_CAP_DLG_VIDEOSOURCE:
                    TrackBar tb = new TrackBar();
                    tb.Minimum = -100;
                    tb.Maximum = 100;
                    tb.TickFrequency = 10;
                    tb.Value = brightness;
                    if (Dialog("视频源 - 亮度", tb))
                        brightness = tb.Value;
                    break;
                case MyVideo.WM_CAP_DLG_VIDEOFORMAT:
                    ComboBox cb = new ComboBox();
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    cb.Items.AddRange(new object[] { "320x240", "640x480" });
                    cb.SelectedItem = FrameSize.Width + "x" + FrameSize.Height;
                    if (Dialog("视频格式 - 图像大小", cb) && cb.SelectedItem != null)
                    {
                        string[] wh = cb.Text.Split('x');
                        FrameSize = new Size(int.Parse(wh[0]), int.Parse(wh[1]));
                    }
                    break;
                case MyVideo.WM_CAP_FILE_SET_CAPTURE_FILEA:
                    captureFile = lParam;
                    return true;
                // The real WM_CAP_SEQUENCE records AVI video until stopped. This stub writes one
                // still frame as a bitmap at once, and its WM_CAP_STOP does nothing.
                case MyVideo.WM_CAP_SEQUENCE:
                    Frame().Save(captureFile, ImageFormat.Bmp);
                    return true;
                case MyVideo.WM_CAP_STOP:
                    return true;
                default:
                    return false;
            }
            if (Image != null)
                Image = Frame();
            return true;
        }

        //一帧：图片缩放到帧大小，加上亮度
        private Bitmap Frame()
        {
            float b = brightness / 100f;
            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(new ColorMatrix(new float[][] {
                new float[] { 1, 0, 0, 0, 0 }, new float[] { 0, 1, 0, 0, 0 }, new float[] { 0, 0, 1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 }, new float[] { b, b, b, 0, 1 } }));
            Bitmap frame = new Bitmap(FrameSize.Width, FrameSize.Height);
            using (Graphics g = Graphics.FromImage(frame))
                g.DrawImage(camera, new Rectangle(Point.Empty, FrameSize), 0, 0, camera.Width, camera.Height, GraphicsUnit.Pixel, ia);
            return frame;
        }

        //驱动的对话框：一个设置和“确定”按钮
        private static bool Dialog(string title, Control setting)
        {
            using (Form f = new Form())
            {
                Button ok = new Button();
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                setting.SetBounds(12, 12, 200, setting.Height);
                ok.Location = new Point(224, 12);
                f.Text = title;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ClientSize = new Size(ok.Right + 12, Math.Max(setting.Bottom, ok.Bottom) + 12);
                f.AcceptButton = ok;
                f.Controls.Add(setting);
                f.Controls.Add(ok);
                return f.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
