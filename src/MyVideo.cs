/*
 * Wraps a Video for Windows capture window. The constructor only stores the parent handle and
 * size. StartWebCam creates the child capture window and connects the driver, and each other
 * camera method sends one or two WM_CAP_* messages to the saved handle. That handle, lwndC, is set
 * only by StartWebCam, so the other methods rely on it having run first; before that they send to
 * a zero handle. Only the driver connect's result is checked. PlaySounds stands apart from the
 * camera.
 */
using System;
using System.Media;

namespace Caneraman
{
    //摄像头：Video for Windows 的捕获窗口
    public class MyVideo
    {
        //Video for Windows 的窗口样式和消息
        public const int WM_USER = 0x400;
        public const int WS_CHILD = 0x40000000;
        public const int WS_VISIBLE = 0x10000000;
        /// <summary>
        /// Capture messages are numbered up from WM_USER. For example, WM_CAP_DRIVER_CONNECT is
        /// 0x400 + 10 = 0x40A.
        /// </summary>
        public const int WM_CAP_START = WM_USER;
        public const int WM_CAP_DRIVER_CONNECT = WM_CAP_START + 10;
        public const int WM_CAP_DRIVER_DISCONNECT = WM_CAP_START + 11;
        public const int WM_CAP_FILE_SET_CAPTURE_FILEA = WM_CAP_START + 20;
        public const int WM_CAP_SAVEDIB = WM_CAP_START + 25;
        public const int WM_CAP_DLG_VIDEOFORMAT = WM_CAP_START + 41;
        public const int WM_CAP_DLG_VIDEOSOURCE = WM_CAP_START + 42;
        public const int WM_CAP_SET_PREVIEW = WM_CAP_START + 50;
        public const int WM_CAP_SET_PREVIEWRATE = WM_CAP_START + 52;
        public const int WM_CAP_GRAB_FRAME = WM_CAP_START + 60;
        public const int WM_CAP_SEQUENCE = WM_CAP_START + 62;
        public const int WM_CAP_STOP = WM_CAP_START + 68;

        private IntPtr lwndC;       //捕获窗口句柄
        private IntPtr mControlPtr; //父窗口句柄
        private int mWidth;
        private int mHeight;

        public MyVideo(IntPtr handle, int width, int height)
        {
            mControlPtr = handle;
            mWidth = width;
            mHeight = height;
        }

        //打开摄像头，没有驱动连接时返回 false
        public bool StartWebCam()
        {
            // A new window is made on every call, at (0,0) inside the parent with the
            // constructor's size. lwndC keeps it even if the driver then fails to connect.
            lwndC = VfwApi.capCreateCaptureWindowA("", WS_CHILD | WS_VISIBLE, 0, 0, mWidth, mHeight, mControlPtr, 0);
            if (VfwApi.SendMessage(lwndC, WM_CAP_DRIVER_CONNECT, 0, 0) == 0)
                return false;
            // The preview rate is in milliseconds per frame, so 66 gives about 15 frames a second.
            // Preview is only switched on after the connect succeeded.
            VfwApi.SendMessage(lwndC, WM_CAP_SET_PREVIEWRATE, 66, 0);
            VfwApi.SendMessage(lwndC, WM_CAP_SET_PREVIEW, 1, 0);
            return true;
        }

        //关闭摄像头
        public void CloseWebCam()
        {
            VfwApi.SendMessage(lwndC, WM_CAP_DRIVER_DISCONNECT, 0, 0);
        }

        //视频源对话框（色度亮度）
        public void OpenProperty()
        {
            VfwApi.SendMessage(lwndC, WM_CAP_DLG_VIDEOSOURCE, 0, 0);
        }

        //视频格式对话框（图像大小）
        public void OpenImgSize()
        {
            VfwApi.SendMessage(lwndC, WM_CAP_DLG_VIDEOFORMAT, 0, 0);
        }

        //抓图，存为 DIB
        public void GrabImage(string path)
        {
            // The frame must be grabbed first, because WM_CAP_SAVEDIB writes the last grabbed
            // frame to path as a bitmap.
            VfwApi.SendMessage(lwndC, WM_CAP_GRAB_FRAME, 0, 0);
            VfwApi.SendMessage(lwndC, WM_CAP_SAVEDIB, 0, path);
        }

        //录像
        public void Kinescope(string path)
        {
            // The capture file must be named before WM_CAP_SEQUENCE starts capturing into it.
            // StopKinescope ends the capture.
            VfwApi.SendMessage(lwndC, WM_CAP_FILE_SET_CAPTURE_FILEA, 0, path);
            VfwApi.SendMessage(lwndC, WM_CAP_SEQUENCE, 0, 0);
        }

        //停止录像
        public void StopKinescope()
        {
            VfwApi.SendMessage(lwndC, WM_CAP_STOP, 0, 0);
        }

        //播放声音，不等它放完
        public void PlaySounds(string path)
        {
            SoundPlayer sp = new SoundPlayer(path);
            sp.Play();
        }
    }
}
