/*
 * Converts a QPFilm file into a grayscale copy with the same layout, one frame per timer tick.
 * Load opens the output, reads the source's width and height, and starts the timer. Each tick
 * decodes one source frame with QPFilm_Read, grays it with MakeGrayscale3, appends it in Format to
 * the shared MemoryStream and records the stream's running length in hed. When CountFrame reaches
 * MaxFrame, the tick writes the header, the offset table and the buffered data, then closes the
 * form. dir_Read, dir_Save, MaxFrame and Format must be set before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    public  class Form_QPFilmToQPFilm : Form
    {
        private IContainer components = null;

        public int P_Width = 0;
        public int P_Height = 0;
        Image image = new Bitmap(100, 100);
        Bitmap bmn = new Bitmap(100, 100);
        public string dir_Save = "";
        public string dir_Read = "";
        public int MaxFrame = 0;
        private int CountFrame = 0;
        private Timer timer1;
        private ProgressBar progressBar1;
        BinaryWriter FileSave;
        MemoryStream ms;
        public ImageFormat Format;
        /// <summary>
        /// hed[i] is the buffer length after frame i is saved, so it is the end offset of frame i
        /// within the data section. Frame i starts at hed[i-1], or at 0 for the first frame.
        /// </summary>
        long[] hed;

        public Form_QPFilmToQPFilm()
        {
            InitializeComponent();
        }
        private void Form_QPFilmToQPFilm_Load(object sender, EventArgs e)
        {
            FileSave = new BinaryWriter(File.Open(dir_Save, FileMode.Create));
            ms = new MemoryStream();
            hed = new long[MaxFrame];
            CountFrame = 0;

            progressBar1.Maximum = MaxFrame;
            progressBar1.Value = 0;

            // The source header holds five ints, then width, height and frame count. info[0..2]
            // gets the last three and info[3..7] the first five.
            int[] info = QPFilm_Info(dir_Read);
            P_Width = info[0];
            P_Height = info[1];
            timer1.Start();
        }

        public int[] QPFilm_Info(string dir)
        {
            BinaryReader FileRead = new BinaryReader(File.Open(dir, FileMode.Open));

            int[] info = new int[8];

            info[3] = FileRead.ReadInt32();
            info[4] = FileRead.ReadInt32();
            info[5] = FileRead.ReadInt32();
            info[6] = FileRead.ReadInt32();
            info[7] = FileRead.ReadInt32();
            info[0] = FileRead.ReadInt32();
            info[1] = FileRead.ReadInt32();
            info[2] = FileRead.ReadInt32();

            FileRead.Close();
            return info;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // This runs on every tick, so on the final tick image is a blank P_Width by P_Height
            // bitmap, and the header width and height come from the source header rather than from
            // the last converted frame.
            image = new Bitmap(P_Width, P_Height);
            if (CountFrame < MaxFrame)
            {
                // Wrapping the decoded image in new Bitmap gives MakeGrayscale3 the Bitmap it
                // requires.
                bmn = new Bitmap(QPFilm_Read(dir_Read, CountFrame));
                image = MakeGrayscale3(bmn);
                image.Save(ms, Format);
                hed[CountFrame] = ms.Length;
                CountFrame++;
                progressBar1.Value = CountFrame;
            }
            else
            {
                timer1.Stop();

                // フィルム情報記録
                int iZero = 0;
                // The layout matches what QPFilm_Read expects: five zero ints, width, height and
                // frame count (8 ints, 32 bytes), then one long end offset per frame, then the
                // concatenated frame bytes.
                FileSave.Write(iZero);
                FileSave.Write(iZero);
                FileSave.Write(iZero);
                FileSave.Write(iZero);
                FileSave.Write(iZero);
                FileSave.Write(image.Width);
                FileSave.Write(image.Height);
                FileSave.Write(hed.Length);
                for (int i = 0; i < hed.Length; i++)
                {
                    FileSave.Write(hed[i]);
                }

                // データを記録
                byte[] b = ms.ToArray();
                FileSave.Write(b);

                FileSave.Close();
                timer1.Dispose();
                Close();
            }
        }

        #region QPFilm読み込み

        /// <summary>
        /// QPFilmを読んでイメージを出す
        /// </summary>
        /// <param name="dir">ディレクトリ</param>
        /// <param name="f">フレーム</param>
        /// <returns>イメージ</returns>
        public Image QPFilm_Read(string dir, int f)
        {
            BinaryReader FileRead = new BinaryReader(File.Open(dir, FileMode.Open));
            //　フィルム情報取得 32バイト
            int iZero = 0;
            iZero = FileRead.ReadInt32();
            iZero = FileRead.ReadInt32();
            iZero = FileRead.ReadInt32();
            iZero = FileRead.ReadInt32();
            iZero = FileRead.ReadInt32();
            int dWidth = FileRead.ReadInt32();
            int dHeight = FileRead.ReadInt32();
            int dF = FileRead.ReadInt32();

            // 指定するフレームの場所
            long FrameStart = 0;
            // 指定フレーム＞0　の場合　開始位置を　指定フレームの1つ前の場所
            if (f != 0)
            {
                // Offset table entry i sits at 32 + i*8. Example: f = 2 reads FrameStart from byte
                // 40 and FrameEnd from byte 48.
                FileRead.BaseStream.Seek((f - 1) * 8 + 32, SeekOrigin.Begin);
                FrameStart = FileRead.ReadInt64();
            }
            // 終了位置
            FileRead.BaseStream.Seek((f + 0) * 8 + 32, SeekOrigin.Begin);
            // Frame data starts after the 32-byte header and the dF offset entries. Example: with
            // dF = 3 and offsets 100, 250, 400, frame 2 is the 150 bytes starting at 56 + 250 =
            // 306.
            long FrameEnd = FileRead.ReadInt64();

            // 指定フレームの場所をシーク
            FileRead.BaseStream.Seek(dF * 8 + 32 + FrameStart, SeekOrigin.Begin);
            // 指定フレームの終わりの場所-1まで
            byte[] b = FileRead.ReadBytes((int)(FrameEnd - FrameStart));

            MemoryStream mem = new MemoryStream(b);

            // ■ ファイルを閉じる ■
            FileRead.Close();
            // mem stays open because Image.FromStream needs its stream for as long as the image is
            // used.
            return Image.FromStream(mem);
        }

        #endregion

        #region 白黒化

        /// <summary>
        /// Each matrix row is an input channel, and every output channel gets the same sum 0.3R +
        /// 0.59G + 0.11B while alpha passes through. Example: pure red 255 becomes 76.5 in R, G and
        /// B.
        /// </summary>
        public static Bitmap MakeGrayscale3(Bitmap original)
        {
            //新しいビットマップを作成する 
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //グラフィックスオブジェクトの作成 
            Graphics g = Graphics.FromImage(newBitmap);

            //ColorMatrixオブジェクトの作成 
            System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(new float[][]{
                      new float[]{0.3f,0.3f,0.3f,0,0}, 
                      new float[] {0.59f,0.59f,0.59f,0,0}, 
                      new float[] {0.11f,0.11f,0.11f,0,0}, 
                      new float[] {0,0,0,1,0}, 
                      new float[] {0,0,0,0,1}});

            //ImageAttributesオブジェクトの作成 
            ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();

            //ColorMatrixの設定 
            ia.SetColorMatrix(cm);

            //newBitmap に original を、ia の設定を使用して描写する 
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, ia);

            //リソースを解放する 
            g.Dispose();

            return newBitmap;
        }

        #endregion

        #region デザイン

        protected override void Dispose(bool disposing)
        {
            // components holds the timer, so disposing it also disposes timer1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer fires every 5 ms and handles one frame per tick, and the progress bar fills
        /// the whole control-box-less strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            //
            // timer1
            // 
            this.timer1.Interval = 5;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(838, 19);
            this.progressBar1.TabIndex = 0;
            // 
            // Form_QPFilmToQPFilm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 19);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Name = "Form_QPFilmToQPFilm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_QPFilmToQPFilm";
            this.Load += new System.EventHandler(this.Form_QPFilmToQPFilm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
