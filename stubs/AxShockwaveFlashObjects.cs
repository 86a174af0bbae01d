// Stand-in for AxShockwaveFlashObjects, the ActiveX wrapper of the Flash player, a renderer that no package
// registry serves. Form_Converter_SWF plays a movie in AxShockwaveFlash; this stand-in has only the members that
// dialog uses: it reads the frame count from the .swf header and draws every frame as a blank (black) movie.
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        private string movie = "";
        private int frameNum = 0;

        public AxShockwaveFlash()
        {
            BackColor = Color.Black;
        }

        /// <summary>
        /// Path of the .swf file. Setting it reads the header ("FWS" plain or "CWS" zlib):
        /// signature, version, file length, stage RECT, frame rate, frame count.
        /// A file that is not a Flash movie gives TotalFrames = 0.
        /// </summary>
        public string Movie
        {
            get { return movie; }
            set
            {
                movie = value;
                TotalFrames = 0;
                frameNum = 0;
                try
                {
                    byte[] head = File.ReadAllBytes(value);
                    if (head.Length < 8 || head[1] != 'W' || head[2] != 'S' || (head[0] != 'F' && head[0] != 'C'))
                    {
                        return;
                    }
                    byte[] body;
                    if (head[0] == 'C')
                    {
                        // zlib: 2-byte header, then deflate data.
                        MemoryStream outs = new MemoryStream();
                        using (DeflateStream ds = new DeflateStream(new MemoryStream(head, 10, head.Length - 10), CompressionMode.Decompress))
                        {
                            ds.CopyTo(outs);
                        }
                        body = outs.ToArray();
                    }
                    else
                    {
                        body = new byte[head.Length - 8];
                        Array.Copy(head, 8, body, 0, body.Length);
                    }
                    int nbits = body[0] >> 3;
                    int rectBytes = (5 + 4 * nbits + 7) / 8;
                    // After the RECT: frame rate (2 bytes), then the frame count (2 bytes).
                    TotalFrames = body[rectBytes + 2] | (body[rectBytes + 3] << 8);
                }
                catch (Exception)
                {
                    TotalFrames = 0;
                }
            }
        }

        public int TotalFrames { get; private set; }

        public void GotoFrame(int FrameNum)
        {
            frameNum = FrameNum;
            Invalidate();
        }
    }
}
