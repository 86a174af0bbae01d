/*
 * Handles menu actions, mainly opening the calendar editor. The calendar handler builds a strip of
 * film thumbnails and copies the calendar state into a Form_Calendar dialog. It requires a saved
 * project file before showing the dialog. On OK it copies the edited state back and saves the
 * project.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // The language is assigned before Config_SET and UPDate_Language run, so both calls
            // see the new value.
            Prj.Language = 1;
            Config_SET();
            UPDate_Language();
        }

        private void calendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Calendar Frm = new Form_Calendar();
            // Update_Prog_FramMax runs first so the FramMax check below uses a current value.
            Update_Prog_FramMax();
            if (Prj.FramMax > 0)
            {
                int Sh = 0;
                // The first pass only counts the filled film slots in row 0 of MOV, across Fixa
                // columns, so the bitmap can be sized before drawing. If Prog_Active[0] is not
                // positive, Sh stays 0.
                if (Prj.Prog_Active[0] > 0)
                {
                    int y = 0;
                    int c = Fixa;
                    for (int F = 0; F < c; F++)
                    {
                        if (MOV[y, F].dir == "" || MOV[y, F].dir == null)
                        { }
                        else
                        {
                            Sh++;
                        }
                    }
                }
                // Each selected film gets a 64-pixel-wide slot in a 32-pixel-high strip, so 3
                // films give a 192x32 image; no film gives one empty slot.
                int Loght = Sh * 64;
                Frm.Prj.Max_film = Sh;

                Bitmap ResB = new Bitmap(Math.Max(Loght, 64), 32);
                Graphics Win = Graphics.FromImage(ResB);
                Win.FillRectangle(Brushes.Black, new Rectangle(0, 0, ResB.Width, ResB.Height));
                // Sh is reset and reused as the slot index. The second loop uses the same filter
                // as the counting pass, so the thumbnails land in the slots that were counted.
                Sh = 0;
                if (Prj.Prog_Active[0] > 0)
                {
                    int y = 0;
                    int c = Fixa;
                    for (int F = 0; F < c; F++)
                    {
                        if (MOV[y, F].dir == "" || MOV[y, F].dir == null)
                        { }
                        else
                        {
                            // The thumbnail comes from the film position at half of lenth_real. It
                            // is drawn 62x30 inside its 64x32 slot, which leaves a black edge. For
                            // example, the third film starts at x = 2*64+1 = 129.
                            using (Image thumb = QPFilm_Read(MOV[y, F].dir, MOV[y, F].lenth_real / 2))
                            {
                                Win.DrawImage(thumb, new Rectangle(Sh * 64 + 1, 0, 62, 30));
                            }
                            Sh++;
                        }
                    }
                }
                // Only the Graphics object is released here. ResB passes to the dialog and is
                // disposed after the dialog closes, on both exit paths.
                Win.Dispose();
                Frm.text_RGB_seq_sun_light = this.text_RGB_seq_sun_light;
                Frm.film_pic_Calendar = ResB;
                // Calendar_data is split by offset. The first 60 entries go to Config and the next
                // 25284 go to Data, so Data[0] comes from Calendar_data[60]. Calendar_data
                // therefore needs at least 25344 entries.
                for (int i = 0; i < 60; i++)
                {
                    Frm.Config[i] = Calendar_data[i];
                }
                for (int i = 0; i < 25284; i++)
                {
                    Frm.Data[i] = Calendar_data[i + 60];
                }
                for (int i = 0; i < 64; i++)
                {
                    Frm.Calendar_text[i] = this.Calendar_text_[i];
                }
                for (int i = 0; i < this.Data_year.Length; i++)
                {
                    Frm.Data_year[i] = this.Data_year[i];
                }
                // With no save path, or a path whose file is missing, the dialog is never shown.
                // The user may save, and the method returns either way, so the calendar has to be
                // opened again.
                if (Prj.Dir_Save == null || (!File.Exists(Prj.Dir_Save)))
                {

                    MessageBox.Show("Please save the project لطفا پروژه را ذخیره کنید");
                    SaveFileDialog SF = new SaveFileDialog();
                    SF.InitialDirectory = @"::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
                    SF.Filter = "pix Files (*.pix)|*.pix;";
                    if (SF.ShowDialog() == DialogResult.OK)
                    {
                        Prj.Dir_Save = SF.FileName;
                        Project_Save_N70(Prj.Dir_Save);
                        MessageBox.Show("پروژه ذخیره شد" + Environment.NewLine + Environment.NewLine + Prj.Dir_Save);
                        toolStripStatusLabel1.Text = Prj.Dir_Save;
                    }
                    Frm.Dispose();
                    ResB.Dispose();
                    return;
                }
                // Edits are copied back only on OK, using the same offsets as the copy into the
                // dialog. The project is then saved to Dir_Save. Any other result discards the
                // edits.
                if (Frm.ShowDialog() == DialogResult.OK)
                {
                    this.text_RGB_seq_sun_light = Frm.text_RGB_seq_sun_light;
                    for (int i = 0; i < 60; i++)
                    {
                        Calendar_data[i] = Frm.Config[i];
                    }
                    for (int i = 0; i < 25284; i++)
                    {
                        Calendar_data[i + 60] = Frm.Data[i];
                    }
                    for (int i = 0; i < this.Data_year.Length; i++)
                    {
                        Data_year[i] = Frm.Data_year[i];
                    }
                    for (int i = 0; i < 64; i++)
                    {
                        Calendar_text_[i] = Frm.Calendar_text[i];
                    }
                    Project_Save_N70(Prj.Dir_Save);
                }
                Frm.Dispose();
                ResB.Dispose();
            }
            else
            {
                // This branch runs when FramMax is not positive after the refresh.
                MessageBox.Show("لطفا یک فیلم انتخاب کنید");
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void exportQPcRemoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true. The base
            // class then finishes the cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
