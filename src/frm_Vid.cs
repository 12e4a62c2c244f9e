/*
 * Each load creates a new frm_Caneraman and shows it modeless with this form as owner, so it is
 * minimized and closed together with this form.
 */
using System;
using System.Windows.Forms;

namespace Caneraman
{
    //视频窗体：主窗体的所有者，其 pictureBox1 显示摄像头画面
    public partial class frm_Vid : Form
    {
        public frm_Vid()
        {
            InitializeComponent();
        }

        private void frm_Vid_Load(object sender, EventArgs e)
        {
            frm_Caneraman f = new frm_Caneraman();
            f.Show(this);
        }
    }
}
