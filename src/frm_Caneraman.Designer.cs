namespace Caneraman
{
    partial class frm_Caneraman
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Caneraman));
            this.btn_OpenVideo = new System.Windows.Forms.Button();
            this.btn_ColseVideo = new System.Windows.Forms.Button();
            this.btn_SavePicture = new System.Windows.Forms.Button();
            this.btn_StopKinescope = new System.Windows.Forms.Button();
            this.btn_Kinescope = new System.Windows.Forms.Button();
            this.btn_OpenProperty = new System.Windows.Forms.Button();
            this.btn_OpenPath = new System.Windows.Forms.Button();
            this.txt_Path = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Del = new System.Windows.Forms.Button();
            this.lv_PhotoName = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_OpenImgSize = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmb_BlackImgType = new System.Windows.Forms.ComboBox();
            this.lv_BlackImg = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btn_About = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_Defer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmb_Skin = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OpenVideo
            // 
            this.btn_OpenVideo.Location = new System.Drawing.Point(0, 3);
            this.btn_OpenVideo.Name = "btn_OpenVideo";
            this.btn_OpenVideo.Size = new System.Drawing.Size(75, 23);
            this.btn_OpenVideo.TabIndex = 1;
            this.btn_OpenVideo.Text = "打开";
            this.btn_OpenVideo.UseVisualStyleBackColor = true;
            this.btn_OpenVideo.Click += new System.EventHandler(this.btn_OpenVideo_Click);
            // 
            // btn_ColseVideo
            // 
            this.btn_ColseVideo.Location = new System.Drawing.Point(73, 3);
            this.btn_ColseVideo.Name = "btn_ColseVideo";
            this.btn_ColseVideo.Size = new System.Drawing.Size(75, 23);
            this.btn_ColseVideo.TabIndex = 2;
            this.btn_ColseVideo.Text = "关闭";
            this.btn_ColseVideo.UseVisualStyleBackColor = true;
            this.btn_ColseVideo.Click += new System.EventHandler(this.btn_ColseVideo_Click);
            // 
            // btn_SavePicture
            // 
            this.btn_SavePicture.Location = new System.Drawing.Point(279, 284);
            this.btn_SavePicture.Name = "btn_SavePicture";
            this.btn_SavePicture.Size = new System.Drawing.Size(71, 50);
            this.btn_SavePicture.TabIndex = 5;
            this.btn_SavePicture.Text = "照相";
            this.btn_SavePicture.UseVisualStyleBackColor = true;
            this.btn_SavePicture.Click += new System.EventHandler(this.btn_SavePicture_Click);
            // 
            // btn_StopKinescope
            // 
            this.btn_StopKinescope.Location = new System.Drawing.Point(73, 22);
            this.btn_StopKinescope.Name = "btn_StopKinescope";
            this.btn_StopKinescope.Size = new System.Drawing.Size(75, 23);
            this.btn_StopKinescope.TabIndex = 7;
            this.btn_StopKinescope.Text = "结束录像";
            this.btn_StopKinescope.UseVisualStyleBackColor = true;
            this.btn_StopKinescope.Click += new System.EventHandler(this.btn_StopKinescope_Click);
            // 
            // btn_Kinescope
            // 
            this.btn_Kinescope.Location = new System.Drawing.Point(0, 22);
            this.btn_Kinescope.Name = "btn_Kinescope";
            this.btn_Kinescope.Size = new System.Drawing.Size(75, 23);
            this.btn_Kinescope.TabIndex = 6;
            this.btn_Kinescope.Text = "开始录像";
            this.btn_Kinescope.UseVisualStyleBackColor = true;
            this.btn_Kinescope.Click += new System.EventHandler(this.btn_Kinescope_Click);
            // 
            // btn_OpenProperty
            // 
            this.btn_OpenProperty.Location = new System.Drawing.Point(29, 284);
            this.btn_OpenProperty.Name = "btn_OpenProperty";
            this.btn_OpenProperty.Size = new System.Drawing.Size(92, 20);
            this.btn_OpenProperty.TabIndex = 9;
            this.btn_OpenProperty.Text = "色度亮度调整";
            this.btn_OpenProperty.UseVisualStyleBackColor = true;
            this.btn_OpenProperty.Click += new System.EventHandler(this.btn_OpenProperty_Click);
            // 
            // btn_OpenPath
            // 
            this.btn_OpenPath.Location = new System.Drawing.Point(265, 255);
            this.btn_OpenPath.Name = "btn_OpenPath";
            this.btn_OpenPath.Size = new System.Drawing.Size(85, 23);
            this.btn_OpenPath.TabIndex = 11;
            this.btn_OpenPath.Text = "修改照片路径";
            this.btn_OpenPath.UseVisualStyleBackColor = true;
            this.btn_OpenPath.Click += new System.EventHandler(this.btn_OpenPath_Click);
            // 
            // txt_Path
            // 
            this.txt_Path.BackColor = System.Drawing.SystemColors.Info;
            this.txt_Path.Enabled = false;
            this.txt_Path.Location = new System.Drawing.Point(29, 257);
            this.txt_Path.Name = "txt_Path";
            this.txt_Path.Size = new System.Drawing.Size(230, 21);
            this.txt_Path.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImage = Caneraman.Properties.Resources.skin;
            this.groupBox1.Controls.Add(this.btn_Del);
            this.groupBox1.Controls.Add(this.lv_PhotoName);
            this.groupBox1.Location = new System.Drawing.Point(502, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 274);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "已拍照片";
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(32, 248);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(75, 23);
            this.btn_Del.TabIndex = 19;
            this.btn_Del.Text = "删除";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // lv_PhotoName
            // 
            this.lv_PhotoName.BackColor = System.Drawing.SystemColors.Info;
            this.lv_PhotoName.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lv_PhotoName.HideSelection = false;
            this.lv_PhotoName.Location = new System.Drawing.Point(7, 14);
            this.lv_PhotoName.MultiSelect = false;
            this.lv_PhotoName.Name = "lv_PhotoName";
            this.lv_PhotoName.Size = new System.Drawing.Size(121, 233);
            this.lv_PhotoName.TabIndex = 15;
            this.lv_PhotoName.UseCompatibleStateImageBehavior = false;
            this.lv_PhotoName.View = System.Windows.Forms.View.Details;
            this.lv_PhotoName.SelectedIndexChanged += new System.EventHandler(this.lv_PhotoName_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "照片名";
            this.columnHeader2.Width = 115;
            // 
            // btn_OpenImgSize
            // 
            this.btn_OpenImgSize.Location = new System.Drawing.Point(137, 285);
            this.btn_OpenImgSize.Name = "btn_OpenImgSize";
            this.btn_OpenImgSize.Size = new System.Drawing.Size(75, 20);
            this.btn_OpenImgSize.TabIndex = 16;
            this.btn_OpenImgSize.Text = "图像调整";
            this.btn_OpenImgSize.UseVisualStyleBackColor = true;
            this.btn_OpenImgSize.Click += new System.EventHandler(this.btn_OpenImgSize_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.BackgroundImage = Caneraman.Properties.Resources.skin;
            this.groupBox2.Controls.Add(this.cmb_BlackImgType);
            this.groupBox2.Controls.Add(this.lv_BlackImg);
            this.groupBox2.Location = new System.Drawing.Point(362, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(134, 274);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "相框图片";
            // 
            // cmb_BlackImgType
            // 
            this.cmb_BlackImgType.BackColor = System.Drawing.SystemColors.Info;
            this.cmb_BlackImgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_BlackImgType.FormattingEnabled = true;
            this.cmb_BlackImgType.Location = new System.Drawing.Point(6, 248);
            this.cmb_BlackImgType.Name = "cmb_BlackImgType";
            this.cmb_BlackImgType.Size = new System.Drawing.Size(122, 20);
            this.cmb_BlackImgType.TabIndex = 25;
            this.cmb_BlackImgType.SelectedIndexChanged += new System.EventHandler(this.cmb_BlackImgType_SelectedIndexChanged);
            // 
            // lv_BlackImg
            // 
            this.lv_BlackImg.BackColor = System.Drawing.SystemColors.Info;
            this.lv_BlackImg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv_BlackImg.Location = new System.Drawing.Point(6, 14);
            this.lv_BlackImg.MultiSelect = false;
            this.lv_BlackImg.Name = "lv_BlackImg";
            this.lv_BlackImg.Size = new System.Drawing.Size(121, 233);
            this.lv_BlackImg.TabIndex = 14;
            this.lv_BlackImg.UseCompatibleStateImageBehavior = false;
            this.lv_BlackImg.View = System.Windows.Forms.View.Details;
            this.lv_BlackImg.SelectedIndexChanged += new System.EventHandler(this.lv_BlackImg_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "相框名";
            this.columnHeader1.Width = 102;
            // 
            // btn_About
            // 
            this.btn_About.Location = new System.Drawing.Point(471, 308);
            this.btn_About.Name = "btn_About";
            this.btn_About.Size = new System.Drawing.Size(75, 23);
            this.btn_About.TabIndex = 20;
            this.btn_About.Text = "关于";
            this.btn_About.UseVisualStyleBackColor = true;
            this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_OpenVideo);
            this.panel2.Controls.Add(this.btn_ColseVideo);
            this.panel2.Controls.Add(this.btn_Kinescope);
            this.panel2.Controls.Add(this.btn_StopKinescope);
            this.panel2.Location = new System.Drawing.Point(1, 397);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 48);
            this.panel2.TabIndex = 21;
            this.panel2.Visible = false;
            // 
            // txt_Defer
            // 
            this.txt_Defer.BackColor = System.Drawing.SystemColors.Info;
            this.txt_Defer.Location = new System.Drawing.Point(162, 310);
            this.txt_Defer.Name = "txt_Defer";
            this.txt_Defer.Size = new System.Drawing.Size(39, 21);
            this.txt_Defer.TabIndex = 22;
            this.txt_Defer.Text = "0";
            this.txt_Defer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(137, 316);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "延迟       秒";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmb_Skin
            // 
            this.cmb_Skin.BackColor = System.Drawing.SystemColors.Info;
            this.cmb_Skin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Skin.FormattingEnabled = true;
            this.cmb_Skin.Location = new System.Drawing.Point(30, 313);
            this.cmb_Skin.Name = "cmb_Skin";
            this.cmb_Skin.Size = new System.Drawing.Size(91, 20);
            this.cmb_Skin.TabIndex = 24;
            this.cmb_Skin.SelectedIndexChanged += new System.EventHandler(this.cmb_Skin_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(29, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 240);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // frm_Caneraman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Caneraman.Properties.Resources.skin;
            this.ClientSize = new System.Drawing.Size(644, 340);
            this.Controls.Add(this.cmb_Skin);
            this.Controls.Add(this.txt_Defer);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btn_About);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_OpenImgSize);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txt_Path);
            this.Controls.Add(this.btn_OpenPath);
            this.Controls.Add(this.btn_OpenProperty);
            this.Controls.Add(this.btn_SavePicture);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_Caneraman";
            this.Text = "小巧大头贴(免费版)";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Shown += new System.EventHandler(this.frm_Caneraman_Shown);
            this.LocationChanged += new System.EventHandler(this.frm_Caneraman_LocationChanged);
            this.Load += new System.EventHandler(this.frm_Caneraman_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_OpenVideo;
        private System.Windows.Forms.Button btn_ColseVideo;
        private System.Windows.Forms.Button btn_SavePicture;
        private System.Windows.Forms.Button btn_StopKinescope;
        private System.Windows.Forms.Button btn_Kinescope;
        private System.Windows.Forms.Button btn_OpenProperty;
        private System.Windows.Forms.Button btn_OpenPath;
        private System.Windows.Forms.TextBox txt_Path;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_OpenImgSize;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lv_BlackImg;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView lv_PhotoName;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_About;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_Defer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cmb_Skin;
        private System.Windows.Forms.ComboBox cmb_BlackImgType;
    }
}
