/*
 * Handles the project menu and preview playback for the main form: adding a border film to the
 * current program, recomputing frame totals and the estimated output size, stepping the preview on
 * a timer, and creating, opening and saving projects. Shared state lives in Prj (work folder,
 * active programs, frame counts, speed), in the MOV table of film slots indexed by program then
 * slot, and in the OLGO pattern tables. Each change to MOV slots here is followed by
 * Update_Prog_FramMax, which recomputes the per-program and project frame maxima and then
 * UPdate_MemoryCapacity, so the trackbar and size label follow the slots. New, open and save stop
 * timer1 first, halting playback before the tables change.
 */
using EvreTor.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Adds a border film (mode "B") to the first free slot of the current program: it sizes a
		/// Form_Border dialog to the area covered by the 12 blocks, and on OK fills the slot from
		/// the produced file and refreshes frame totals and the preview.
		/// </summary>
		private void toolStripButton8_Click(object sender, EventArgs e)
		{
			timer1.Stop();
			toolStripButton17.Image = Resources.Play_icon;
			int savedMovie = 0;
			int savedProgram = 0;
			if (Prj.Dir_Work != null)
			{
				// A negative program index is treated as program 0, so the active check below
				// never reads Prog_Active at -1.
				if (P_Indx < 0)
				{
					P_Indx = 0;
				}
				// Only an active program (non-zero flag) gets a border; otherwise the click does
				// nothing.
				if (P_Indx > -1 && Prj.Prog_Active[P_Indx] > 0)
				{
					if (ScreenSampel.Length > 0)
					{
						// Both indices are kept so a cancelled dialog can put the selection back
						// where it was.
						savedMovie = M_Indx;
						savedProgram = P_Indx;
						M_Indx = 0;
						M_Indx = 0;
						// Scans for the first slot with no Mode; used slots are assumed packed
						// from slot 0.
						while (M_Indx < Fixa && MOV[P_Indx, M_Indx].Mode != null)
						{
							M_Indx++;
						}
						// Slot index 99 or more is refused, so at most 99 films per program,
						// indices 0 to 98.
						if (M_Indx > 98)
						{
							MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
							return;
						}
						Form_Border form_Border = new Form_Border();
						form_Border.dir_image = Application.StartupPath + "\\QPBIN\\BORD";
						// Bounding box of the 12 blocks after their device offsets; the minimums
						// start at 100000 so the first block always replaces them.
						int maxRight = 0;
						int maxBottom = 0;
						int minLeft = 100000;
						int minTop = 100000;
						for (int i = 0; i < 12; i++)
						{
							if (maxRight <= Block_Loction_all[i].Width + Offset_OLGO_device[i].X)
							{
								maxRight = Block_Loction_all[i].Width + Offset_OLGO_device[i].X;
							}
							if (maxBottom <= Block_Loction_all[i].Height + Offset_OLGO_device[i].Y)
							{
								maxBottom = Block_Loction_all[i].Height + Offset_OLGO_device[i].Y;
							}
							if (minLeft > Block_Loction_all[i].X + Offset_OLGO_device[i].X)
							{
								minLeft = Block_Loction_all[i].X + Offset_OLGO_device[i].X;
							}
							if (minTop > Block_Loction_all[i].Y + Offset_OLGO_device[i].Y)
							{
								minTop = Block_Loction_all[i].Y + Offset_OLGO_device[i].Y;
							}
						}
						// Example: block 0 at X 0 with offset 0 and block 1 at X 64, width 128,
						// offset 0 give maxRight 128 and minLeft 0, so the border is 128 wide.
						form_Border.Prj_Width = maxRight - minLeft;
						form_Border.Prj_Height = maxBottom - minTop;
						form_Border.pictureBox1.Width = form_Border.Prj_Width;
						form_Border.pictureBox1.Height = form_Border.Prj_Height;
						// Timer_SetSpeed also sets this form's own timer1 interval as a side
						// effect, besides returning the value used for the dialog.
						form_Border.timer1.Interval = Timer_SetSpeed(Prj.Speed);
						form_Border.CadrDisp = new Rectangle(form_Border.Prj_Width, form_Border.Prj_Height, form_Border.Prj_Width, form_Border.Prj_Height);
						form_Border.numericX.Value = 0m;
						form_Border.numericY.Value = 0m;
						// The NumericUpDown maximums are raised before Value is set, because a
						// Value above Maximum throws ArgumentOutOfRangeException.
						if (form_Border.Prj_Width > form_Border.numericWidth.Maximum)
						{
							form_Border.numericWidth.Maximum = form_Border.Prj_Width;
						}
						if (form_Border.Prj_Height > form_Border.numericHeight.Maximum)
						{
							form_Border.numericHeight.Maximum = form_Border.Prj_Height;
						}
						form_Border.numericWidth.Value = form_Border.Prj_Width;
						form_Border.numericHeight.Value = form_Border.Prj_Height;
						form_Border.toolStripComboBox1.SelectedIndex = 0;
						// Time stamp used as a file name prefix, built as day*1000000 + hour*10000
						// + minute*100 + second; day 5 at 14:07:09 gives 5140709. Two borders made
						// in the same second get the same name.
						Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100 + DateTime.Now.Second;
						string progDir = Prj.Dir_Work + "\\Prog" + P_Indx;
						form_Border.dir = progDir + "\\" + Prj.MoveIndex + "_Border.qpf";
						// Default border length is the longest text film in this program, or 200
						// frames when there is none.
						form_Border.numericUpDown1.Value = GetFramTextInProgram(P_Indx);
						if (form_Border.ShowDialog() == DialogResult.OK)
						{
							// The film length comes from element 2 of the info QPFilm_Info reads
							// from the file the dialog wrote.
							int filmLength = QPFilm_Info(form_Border.dir)[2];
							MOV[P_Indx, M_Indx].lenth = filmLength;
							MOV[P_Indx, M_Indx].strat = 0;
							MOV[P_Indx, M_Indx].stop = filmLength;
							MOV[P_Indx, M_Indx].lenth_real = filmLength;
							MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, form_Border.Prj_Width, form_Border.Prj_Height);
							// The source is the whole border image, while the display rectangle
							// puts it at the bounding box's top-left corner.
							MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(minLeft, minTop, form_Border.Prj_Width, form_Border.Prj_Height);
							MOV[P_Indx, M_Indx].Mode = "B";
							MOV[P_Indx, M_Indx].Name = Prj.MoveIndex + "_Border";
							MOV[P_Indx, M_Indx].BaseDir = progDir;
							// The program folder is created before the slot path is built, so
							// later reads of that path find the folder.
							Directory.CreateDirectory(progDir);
							MOV[P_Indx, M_Indx].dir = progDir + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";
							MOV[P_Indx, M_Indx].B_CadrSelect = form_Border.CadrSelect;
							MOV[P_Indx, M_Indx].B_SelectedIndex = form_Border.toolStripComboBox1.SelectedIndex;
							MOV[P_Indx, M_Indx].B_Gam_A = (int)form_Border.numericGam.Value;
							if (form_Border.checkBox1.Checked)
							{
								MOV[P_Indx, M_Indx].B_Gam_B = 1;
							}
							if (form_Border.checkBox2.Checked)
							{
								MOV[P_Indx, M_Indx].B_Gam_C = 1;
							}
							if (form_Border.checkBox3.Checked)
							{
								MOV[P_Indx, M_Indx].B_Gam_D = 1;
							}
							if (form_Border.checkBox4.Checked)
							{
								MOV[P_Indx, M_Indx].B_Repeat_B = 1;
							}
							// Order matters: slot bounds and rectangle are refreshed first, then
							// Update_Prog_FramMax recomputes all totals, and only then is frame 0
							// of the new film played and the strip redrawn.
							Update_Start_Stop(P_Indx);
							Prj.FramMax = MOV[P_Indx, M_Indx].stop;
							Update_Rect(P_Indx, M_Indx);
							Update_Prog_FramMax();
							Prj.Frame = MOV[P_Indx, M_Indx].strat;
							Play(Prj.Frame);
							Update_PictureBox2("");
							Update_PictureBox2("BackImage");
							if (panel9.Visible)
							{
								Update_WifiFilm();
							}
						}
						else
						{
							// Cancel leaves the slot empty and restores the selection saved before
							// the slot scan.
							M_Indx = savedMovie;
							P_Indx = savedProgram;
						}
						form_Border.Dispose();
					}
					else
					{
						MessageBox.Show("لطفا الگو را انتخاب کنید");
					}
				}
			}
		}

		/// <summary>
		/// Returns the largest lenth_real among slots of program p in text mode "T", or 200 when no
		/// such slot has a positive length.
		/// </summary>
		private int GetFramTextInProgram(int p)
		{
			int maxLength = 0;
			for (int i = 0; i < Fixa; i++)
			{
				if (MOV[p, i].Mode == "T" && MOV[p, i].lenth_real > maxLength)
				{
					maxLength = MOV[p, i].lenth_real;
				}
			}
			if (maxLength == 0)
			{
				maxLength = 200;
			}
			return maxLength;
		}

		/// <summary>
		/// Returns the largest value in the 10 by 8 max_device table for any board number from 0 to
		/// 20; every branch runs the same scan. Other board numbers, or a table with no positive
		/// entry, give 0.
		/// </summary>
		private int Update_PointMax(int main)
		{
			int result = 0;
			if ((main >= 0 && main <= 9) || main == 13 || main == 14 || main == 15)
			{
				for (int i = 0; i < 10; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						if (max_device[i, j] > result)
						{
							result = max_device[i, j];
						}
					}
				}
			}
			if (main == 10 || main == 11 || main == 12)
			{
				if (main == 10)
				{
					result = 0;
					for (int i = 0; i < 10; i++)
					{
						for (int j = 0; j < 8; j++)
						{
							if (max_device[i, j] > result)
							{
								result = max_device[i, j];
							}
						}
					}
				}
				if (main == 11)
				{
					result = 0;
					for (int i = 0; i < 10; i++)
					{
						for (int j = 0; j < 8; j++)
						{
							if (max_device[i, j] > result)
							{
								result = max_device[i, j];
							}
						}
					}
				}
				if (main == 12)
				{
					result = 0;
					for (int i = 0; i < 10; i++)
					{
						for (int j = 0; j < 8; j++)
						{
							if (max_device[i, j] > result)
							{
								result = max_device[i, j];
							}
						}
					}
				}
			}
			if (main == 16)
			{
				for (int i = 0; i < 10; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						if (max_device[i, j] > result)
						{
							result = max_device[i, j];
						}
					}
				}
			}
			if (main == 17 || main == 18 || main == 19 || main == 20)
			{
				for (int i = 0; i < 10; i++)
				{
					for (int j = 0; j < 8; j++)
					{
						if (max_device[i, j] > result)
						{
							result = max_device[i, j];
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Estimates the output size from the board type (Prj.MainBord), its largest point count
		/// and the project frame count, and shows it in MB or GB; board numbers not handled below
		/// show 0 MB.
		/// </summary>
		private void UPdate_MemoryCapacity()
		{
			float bytes = 0f;
			float size = 0f;
			fileOUTToolStripMenuItem.Text = "ذخیره در فلش";
			// With no frames the label keeps this "0MB" text and nothing else is computed.
			toolStripTextBox1.Text = size + "MB";
			int pointMax = Update_PointMax(Prj.MainBord);
			int framMax = Prj.FramMax;
			if (framMax > 0)
			{
				if (Prj.MainBord == 0 || Prj.MainBord == 3 || Prj.MainBord == 7 || Prj.MainBord == 6 || Prj.MainBord == 13)
				{
					// Boards 0, 3, 6, 7 and 13 use 2112 bytes per frame for each started block of
					// 352 points; more than 1056 points leaves bytes at 0.
					if (pointMax > 0 && pointMax <= 352)
					{
						bytes = 2112 * framMax;
					}
					if (pointMax > 352 && pointMax <= 704)
					{
						bytes = 4224 * framMax;
					}
					if (pointMax > 704 && pointMax <= 1056)
					{
						bytes = 6336 * framMax;
					}
					// Example: 500 points and 1000 frames give 4224 * 1000 = 4224000 bytes, plus
					// 512 is 4224512, divided by 1000000 and rounded to 4.22 MB.
					size = (float)Math.Round((bytes + 512f) / 1000000f, 2);
				}
				// These boards use the same 2112-byte step but per 176 points, up to six steps for
				// 1056 points.
				if (Prj.MainBord == 1 || Prj.MainBord == 4 || Prj.MainBord == 8 || Prj.MainBord == 14)
				{
					if (pointMax > 0 && pointMax <= 176)
					{
						bytes = 2112 * framMax;
					}
					if (pointMax > 176 && pointMax <= 352)
					{
						bytes = 4224 * framMax;
					}
					if (pointMax > 352 && pointMax <= 528)
					{
						bytes = 6336 * framMax;
					}
					if (pointMax > 528 && pointMax <= 704)
					{
						bytes = 8448 * framMax;
					}
					if (pointMax > 704 && pointMax <= 880)
					{
						bytes = 10560 * framMax;
					}
					if (pointMax > 880 && pointMax <= 1056)
					{
						bytes = 12672 * framMax;
					}
					size = (float)Math.Round((bytes + 512f) / 1000000f, 2);
				}
				// These boards use a fixed 25344 bytes per frame regardless of point count.
				if (Prj.MainBord == 2 || Prj.MainBord == 5 || Prj.MainBord == 9 || Prj.MainBord == 15)
				{
					bytes = 25344 * framMax;
					size = (float)Math.Round((bytes + 512f) / 1000000f, 2);
				}
				// From here the size is in MB straight from the frame count, e.g. board 10 with
				// 1000 frames gives 6.1875 MB.
				if (Prj.MainBord == 10)
				{
					size = 6.1875f * framMax / 1000f;
				}
				if (Prj.MainBord == 11)
				{
					size = 12.375f * framMax / 1000f;
				}
				if (Prj.MainBord == 12)
				{
					size = 24.75f * framMax / 1000f;
				}
				if (Prj.MainBord == 16)
				{
					size = 24.75f * framMax / 1000f;
				}
				if (Prj.MainBord == 17)
				{
					size = 24.75f * framMax / 1000f;
				}
				if (Prj.MainBord == 18)
				{
					size = 49.5f * framMax / 1000f;
				}
				if (Prj.MainBord == 19)
				{
					size = 99f * framMax / 1000f;
				}
				if (Prj.MainBord == 20)
				{
					size = 99f * framMax / 1000f;
				}
				fileOUTToolStripMenuItem.Text = "ذخیره در فلش";
				// Sizes above 1000 MB are shown in GB, and above 4 GB a warning box is raised as
				// well.
				if (size > 1000f)
				{
					size /= 1000f;
					toolStripTextBox1.Text = size + " GB";
					if (size > 4f)
					{
						MessageBox.Show("اخطار  حجم برنامه زیاد است");
					}
				}
				else
				{
					toolStripTextBox1.Text = size + " MB";
				}
			}
		}

		/// <summary>
		/// Sets each program's frame count to the largest stop among its slots that have a file
		/// path, and the project FramMax to the largest of those.
		/// </summary>
		private void Update_Prog_FramMax()
		{
			Prj.FramMax = 0;
			int progMax = 0;
			for (int i = 0; i < Fixa; i++)
			{
				progMax = 0;
				for (int j = 0; j < Fixa; j++)
				{
					if (MOV[i, j].dir != null && MOV[i, j].stop > progMax)
					{
						progMax = MOV[i, j].stop;
					}
				}
				Prj.Prog_FramMax[i] = progMax;
				// The trackbar maximum changes only when a larger total is found, so with all
				// programs empty it keeps its previous value.
				if (progMax > Prj.FramMax)
				{
					Prj.FramMax = progMax;
					trackBar1.Maximum = Prj.FramMax;
				}
			}
			// Called at the end so the size estimate uses the new FramMax.
			UPdate_MemoryCapacity();
		}

		/// <summary>
		/// Maps a film mode code to an icon index from 1 to 11; null or any other code gives 0.
		/// </summary>
		private int GetImage(string code)
		{
			int result = 0;
			if (code == "Q")
			{
				result = 1;
			}
			if (code == "A")
			{
				result = 2;
			}
			if (code == "G")
			{
				result = 3;
			}
			if (code == "S")
			{
				result = 4;
			}
			if (code == "P")
			{
				result = 5;
			}
			if (code == "B")
			{
				result = 6;
			}
			if (code == "M")
			{
				result = 7;
			}
			if (code == "MF")
			{
				result = 8;
			}
			if (code == "T")
			{
				result = 9;
			}
			if (code == "GF")
			{
				result = 10;
			}
			if (code == "C")
			{
				result = 11;
			}
			return result;
		}

		/// <summary>
		/// Plays one preview frame per tick and advances Prj.Frame, wrapping to 0 at FramMax.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// A zero-sized strip stops playback; it also keeps the page division below from
			// dividing by zero.
			if (pictureBox2.Width > 0 && pictureBox2.Height > 0)
			{
				Play(Prj.Frame);
				// The strip shows one page of frames as wide as pictureBox2; with width 500, frame
				// 499 is page 0 and frame 500 is page 1, so the background is redrawn once per new
				// page.
				if (Prj.Frame / pictureBox2.Width != pagesave)
				{
					pagesave = Prj.Frame / pictureBox2.Width;
					Update_PictureBox2("BackImage");
				}
				Update_PictureBox2("");
				if (Prj.Frame > -1)
				{
					trackBar1.Value = Prj.Frame;
				}
				Prj.Frame++;
				// Wraps before the next tick, so the frame shown stays below FramMax.
				if (Prj.Frame >= Prj.FramMax)
				{
					Prj.Frame = 0;
				}
				Update_PictureBox2("");
			}
			else
			{
				timer1.Stop();
			}
		}

		/// <summary>
		/// Maps speed levels 0 to 8 to intervals from 200 ms down to 5 ms; any other level leaves
		/// the interval unchanged.
		/// </summary>
		private int Timer_SetSpeed(int s)
		{
			if (s == 0)
			{
				timer1.Interval = 200;
			}
			if (s == 1)
			{
				timer1.Interval = 100;
			}
			if (s == 2)
			{
				timer1.Interval = 65;
			}
			if (s == 3)
			{
				timer1.Interval = 55;
			}
			if (s == 4)
			{
				timer1.Interval = 45;
			}
			if (s == 5)
			{
				timer1.Interval = 35;
			}
			if (s == 6)
			{
				timer1.Interval = 25;
			}
			if (s == 7)
			{
				timer1.Interval = 15;
			}
			if (s == 8)
			{
				timer1.Interval = 5;
			}
			return timer1.Interval;
		}

		/// <summary>
		/// Runs Project_New with an empty code, so an already empty project gets the "empty
		/// project" message.
		/// </summary>
		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			timer1.Stop();
			toolStripButton17.Image = Resources.Play_icon;
			Project_New("");
			Update_WifiConnect();
			Update_WifiFilm();
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			timer1.Stop();
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "PIX Files (*.pix)|*.pix;";
			// Project_New returns false only when the user declines to erase a project, and then
			// nothing is loaded.
			if (openFileDialog.ShowDialog() == DialogResult.OK && Project_New("open"))
			{
				// All programs, slots and plans are cleared before loading, whatever Project_New did,
				// so the file fills empty tables.
				for (int i = 0; i < Fixa; i++)
				{
					Prj.Prog_Active[i] = 0;
					Prj.Prog_FramMax[i] = 0;
					for (int j = 0; j < Fixa; j++)
					{
						MOV[i, j].BaseDir = null;
						MOV[i, j].dir = null;
						MOV[i, j].lenth = 0;
						MOV[i, j].lenth_real = 0;
						MOV[i, j].Mode = null;
						MOV[i, j].Name = null;
						MOV[i, j].stop = 0;
						MOV[i, j].strat = 0;
						MOV[i, j].T_Text = null;
					}
				}
				foreach (Array table in new Array[] { OLGO_device0, OLGO_device1, OLGO_device2, OLGO_device3, OLGO_device4, OLGO_device5,
					OLGO_device6, OLGO_device7, OLGO_device8, OLGO_device9, OLGO_device10, OLGO_device11 })
				{
					Array.Clear(table, 0, table.Length);
				}
				toolStripTextBox2.Text = openFileDialog.FileName;
				Prj.Dir_Save = openFileDialog.FileName;
				// The first Int32 of the file selects the reader; 0 from a failed read or an
				// unknown value loads nothing, though the tables are already cleared and Dir_Save
				// already points at the file.
				int version = Project_Open_CHEK(openFileDialog.FileName);
				if (version == 100)
				{
					Project_Open_N10(openFileDialog.FileName, 0L);
				}
				if (version == 140)
				{
					// For these formats a non-zero return is a file offset, and the same reader is
					// run a second time from there.
					long offset = Project_Open_N40(openFileDialog.FileName, 0L);
					if (offset != 0)
					{
						Project_Open_N40(openFileDialog.FileName, offset);
					}
				}
				if (version == 150)
				{
					long offset = Project_Open_N50(openFileDialog.FileName, 0L);
					if (offset != 0)
					{
						Project_Open_N50(openFileDialog.FileName, offset);
					}
				}
				if (version == 170)
				{
					long offset = Project_Open_N70(openFileDialog.FileName, 0L);
					if (offset != 0)
					{
						Project_Open_N70(openFileDialog.FileName, offset);
					}
				}
				update_botom_calendar();
				Update_Speed();
				Update_WifiConnect();
				Update_WifiFilm();
			}
		}

		// Returns false when the user answers No to erasing the project, which is then kept as it was.
		private bool Project_New(string code)
		{
			// Totals are refreshed first so FramMax reflects the current slots before deciding
			// whether there is anything to erase.
			Update_Prog_FramMax();
			if (Prj.FramMax > 0)
			{
				DialogResult dialogResult = DialogResult.Yes;
				int prog = 0;
				// Finds the first program marked active; if none is, the dialog result stays Yes
				// and nothing is cleared.
				while (prog < Fixa && Prj.Prog_Active[prog] != 1)
				{
					prog++;
				}
				if (prog != Fixa)
				{
					dialogResult = MessageBox.Show("همه اطلاعات شما پاک می شود", "توجه", MessageBoxButtons.YesNo);
					if (dialogResult == DialogResult.Yes)
					{
						Prj.Prog_Active = new int[Fixa];
						Prj.Prog_FramMax = new int[Fixa];
						Prj.Frame_Select = new int[128];
						Prj.Dir_Save = null;
						Prj.Dir_Work = Application.StartupPath + "\\Work";
						// The work folder and its FMFH subfolder are deleted and recreated; a
						// failure only shows a message and the reset goes on.
						try
						{
							if (!Directory.Exists(Prj.Dir_Work))
							{
								Directory.CreateDirectory(Prj.Dir_Work);
								Directory.CreateDirectory(Prj.Dir_Work + "\\FMFH");
							}
							else
							{
								Directory.Delete(Prj.Dir_Work, recursive: true);
								Directory.CreateDirectory(Prj.Dir_Work);
								Directory.CreateDirectory(Prj.Dir_Work + "\\FMFH");
							}
						}
						catch (Exception)
						{
							MessageBox.Show("خطا در ایجاد ناحیه کاری");
						}
						for (int i = 0; i < Fixa; i++)
						{
							Prj.Prog_Active[i] = 0;
							Prj.Prog_FramMax[i] = 0;
							for (int j = 0; j < Fixa; j++)
							{
								MOV[i, j].BaseDir = null;
								MOV[i, j].dir = null;
								MOV[i, j].lenth = 0;
								MOV[i, j].lenth_real = 0;
								MOV[i, j].Mode = null;
								MOV[i, j].Name = null;
								MOV[i, j].stop = 0;
								MOV[i, j].strat = 0;
								MOV[i, j].T_Text = null;
								MOV[i, j].DIR_Mix = null;
								MOV[i, j].DIR_reserv1 = null;
								MOV[i, j].DIR_reserv2 = null;
								MOV[i, j].DIR_reserv3 = null;
								MOV[i, j].DIR_text = null;
								MOV[i, j].DIR_MakeFilm = null;
							}
						}
						// Pattern entries are reset only where DAT is set, across all 8 by 10000
						// cells.
						for (int k = 0; k < 10000; k++)
						{
							for (int l = 0; l < 8; l++)
							{
								if (OLGO[l, k].DAT != null)
								{
									OLGO[l, k].DAT = null;
									OLGO[l, k].RGB_Sequence = null;
									OLGO[l, k].Lock = 0;
									OLGO[l, k].Loction = new Point(0, 0);
									OLGO[l, k].Name = "";
								}
							}
						}
						Bitmap bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
						Graphics graphics = Graphics.FromImage(bitmap);
						graphics.Clear(Color.Black);
						pictureBox1.Image = bitmap;
						Timer_SetSpeed(Prj.Speed);
						toolStripComboBox1.SelectedIndex = Prj.Speed;
						Prj.Block_bm_all = null;
						Update_Screen();
						// Program 0 is made active and selected with its folder created, so a new
						// project always has one program to add films to.
						Prj.Prog_Active[0] = 1;
						P_Indx = 0;
						string progDir = Prj.Dir_Work + "\\Prog" + 0.ToString();
						Directory.CreateDirectory(progDir);
						Prj.Block_bm_all = null;
						UP_dateScreen_Show(listBox2.SelectedIndex);
						Update_Prog_FramMax();
						Update_PictureBox2("BackImage");
						UP_dateScreen_Show(listBox2.SelectedIndex);
						Play(0);
						toolStripTextBox2.Text = "";
					}
				}
				return dialogResult == DialogResult.Yes;
			}
			else
			{
				int k = 0;
				while (k < 10000)
				{
					int l = 0;
					while (l < 8)
					{
						if (OLGO[l, k].DAT != null)
						{
							OLGO[l, k].DAT = null;
							OLGO[l, k].RGB_Sequence = null;
							OLGO[l, k].Lock = 0;
							OLGO[l, k].Loction = new Point(0, 0);
							OLGO[l, k].Name = "";
						}
						l++;
					}
					k++;
				}
				Bitmap bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
				Graphics graphics = Graphics.FromImage(bitmap);
				graphics.Clear(Color.Black);
				pictureBox1.Image = bitmap;
				// Opening into an empty project skips the message, since the caller loads a file
				// right after.
				if (code != "open")
				{
					MessageBox.Show("پروژه خالی است");
				}
			}
			// An empty project counts as already cleared, so callers may proceed.
			return true;
		}

		/// <summary>
		/// Saves in the N70 format, asking for a path when none is set or the stored file no longer
		/// exists; an empty project is not saved.
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			timer1.Stop();
			toolStripButton17.Image = Resources.Play_icon;
			Update_Prog_FramMax();
			if (Prj.FramMax > 0)
			{
				timer1.Stop();
				if (Prj.Dir_Save == null || !File.Exists(Prj.Dir_Save))
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
					saveFileDialog.Filter = "pix Files (*.pix)|*.pix;";
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						Prj.Dir_Save = saveFileDialog.FileName;
						Project_Save_N70(Prj.Dir_Save);
						MessageBox.Show("N7" + Environment.NewLine + "پروژه ذخیره شد" + Environment.NewLine + "Save" + Environment.NewLine + Prj.Dir_Save);
						toolStripStatusLabel1.Text = Prj.Dir_Save;
					}
				}
				else
				{
					Project_Save_N70(Prj.Dir_Save);
					MessageBox.Show("N7" + Environment.NewLine + "پروژه ذخیره شد" + Environment.NewLine + "Save" + Environment.NewLine + Prj.Dir_Save);
					toolStripStatusLabel1.Text = Prj.Dir_Save;
				}
			}
			else
			{
				MessageBox.Show("پروژه خالی است");
			}
		}

		/// <summary>
		/// Reads the first four bytes of the file as a little-endian Int32 format number; any
		/// failure, such as a missing or too short file, returns 0.
		/// </summary>
		public int Project_Open_CHEK(string dir)
		{
			int result = 0;
			try
			{
				BinaryReader binaryReader = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read));
				result = binaryReader.ReadInt32();
				binaryReader.Close();
				return result;
			}
			catch
			{
				return result;
			}
		}

		/// <summary>
		/// Always asks for a path and makes it the new Dir_Save, so later plain saves write to that
		/// file.
		/// </summary>
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			timer1.Stop();
			toolStripButton17.Image = Resources.Play_icon;
			Update_Prog_FramMax();
			if (Prj.FramMax > 0)
			{
				timer1.Stop();
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
				saveFileDialog.Filter = "pix Files (*.pix)|*.pix;";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					Prj.Dir_Save = saveFileDialog.FileName;
					Project_Save_N70(Prj.Dir_Save);
					MessageBox.Show("N7" + Environment.NewLine + "پروژه ذخیره شد" + Environment.NewLine + "SaveAs" + Environment.NewLine + Prj.Dir_Save);
				}
			}
			else
			{
				MessageBox.Show("پروژه خالی است");
			}
		}
	}
}
