using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTor
{
    public class Form_MIX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MIX));
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip3
            // 
            this.toolStrip3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton6,
            this.toolStripButton4,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripButton7,
            this.toolStripSeparator4,
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripSeparator2,
            this.toolStripButton5,
            this.toolStripSeparator3,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripLabel1});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Padding = new System.Windows.Forms.Padding(0, 5, 1, 5);
            this.toolStrip3.Size = new System.Drawing.Size(1247, 41);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(121, 28);
            this.toolStripButton6.Text = "فیلمهای آماده";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(59, 28);
            this.toolStripButton4.Text = "Edit";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(74, 28);
            this.toolStripButton2.Text = "Select";
            this.toolStripButton2.ToolTipText = "انتخاب پیکسل";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(91, 28);
            this.toolStripButton7.Text = "Deselect";
            this.toolStripButton7.ToolTipText = "حذف پیکسل";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(75, 28);
            this.toolStripButton1.Text = "Group";
            this.toolStripButton1.ToolTipText = "ایجاد گروه ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(91, 28);
            this.toolStripButton3.Text = "Ungroup";
            this.toolStripButton3.ToolTipText = "حذف گروه";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(106, 28);
            this.toolStripButton5.Text = "MaxFrame";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(62, 28);
            this.toolStripButton8.Text = "Play";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(65, 28);
            this.toolStripButton9.Text = "Stop";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(100, 28);
            this.toolStripLabel1.Text = "toolStripLabel1";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 409);
            this.hScrollBar1.Maximum = 300;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1005, 23);
            this.hScrollBar1.TabIndex = 0;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(1005, 0);
            this.vScrollBar1.Maximum = 300;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(19, 432);
            this.vScrollBar1.TabIndex = 0;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1247, 496);
            this.panel3.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel2);
            this.panel7.Controls.Add(this.panel4);
            this.panel7.Controls.Add(this.toolStrip3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1247, 496);
            this.panel7.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.hScrollBar1);
            this.panel2.Controls.Add(this.vScrollBar1);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(223, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 455);
            this.panel2.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Silver;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1005, 409);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 432);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1024, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 41);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(223, 455);
            this.panel4.TabIndex = 2;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(223, 455);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.button1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 496);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1247, 56);
            this.panel5.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(581, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(89, 40);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form_MIX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1247, 552);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel5);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.MinimizeBox = false;
            this.Name = "Form_MIX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_MIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_Effect_Load);
            this.SizeChanged += new System.EventHandler(this.Form_Effect_SizeChanged);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        private System.IO.MemoryStream ms;
        private System.Drawing.Graphics g_back;
        private System.Drawing.Bitmap bm_Back;
        private System.Drawing.Graphics g_screen;
        public System.Drawing.Bitmap bm_screen;
        public System.Drawing.Point Offset_bm_screen;
        public System.Drawing.Bitmap bm_Move;
        private System.Drawing.Graphics g_bm_Move;
        public System.Drawing.Rectangle CadrDisp;
        public project Prj;

        public string dir_Work = "";
        public string dir = "";
        public string DIR_Mix = "";
        public int MAX_Frame = 100;
        public int Curent_Frame = 0;
        public int State_Frame = 0;
        public prjselect[] PS = new prjselect[10000];
        public int PS_index = -1;
        public int Zoom = 10;
        #region all structure
        public struct Function
        {
            public int Code;
            public System.Drawing.Color Col_0;
            public System.Drawing.Color Col_1;
            public System.Drawing.Color Col_2;
            public System.Drawing.Color Col_3;
            public System.Drawing.Color Col_4;
            public int Fram_Start;
            public int Fram_Stop;
        }
        private struct Mouse_change
        {
            public string Mode;//"Select","DeSelect"
            public System.Drawing.Size size;
            public string Buttons; //Buttons chack
            public int hScrollBar1_start;
            public int vScrollBar1_start;
            public System.Drawing.Point temp_loc1;
            public System.Drawing.Rectangle Cadr;
            public bool Avtive;
            public System.Drawing.Point Start;
            public System.Drawing.Point Stop;
        }
        public struct prjselect
        {
            public System.Drawing.Rectangle[] rect;
            public string FilmDIR;
            public int Lenth;
            public  System.Drawing.Rectangle CadrDisp;//frame اندازه ویدئو در صفحه نمایش  نسبت بهبردار
            public  System.Drawing.Rectangle CadrSource;//مستطیل ویدئو در فایلم فیلمبرداری
        }
        public struct project
        {
            public int Width;
            public int Height;
        }
        #endregion
        public Function Func;
        private Mouse_change Mouse;
        public Form_MIX()
        {
            InitializeComponent();
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            timer1.Stop();
            if (e.Delta > 0)
            {
                Zoom++;
            }
            if (e.Delta < 0)
            {
                if (Zoom > 1) { Zoom--; }
            }
            Update_BackgroundImage();
        }
        private void Form_Effect_Load(object sender, EventArgs e)
        {
            Mouse.Mode = "Select";

            Func.Fram_Start = 0;
            Func.Fram_Stop = MAX_Frame;
            Func.Col_0 = System.Drawing.Color.Green;
            Func.Col_1 = System.Drawing.Color.White;
            Func.Col_2 = System.Drawing.Color.Red;

            bm_screen = new System.Drawing.Bitmap(Prj.Width, Prj.Height);
            if (System.IO.File.Exists(DIR_Mix))
            {
                MIX_OPEN_mix(DIR_Mix);
            }

            Update_SizeChanged();
            Update_BackgroundImage();
            Update_pictureBox2();
        }
        //******************************************************************** timer1
        private void timer1_Tick(object sender, EventArgs e)
        {
            Play(Curent_Frame).Dispose();
            toolStripLabel1.Text = Curent_Frame.ToString();

            Curent_Frame++;
            if (Curent_Frame >= MAX_Frame) { Curent_Frame = 0; }
        }
        //******************************************************************** button1
        private void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            if (PS[0].FilmDIR != null)
            {
               
                if (System.IO.File.Exists(dir))
                {
                    System.IO.File.Delete(dir);
                }
                toolStrip3.Enabled = false;
                Film_Conver_QPF();
                MIX_SAVE_mix();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else { MessageBox.Show("لطفا فیلم را اضافه کنید"); }
        }
        //******************************************************************** MIX_SAVE
        private void MIX_SAVE_mix()
        {


            if (System.IO.File.Exists(DIR_Mix))
            {
                System.IO.File.Delete(DIR_Mix);
            }
            System.IO.BinaryWriter fs_mix = new System.IO.BinaryWriter(System.IO.File.Open(DIR_Mix, System.IO.FileMode.CreateNew));
            char[] chartemp = new char[100];
            int lenthchar = 0;

            fs_mix.Write(1);//mix version
            for (int F = 0; F < 1000; F++)
            {
                fs_mix.Write(PS[F].CadrDisp.X);
                fs_mix.Write(PS[F].CadrDisp.Y);
                fs_mix.Write(PS[F].CadrDisp.Width);
                fs_mix.Write(PS[F].CadrDisp.Height);
                fs_mix.Write(PS[F].CadrSource.X);
                fs_mix.Write(PS[F].CadrSource.Y);
                fs_mix.Write(PS[F].CadrSource.Width);
                fs_mix.Write(PS[F].CadrSource.Height);
                fs_mix.Write(PS[F].Lenth);

                if (PS[F].rect != null)
                {
                    lenthchar = PS[F].rect.Length;
                    fs_mix.Write(lenthchar);
                    for (int X = 0; X < lenthchar; X++)
                    {
                        fs_mix.Write(PS[F].rect[X].X);
                        fs_mix.Write(PS[F].rect[X].Y);
                        fs_mix.Write(PS[F].rect[X].Width);
                        fs_mix.Write(PS[F].rect[X].Height);
                    }

                }
                else { fs_mix.Write(0); }

                if (PS[F].FilmDIR != null)
                {
                    chartemp = PS[F].FilmDIR.ToCharArray();
                    fs_mix.Write(chartemp.Length);
                    fs_mix.Write(chartemp);
                }
                else { fs_mix.Write(0); }
            }
            fs_mix.Close();
        }
        //******************************************************************** MIX_OPEN
        private void MIX_OPEN_mix(string direct)
        {
            System.IO.BinaryReader fs_mix = new System.IO.BinaryReader(System.IO.File.Open(direct, System.IO.FileMode.Open));
            int version = fs_mix.ReadInt32();
            char[] c = new char[100];
            int lenth = 0;
            for (int F = 0, i = 0; F < 1000; F++)
            {
                PS[F].CadrDisp.X = fs_mix.ReadInt32();
                PS[F].CadrDisp.Y = fs_mix.ReadInt32();
                PS[F].CadrDisp.Width = fs_mix.ReadInt32();
                PS[F].CadrDisp.Height = fs_mix.ReadInt32();
                PS[F].CadrSource.X = fs_mix.ReadInt32();
                PS[F].CadrSource.Y = fs_mix.ReadInt32();
                PS[F].CadrSource.Width = fs_mix.ReadInt32();
                PS[F].CadrSource.Height = fs_mix.ReadInt32();
                PS[F].Lenth = fs_mix.ReadInt32();

                i = fs_mix.ReadInt32(); //lenth
                if (i > 0)
                {
                    PS[F].rect = new System.Drawing.Rectangle[i];
                    for (int X = 0; X < i; X++)
                    {
                        PS[F].rect[X].X= fs_mix.ReadInt32();
                        PS[F].rect[X].Y = fs_mix.ReadInt32();
                        PS[F].rect[X].Width = fs_mix.ReadInt32();
                        PS[F].rect[X].Height = fs_mix.ReadInt32();
                    }
                }
                lenth = fs_mix.ReadInt32();
                if (lenth != 0)
                {
                    c = fs_mix.ReadChars(lenth);
                    PS[F].FilmDIR = new string(c, 0, lenth);
                }
            }
            fs_mix.Close();

            Update_MaxFrame();
            Update_pictureBox2();
        }
        private void Update_BackgroundImage()
        {
            if (g_back != null) { g_back.Dispose(); }
            g_back = System.Drawing.Graphics.FromImage(bm_Back);
            g_back.Clear(System.Drawing.Color.Black);

            int hs = -hScrollBar1.Value;
            int vs= -vScrollBar1.Value;

            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.FromArgb(100,100,100)))
            {
                g_back.FillRectangle(brush, hs * Zoom + Zoom / 2, vs * Zoom + Zoom / 2, Prj.Width*Zoom, Prj.Height*Zoom);
            }

            // Cells are drawn where Play draws them: grouped cells white (the current group
            // yellow), the working selection green.
            for (int R = 0; R < 1000; R++)
            {
                if (PS[R].rect != null)
                {
                    for (int I = 0; I < PS[R].rect.Length; I++)
                    {
                        if (PS[R].rect[I].Width == 1)
                            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(R == PS_index ? Color.FromArgb(255, 255, 100) : Color.FromArgb(255, 255, 255)))
                            {
                                g_back.FillEllipse(brush, (PS[R].rect[I].X + hs) * Zoom + Zoom / 2, (PS[R].rect[I].Y + vs) * Zoom + Zoom / 2, Zoom - 2, Zoom - 2);
                            }
                    }
                }
            }
            for (int I = 0; I < DAT.Length; I++)
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.FromArgb(100, 255, 100)))
                {
                    g_back.FillEllipse(brush, (DAT[I].X + hs) * Zoom + Zoom / 2, (DAT[I].Y + vs) * Zoom + Zoom / 2, Zoom - 2, Zoom - 2);
                }
            }
            //************************Mouse.Start Mouse.Stop select rectangle
            if (Mouse.Avtive)
            {
                if (Mouse.Mode == "Select")
                {
                    using (Pen pen = new Pen(Brushes.White, 2))
                    {
                        g_back.DrawRectangle(pen, Mouse.Cadr);
                    }


                    //********************* Select Size Show *******************
                    g_back.FillRectangle(Brushes.White, new Rectangle(Mouse.Cadr.X + Mouse.Cadr.Width,
                          Mouse.Cadr.Y + Mouse.Cadr.Height - 20, 70, 20));
                    string text = (Mouse.Cadr.Width / Zoom).ToString() + " * " + (Mouse.Cadr.Height / Zoom).ToString();
                    using (Font font = new Font("tahoma", 10))
                    {
                        g_back.DrawString(text, font, System.Drawing.Brushes.Black,
                            new System.Drawing.Point(Mouse.Cadr.X + Mouse.Cadr.Width, Mouse.Cadr.Y + Mouse.Cadr.Height - 20));
                    }

                }
                if (Mouse.Mode == "DeSelect")
                {
                    using (Pen pen = new Pen(Brushes.Red, 2))
                    {
                        g_back.DrawRectangle(pen, Mouse.Cadr);
                    }

                    //********************* Select Size Show *******************
                    g_back.FillRectangle(Brushes.Red, new Rectangle(Mouse.Cadr.X + Mouse.Cadr.Width,
                          Mouse.Cadr.Y + Mouse.Cadr.Height - 20, 70, 20));
                    string text = (Mouse.Cadr.Width / Zoom).ToString() + " * " + (Mouse.Cadr.Height / Zoom).ToString();
                    using (Font font = new Font("tahoma", 10))
                    {
                        g_back.DrawString(text, font, System.Drawing.Brushes.Black,
                            new System.Drawing.Point(Mouse.Cadr.X + Mouse.Cadr.Width, Mouse.Cadr.Y + Mouse.Cadr.Height - 20));
                    }
                }
            }
            
            pictureBox1.BackgroundImage = bm_Back;
            pictureBox1.Refresh();
             
        }
        //********************* Size changed ***********************************
        private void Form_Effect_SizeChanged(object sender, EventArgs e)
        {
            Update_SizeChanged();
        }
        //********************* Size changed ***********************************
        private void Update_SizeChanged()
        {
            bm_Back = new System.Drawing.Bitmap(pictureBox1.Width, pictureBox1.Height);
            button1.Location = new Point((panel5.Width / 2) - (button1.Width / 2), (panel5.Height / 2) - (button1.Height / 2));
        }
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            Mouse.Avtive = true;
            if (e.Button == MouseButtons.Left)
            {
                Mouse.Buttons = "Left";
            }
            if (e.Button == MouseButtons.Right)
            {
                Mouse.Buttons = "Right";
                pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            if (e.Button == MouseButtons.Middle)
            {
                Mouse.Buttons = "Middle";
            }

            Mouse.Start.X = (e.X/Zoom+hScrollBar1.Value)*Zoom+Zoom/2;
            Mouse.Start.Y = (e.Y / Zoom + vScrollBar1.Value) * Zoom + Zoom / 2;

            
            Mouse.Cadr.X = e.X;
            Mouse.Cadr.Y = e.Y;
            Mouse.Cadr.Width = 0;
            Mouse.Cadr.Height = 0;

      
          Mouse.vScrollBar1_start = vScrollBar1.Value;
          Mouse.hScrollBar1_start = hScrollBar1.Value;

           int X = (e.X - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y = (e.Y - Zoom / 2) / Zoom + vScrollBar1.Value;
        }
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            Mouse.Stop.X = (e.X / Zoom + hScrollBar1.Value) * Zoom + Zoom / 2;
            Mouse.Stop.Y = (e.Y / Zoom + vScrollBar1.Value) * Zoom + Zoom / 2;
            //selectdraw frame
            if (Mouse.Avtive)
            {
             
               
                if (Mouse.Buttons == "Left")
                {
                    if (Mouse.Mode == "Select" || Mouse.Mode == "DeSelect")
                    {
                        int X = e.X + (hScrollBar1.Value * Zoom);
                        int Y = e.Y + (vScrollBar1.Value * Zoom);
                        DrowSelect(X, Y);
                        Update_BackgroundImage();
                    }
                }
            }
            //******************************************* move frame
            if (Mouse.Avtive)
            {
                if (Mouse.Buttons == "Right")
                {
                    int X = Mouse.Start.X - ((e.X / Zoom + Mouse.hScrollBar1_start) * Zoom);
                    int Y = Mouse.Start.Y - ((e.Y / Zoom + Mouse.vScrollBar1_start) * Zoom);
                    int X1 = X / Zoom + Mouse.hScrollBar1_start;
                    int Y1 = Y / Zoom + Mouse.vScrollBar1_start;
                    if (X1 >= 0 && X1 < 300) { hScrollBar1.Value = X1; }
                    if (Y1 >= 0 && Y1 < 300) { vScrollBar1.Value = Y1; }
                    Update_BackgroundImage();

           
                }
            }
        }
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (Mouse.Buttons == "Left" && Mouse.Avtive)
            {
                Mouse.Avtive = false;
                int Find_index;
                if (Mouse.Start != Mouse.Stop)
                {
                    Find_index = Block_Find(Mouse.Cadr);
                    if (Find_index == -1)
                    {
                        
                        if (PS_index > -1)
                        {
                            Point_DeSelectALL();
                        }
                        int X = e.X + (hScrollBar1.Value * Zoom);
                        int Y = e.Y + (vScrollBar1.Value * Zoom);
                        DrowSelect(X, Y);
                        //*******************************************************************     select Gruop
                        if (Mouse.Mode == "Select")
                        {
                            Points_Select(Mouse.Cadr);
                        }
                        //*******************************************************************     deselect Gruop
                        if (Mouse.Mode == "DeSelect")
                        {
                            Points_DeSelect(Mouse.Cadr);
                        }
                        PS_index = -1;
                    }
                    else
                    {
                        UpDate_Listbox1(Find_index);
                        PS_index = Find_index;
                    }
                    Update_BackgroundImage();
                    Update_pictureBox2();
                }
                else
                {
                    Mouse.Cadr.Width = Zoom;
                    Mouse.Cadr.Height = Zoom;
                    if (Points_Find(Mouse.Cadr))
                    {
                        Find_index = Block_Find(Mouse.Cadr);
                        if (Find_index == -1)
                        {
                            if (PS_index > -1)
                            {
                                Point_DeSelectALL();
                            }
                            if (Mouse.Mode == "Select")
                            {
                                Points_Select(Mouse.Cadr);
                            }
                            //*******************************************************************     deselect Gruop
                            if (Mouse.Mode == "DeSelect")
                            {
                                Points_DeSelect(Mouse.Cadr);
                            }
                            PS_index = -1;
                        }
                        else
                        {
                            UpDate_Listbox1(Find_index);
                            PS_index = Find_index;
                        }
                        
                    }
                    else
                    {
                        Point_DeSelectALL();
                    }
                    Update_BackgroundImage();
                    Update_pictureBox2();

                }
            }
            if (Mouse.Buttons == "Right")
            {
                if (pictureBox1.Cursor == System.Windows.Forms.Cursors.Hand) { pictureBox1.Cursor = System.Windows.Forms.Cursors.Default; }
            }
            Mouse.Avtive = false;
            Update_BackgroundImage();
        }
        private void DrowSelect(int ex,int ey)
        {
            Mouse.size = new System.Drawing.Size(Math.Abs(ex - Mouse.Start.X), Math.Abs(ey - Mouse.Start.Y));
            Mouse.size = new Size((Mouse.size.Width / Zoom) * Zoom, (Mouse.size.Height / Zoom) * Zoom);
            if (ex > Mouse.Start.X && ey > Mouse.Start.Y)
            {
                Mouse.temp_loc1 = new System.Drawing.Point(Mouse.Start.X, Mouse.Start.Y);
            }
            if (ex < Mouse.Start.X && ey < Mouse.Start.Y)
            {
                Mouse.temp_loc1 = new System.Drawing.Point(ex, ey);
            }
            if (ex > Mouse.Start.X && ey < Mouse.Start.Y)
            {
                Mouse.temp_loc1 = new System.Drawing.Point(Mouse.Start.X, ey);
            }
            if (ex < Mouse.Start.X && ey > Mouse.Start.Y)
            {
                Mouse.temp_loc1 = new System.Drawing.Point(ex, Mouse.Start.Y);
            }
  
            Mouse.Cadr = new Rectangle(Mouse.temp_loc1.X-(hScrollBar1.Value* Zoom), Mouse.temp_loc1.Y - (vScrollBar1.Value* Zoom), 
                Mouse.size.Width, Mouse.size.Height);
        }
        private int Block_Find(System.Drawing.Rectangle rec)
        {
            int find_index = -1;
            int temp = 0;
            
            Mouse.vScrollBar1_start = vScrollBar1.Value;
            Mouse.hScrollBar1_start = hScrollBar1.Value;
            int X = (rec.X - Zoom/2) / Zoom + hScrollBar1.Value;
            int Y = (rec.Y - Zoom / 2) / Zoom + vScrollBar1.Value;
            int X1 = (rec.X + rec.Width - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y1 = (rec.Y + rec.Height - Zoom / 2) / Zoom + vScrollBar1.Value;

            for (int R = 0; R < 1000; R++)
            {
                if (PS[R].rect != null)
                {
                    for (int I = 0; I < PS[R].rect.Length; I++)
                    {
                        if (PS[R].rect[I].X >= X)
                        {
                            if (PS[R].rect[I].X < X1)
                            {
                                if (PS[R].rect[I].Y >= Y)
                                {
                                    if (PS[R].rect[I].Y < Y1)
                                    {
                                        if (PS[R].rect[I].Width == 1)
                                        {

                                            find_index = R;
                                            R = 1000; break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return find_index;
        }
        private bool Points_Find(System.Drawing.Rectangle rec)
        {
            bool BF = false;
            int temp = 0;

            Mouse.vScrollBar1_start = vScrollBar1.Value;
            Mouse.hScrollBar1_start = hScrollBar1.Value;
            int X = (rec.X - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y = (rec.Y - Zoom / 2) / Zoom + vScrollBar1.Value;
            int X1 = (rec.X + rec.Width - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y1 = (rec.Y + rec.Height - Zoom / 2) / Zoom + vScrollBar1.Value;
            // Every grid cell of the plan is a pixel, so a cell of the range inside the plan is a find.
            if (X < X1 && Y < Y1 && X1 > 0 && Y1 > 0 && X < Prj.Width && Y < Prj.Height)
            {
                BF = true;
            }
            return BF;
        }
        private void Points_Select(System.Drawing.Rectangle rec)
        {
            int temp = 0;
            Mouse.vScrollBar1_start = vScrollBar1.Value;
            Mouse.hScrollBar1_start = hScrollBar1.Value;
            int X = (rec.X - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y = (rec.Y - Zoom / 2) / Zoom + vScrollBar1.Value;
            int X1 = (rec.X + rec.Width - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y1 = (rec.Y + rec.Height - Zoom / 2) / Zoom + vScrollBar1.Value;

            // Each cell of the range inside the plan joins the working selection DAT once, as
            // Rectangle(x, y, 1, 1): Width 1 marks a selected cell, as Play reads it.
            bool[,] map = new bool[Math.Max(Prj.Width, 1), Math.Max(Prj.Height, 1)];
            for (int f = 0; f < DAT.Length; f++)
            {
                if (DAT[f].X >= 0 && DAT[f].X < Prj.Width && DAT[f].Y >= 0 && DAT[f].Y < Prj.Height)
                {
                    map[DAT[f].X, DAT[f].Y] = true;
                }
            }
            System.Collections.Generic.List<Rectangle> list = new System.Collections.Generic.List<Rectangle>(DAT);
            for (int x = Math.Max(X, 0); x < Math.Min(X1, Prj.Width); x++)
            {
                for (int y = Math.Max(Y, 0); y < Math.Min(Y1, Prj.Height); y++)
                {
                    if (!map[x, y])
                    {
                        map[x, y] = true;
                        list.Add(new Rectangle(x, y, 1, 1));
                    }
                }
            }
            DAT = list.ToArray();
        }
        private void Points_DeSelect(System.Drawing.Rectangle rec)
        {
            int temp = 0;
            Mouse.vScrollBar1_start = vScrollBar1.Value;
            Mouse.hScrollBar1_start = hScrollBar1.Value;
            int X = (rec.X - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y = (rec.Y - Zoom / 2) / Zoom + vScrollBar1.Value;
            int X1 = (rec.X + rec.Width - Zoom / 2) / Zoom + hScrollBar1.Value;
            int Y1 = (rec.Y + rec.Height - Zoom / 2) / Zoom + vScrollBar1.Value;
            // The cells of the range leave the working selection.
            for (int f = 0; f < DAT.Length; f++)
            {
                if (DAT[f].X < X || DAT[f].X >= X1 || DAT[f].Y < Y || DAT[f].Y >= Y1)
                {
                    DAT[temp] = DAT[f];
                    temp++;
                }
            }
            Array.Resize(ref DAT, temp);
        }
        /// <summary>
        /// Empties the working selection. The groups in PS and PS_index stay as they are.
        /// </summary>
        private void Point_DeSelectALL()
        {
            DAT = new Rectangle[0];
        }
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Form_Effect_MaxFrame form = new Form_Effect_MaxFrame();
            form.tabControl1.SelectedIndex = 0;
            form.numericUpDown1.Value = MAX_Frame;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MAX_Frame = (int)(form.numericUpDown1.Value);
                Curent_Frame = 0;
                toolStripButton5.Text = "MaxFrame= " + MAX_Frame.ToString();
                progressBar1.Maximum = MAX_Frame + 5;
            }
            form.Dispose();
        }
        //************************************** Play
        private System.Drawing.Bitmap Play(int F)
        {
            System.Drawing.Bitmap bm = new Bitmap(bm_screen.Width, bm_screen.Height);
            try
            {
                int hs = -hScrollBar1.Value;
                int vs = -vScrollBar1.Value;

                System.Drawing.Bitmap temp_bm = new Bitmap(bm_screen.Width, bm_screen.Height);
                System.Drawing.Graphics temp_g = System.Drawing.Graphics.FromImage(temp_bm);
                System.Drawing.Color col = Color.Black;
                int X = 0, Y = 0;
                for (int El = 0; El < 1000; El++)
                {
                    //*****************************************************************QPF/*********************
                    if (PS[El].FilmDIR != null)
                    {
                        // The film is drawn at CadrDisp's place on the whole screen, where the cells sample it.
                        bm_Move = new System.Drawing.Bitmap(bm_screen.Width, bm_screen.Height);
                        g_bm_Move = System.Drawing.Graphics.FromImage(bm_Move);
                        g_bm_Move.Clear(System.Drawing.Color.Black);
                        using (System.Drawing.Image frame = QPFilm_Read(PS[El].FilmDIR, F % PS[El].Lenth))
                        {
                            g_bm_Move.DrawImage(frame, PS[El].CadrDisp, PS[El].CadrSource, System.Drawing.GraphicsUnit.Pixel);
                        }
                        g_bm_Move.Dispose();

                        for (int PL = 0; PL < PS[El].rect.Length; PL++)
                        {
                            if (PS[El].rect[PL].Width == 1)
                            {
                              
                                X = PS[El].rect[PL].X;
                                Y = PS[El].rect[PL].Y;
                                col = Color.Black;
                                if (X - Offset_bm_screen.X < bm_Move.Width && Y - Offset_bm_screen.Y < bm_Move.Height)
                                { col = bm_Move.GetPixel(X - Offset_bm_screen.X, Y - Offset_bm_screen.Y); }
                                if (X - Offset_bm_screen.X < bm.Width && Y - Offset_bm_screen.Y < bm.Height)
                                { bm.SetPixel(X - Offset_bm_screen.X, Y - Offset_bm_screen.Y, col); }

                            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(col))
                            {
                                g_back.FillEllipse(brush, (X+hs)*Zoom+Zoom/2, (Y + vs) * Zoom + Zoom / 2, Zoom-2, Zoom-2);
                            }
                            }
                        }
                        bm_Move.Dispose();
                    }

                    //*****************************************************************QPF/*********************
                }
                temp_g.Dispose();
                System.Drawing.Image old = pictureBox1.Image;
                pictureBox1.Image = temp_bm;
                if (old != null) { old.Dispose(); }
            }
            catch
            {
                MessageBox.Show("خطا در نوشتن کانفیگ");
            }
            return bm;
        }
        //*************************************************************** Film_QPF_Read
        public System.Drawing.Image QPFilm_Read(string dir, int f)
        {
            System.Drawing.Image bm = new System.Drawing.Bitmap(10, 10);
            if (System.IO.File.Exists(dir))
            {
                try
                {
                    System.IO.BinaryReader fs = new System.IO.BinaryReader(System.IO.File.Open(dir, System.IO.FileMode.Open));

                    int A_LenthFile, A_version, A_Type, A_Hid4, A_Hid5;
                    int A_Width, A_Height, A_MaxFrame;
                    long idex_f = 0;
                    A_LenthFile = fs.ReadInt32();
                    A_version = fs.ReadInt32();
                    A_Type = fs.ReadInt32();
                    A_Hid4 = fs.ReadInt32();
                    A_Hid5 = fs.ReadInt32();
                    A_Width = fs.ReadInt32();
                    A_Height = fs.ReadInt32();
                    A_MaxFrame = fs.ReadInt32();

                    if (f != 0)
                    {
                        fs.BaseStream.Seek(((f - 1) * sizeof(long)) + 32, System.IO.SeekOrigin.Begin);
                        idex_f = fs.ReadInt64();
                    }
                    fs.BaseStream.Seek((f * sizeof(long)) + 32, System.IO.SeekOrigin.Begin);
                    long idexf1 = fs.ReadInt64();
                    fs.BaseStream.Seek((A_MaxFrame * sizeof(long)) + 32 + idex_f, System.IO.SeekOrigin.Begin);
                    byte[] temp = fs.ReadBytes((int)(idexf1 - idex_f));
                    ms = new System.IO.MemoryStream(temp);
                    using (System.Drawing.Image read = System.Drawing.Image.FromStream(ms))
                    {
                        bm = new System.Drawing.Bitmap(read);
                    }
                    ms.Close();
                    fs.Close();
                }
                catch (Exception er)
                {
                    toolStripLabel1.Text = er.Message;
                }
            }

            return bm;
        }
        //*************************************************************** Film_QPF_Info
        public int[] QPFilm_Info(string dir)
        {
            int[] info = new int[8];
            if (System.IO.File.Exists(dir))
            {
                System.IO.BinaryReader fs = null;
                try
                {
                    fs = new System.IO.BinaryReader(System.IO.File.Open(dir, System.IO.FileMode.Open));
                    info[3] = fs.ReadInt32();
                    info[4] = fs.ReadInt32();
                    info[5] = fs.ReadInt32();
                    info[6] = fs.ReadInt32();
                    info[7] = fs.ReadInt32();
                    info[0] = fs.ReadInt32();
                    info[1] = fs.ReadInt32();
                    info[2] = fs.ReadInt32();
                    fs.Close();
                }
                catch (Exception er)
                {
                    toolStripLabel1.Text = er.Message;
                }
            }
            return info;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Focus();
        }

        /// <summary>
        /// Loads the selected cells of group PS[index] into the working selection DAT.
        /// </summary>
        private void UpDate_Listbox1(int index)
        {
            if (index > -1)
            {
                DAT = new Rectangle[0];
                int H1 = 0;
                for (int d = 0; d < PS[index].rect.Length; d++)
                {
                    if (PS[index].rect[d].Width == 1)
                    {
                        Array.Resize(ref DAT, H1 + 1);
                        DAT[H1] = PS[index].rect[d];
                        H1++;
                    }
                }
                Update_BackgroundImage();
            }
        }
        // The working selection: cells of the plan in grid coordinates, Width 1 = selected.
        private Rectangle[] DAT = new Rectangle[0];
        //***************************************        Update_pictureBox2
        private void Update_pictureBox2()
        {
             System.Drawing.Bitmap BITMAP = new System.Drawing.Bitmap(bm_screen.Width, bm_screen.Height);
            System.Drawing.Graphics GFX = System.Drawing.Graphics.FromImage(BITMAP);
            System.Drawing.Bitmap bm_temp = new System.Drawing.Bitmap(pictureBox2.Width, pictureBox2.Height);
            System.Drawing.Graphics gfx_temp = System.Drawing.Graphics.FromImage(bm_temp);
            
            for (int F2 = 0; F2 < 1000; F2++)
            {

                GFX.Clear(System.Drawing.Color.Black);
                if (PS[F2].rect != null)
                {
                    if (F2 == PS_index)
                    {
                        gfx_temp.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0xff, 0xff, 0x64)), new System.Drawing.Rectangle(0, F2 * 32, pictureBox2.Width, 30));
                    }

                    //******************** Film
                    if (PS[F2].FilmDIR != null)
                    {
                        gfx_temp.DrawImage(QPFilm_Read(PS[F2].FilmDIR, 2), new System.Drawing.Rectangle(70, F2 * 32, 64, 30));
                    }

                    for (int F3 = 0; F3 < PS[F2].rect.Length; F3++)
                    {
                        if (PS[F2].rect[F3].Width == 1)
                        {
                            BITMAP.SetPixel(PS[F2].rect[F3].X - Offset_bm_screen.X, PS[F2].rect[F3].Y - Offset_bm_screen.Y, System.Drawing.Color.White);
                        }

                    }

                    gfx_temp.DrawImage(BITMAP, new System.Drawing.Rectangle(0, F2 * 32, 64, 30));
                    gfx_temp.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), new System.Drawing.Point(0, (F2 + 1) * 32), new System.Drawing.Point(pictureBox2.Width, (F2 + 1) * 32));
                }
            }

            pictureBox2.Image = bm_temp;
            pictureBox2.Refresh();
            Update_toolStrip3();
        }
        //************************************** Update toolStrip3
        private void Update_toolStrip3()
        {
            toolStripButton6.Enabled = false;
            toolStripButton4.Enabled = false;
            if (PS_index > -1)
            {
                if (PS[PS_index].rect != null) { toolStripButton6.Enabled = true; }
                if (PS[PS_index].FilmDIR != null) { toolStripButton4.Enabled = true; }
            }
        }
        //************************************** Update_MaxFrame
        private void Update_MaxFrame()
        {
            int F = 0;
            for (int I = 0; I < 1000; I++)
            {
                if (PS[I].FilmDIR != null)
                {
                    int[] info = QPFilm_Info(PS[I].FilmDIR);
                    if (info[2] >= F)
                    {
                        F = info[2];
                    }
                }  
            }

            if (F > MAX_Frame)
            {
                MAX_Frame = F;

            }
                toolStripButton5.Text = "MaxFrame= " + MAX_Frame.ToString();
                progressBar1.Maximum = (MAX_Frame+2);
                int F2 = MAX_Frame;
        }
        //************************************** ToolStripButton Play
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            timer1.Start();
        }
        //************************************** ToolStripButton Stop
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            timer1.Stop();
        }
        //************************************** Save_Select
        /// <summary>
        /// Stores the working selection as a new group in the first PS slot (of the 1000 the mix
        /// file keeps) whose rect is null and makes it the current group.
        /// </summary>
        private void Save_Select()
        {
            if (DAT.Length > 0)
            {
                int A = 0;
                for (A = 0; A < 1000; A++)
                {
                    if (PS[A].rect == null)
                    {
                        break;
                    }
                }
                if (A < 1000)
                {
                    PS[A].rect = new Rectangle[DAT.Length];
                    Array.Copy(DAT, PS[A].rect, DAT.Length);
                    PS_index = A;
                }
            }
        }
        
        //*************************** convert pictuere_Film to QPF_Film ***************************
        private void Film_Conver_QPF()
        {
            System.IO.BinaryWriter fsqpf = new System.IO.BinaryWriter(System.IO.File.Open(dir, System.IO.FileMode.CreateNew));
            System.IO.MemoryStream QPF_Ms = new System.IO.MemoryStream();
            System.Drawing.Image img = new System.Drawing.Bitmap(100, 100);
            long[] QPF_MsIndex = new long[10];
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(bm_screen.Width, bm_screen.Height);
                    QPF_MsIndex = new long[MAX_Frame];
                    for (int I = 0; I < MAX_Frame; I++)
                    {
                      
                        bm = Play(I);
                      
                        img = new System.Drawing.Bitmap(bm);
                        bm.Dispose();
                        
                        img.Save(QPF_Ms, System.Drawing.Imaging.ImageFormat.Png);
                        QPF_MsIndex[I] = QPF_Ms.Length;
                        progressBar1.Value = I;
                    }

            int T = 0;
            fsqpf.Write(T);// lenth  
            fsqpf.Write(T);// version      
            fsqpf.Write(T);// type      
            fsqpf.Write(T);// hid 4      
            fsqpf.Write(T);// hid 5      
            fsqpf.Write(img.Width);
            fsqpf.Write(img.Height);
                    fsqpf.Write(QPF_MsIndex.Length);

                    for (int I = 0; I < QPF_MsIndex.Length; I++)
                    {
                        fsqpf.Write(QPF_MsIndex[I]);
                    }

                    byte[] Bufer = QPF_Ms.ToArray();
                    fsqpf.Write(Bufer);
                    fsqpf.Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Mouse.Mode = "Select";
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            Mouse.Mode = "DeSelect";
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a row that holds a group is taken; a click on an empty row changes nothing.
            if (PS[e.Y / 32].rect != null)
            {
                PS_index = (e.Y / 32);
                if (PS_index > -1)
                {
                    int Find_index = 0;
                    Update_BackgroundImage();
                    Update_pictureBox2();
                }
            }
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
                    Save_Select();
                    Point_DeSelectALL();
                    
                    Update_BackgroundImage();
                    Update_pictureBox2();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        { 
            if (PS_index > -1)
            {
                
                PS[PS_index].FilmDIR = null;
                for (int a = PS_index; a < 999; a++)
                {
                    
                    PS[a].rect = PS[a + 1].rect;
                    PS[a].FilmDIR = PS[a + 1].FilmDIR;
                    PS[a].Lenth = PS[a + 1].Lenth;
                    PS[a].CadrSource = PS[a + 1].CadrSource;
                    PS[a].CadrDisp = PS[a + 1].CadrDisp;
                }
                PS_index -= 1;

            }
            Update_MaxFrame();
            Update_BackgroundImage();
            Update_pictureBox2();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (PS_index > -1)
            {

                if (PS[PS_index].FilmDIR != null)
                {
                    timer1.Stop();
                    Form_MIX_Loction formloc = new Form_MIX_Loction();
                    formloc.Dir = PS[PS_index].FilmDIR;
                    formloc.DAT = PS[PS_index].rect;
                    formloc.Offset_bm_screen = Offset_bm_screen;
                    formloc.CadrDisp = PS[PS_index].CadrDisp;
                    formloc.CadrSource = PS[PS_index].CadrSource;
                    formloc.MAX_Frame = PS[PS_index].Lenth;
                    formloc.numericX.Value = PS[PS_index].CadrDisp.X;
                    formloc.numericY.Value = PS[PS_index].CadrDisp.Y;
                    formloc.numericWidth.Maximum = PS[PS_index].CadrSource.Width*2;
                    formloc.trackBar1.Maximum = PS[PS_index].CadrSource.Width*2;
                    formloc.numericWidth.Value = PS[PS_index].CadrDisp.Width;
                    formloc.trackBar1.Value = PS[PS_index].CadrDisp.Width;
                    formloc.trackBar2.Maximum = PS[PS_index].CadrSource.Height * 2;
                    formloc.numericHeight.Maximum = PS[PS_index].CadrSource.Height*2;
                    formloc.numericHeight.Value = PS[PS_index].CadrDisp.Height;
                    formloc.trackBar2.Value = PS[PS_index].CadrDisp.Height;

                 
                    formloc.numericX.Maximum = PS[PS_index].CadrSource.Width;
                    formloc.numericX.Minimum = -PS[PS_index].CadrSource.Width;
                    formloc.trackBar4.Maximum = PS[PS_index].CadrSource.Width;
                    formloc.trackBar4.Minimum = -PS[PS_index].CadrSource.Width;
                    formloc.numericX.Value = PS[PS_index].CadrDisp.X;
                    formloc.trackBar4.Value = PS[PS_index].CadrDisp.X;

                    formloc.numericY.Maximum = PS[PS_index].CadrSource.Height;
                    formloc.numericY.Minimum = -PS[PS_index].CadrSource.Height;
                    formloc.trackBar3.Maximum = PS[PS_index].CadrSource.Height;
                    formloc.trackBar3.Minimum = -PS[PS_index].CadrSource.Height;
                    formloc.numericY.Value = PS[PS_index].CadrDisp.Y;
                    formloc.trackBar3.Value = PS[PS_index].CadrDisp.Y;
                    if (formloc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        PS[PS_index].CadrDisp = formloc.CadrDisp;
                      
                    }
                    formloc.Dispose();
                }
                      
            }

        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (PS_index > -1)
            {
                Form_QPFilm form = new Form_QPFilm();
                form.dir = System.Windows.Forms.Application.StartupPath + "\\DAT_A\\FILM\\";
                form.dirSelect = System.Windows.Forms.Application.StartupPath + "\\DAT_A\\FILM\\" + 0.ToString() + ".qpf";
                form.checkBox1.Checked = false;
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PS[PS_index].FilmDIR = form.dirSelect;

                    int[] info = QPFilm_Info(PS[PS_index].FilmDIR);
                    PS[PS_index].Lenth = info[2];
                    PS[PS_index].CadrSource.X = 0;
                    PS[PS_index].CadrSource.Y = 0;
                    PS[PS_index].CadrSource.Width = info[0];
                    PS[PS_index].CadrSource.Height = info[1];
                    PS[PS_index].CadrDisp.X = 0;
                    PS[PS_index].CadrDisp.Y = 0;
                    PS[PS_index].CadrDisp.Width = info[0];
                    PS[PS_index].CadrDisp.Height = info[1];
                    Update_MaxFrame();
                    Point_DeSelectALL();
                    Update_BackgroundImage();
                    Update_pictureBox2();
                }
            }
            else { MessageBox.Show("لطفا یک گروه انتخاب کنید"); }
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            Update_BackgroundImage();
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            Update_BackgroundImage();
        }
    }
}
