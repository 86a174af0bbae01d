/*
 * Manages a project's program slots. Each slot is a row of the MOV grid plus a ProgN folder under
 * Prj.Dir_Work. MOV_EDIT opens the editor that matches the selected slot's Mode. PROG_DOWN and
 * PROG_UP swap the current program with a neighbour by passing both folder and row through a
 * scratch folder, Copy, and a scratch row, 99: Dir_Copy moves the files and PROG_COPY moves the
 * row data with its paths repointed. PROG_DEL empties a program, the wheel and scroll handlers
 * stop timer1 before changing zoom or scroll and redrawing, and Update_Block_bm_Mode1 combines
 * per-device point bitmaps into one overview image and recomputes its bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace EvreTor
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens the editor that matches the Mode of the selected slot MOV[P_Indx, M_Indx] and
		/// returns that editor's result. Modes Q, A, G, S, P and C share EDIT_Film. A null or
		/// unlisted Mode opens nothing and returns 0. Any exception from the lookup or the editor
		/// is swallowed before result is assigned, so the method then returns 0.
		/// </summary>
		private int MOV_EDIT()
		{
			int result = 0;
			try
			{
				// timer1 is stopped before any editor opens and is not restarted here.
				timer1.Stop();
				if (MOV[P_Indx, M_Indx].Mode == "Q" || MOV[P_Indx, M_Indx].Mode == "A" || MOV[P_Indx, M_Indx].Mode == "G" || MOV[P_Indx, M_Indx].Mode == "S" || MOV[P_Indx, M_Indx].Mode == "P" || MOV[P_Indx, M_Indx].Mode == "C")
				{
					result = EDIT_Film(P_Indx, M_Indx);
				}
				if (MOV[P_Indx, M_Indx].Mode == "B")
				{
					result = EDIT_Border(P_Indx, M_Indx);
				}
				if (MOV[P_Indx, M_Indx].Mode == "M")
				{
					result = EDIT_MIX();
				}
				if (MOV[P_Indx, M_Indx].Mode == "MF")
				{
					result = EDIT_MakeFilm();
				}
				if (MOV[P_Indx, M_Indx].Mode == "T")
				{
					result = EDIT_TEXT();
				}
				if (MOV[P_Indx, M_Indx].Mode == "GF")
				{
					result = EDIT_GapFilm();
				}
				if (MOV[P_Indx, M_Indx].Mode == "H")
				{
					result = EDIT_HandEffect();
				}
			}
			catch
			{
			}
			return result;
		}
		/// <summary>
		/// Resets the first Fixa slots of program row indx to empty values; the swaps use it to
		/// empty scratch row 99 after use. Device_Code and the Res fields are not touched.
		/// </summary>
		private void MOV_Clear(int indx)
		{
			for (int t = 0; t < Fixa; t++)
			{
				MOV[indx, t].B_CadrSelect = 0;
				MOV[indx, t].B_Gam_A = 0;

				MOV[indx, t].B_Gam_B = 0;
				MOV[indx, t].B_Gam_C = 0;
				MOV[indx, t].B_Gam_D = 0;
				MOV[indx, t].B_Repeat_B = 0;
				MOV[indx, t].B_SelectedIndex = 0;
				MOV[indx, t].BaseDir = null;
				MOV[indx, t].CadrDisp = new Rectangle(0, 0, 0, 0);
				MOV[indx, t].CadrSource = new Rectangle(0, 0, 0, 0);
				MOV[indx, t].dir = null;
				MOV[indx, t].DIR_MakeFilm = null;
				MOV[indx, t].DIR_Mix = null;
				MOV[indx, t].DIR_text = null;
				MOV[indx, t].lenth = 0;
				MOV[indx, t].lenth_real = 0;
				MOV[indx, t].Mode = null;
				MOV[indx, t].Name = null;
				MOV[indx, t].Offset_text = new Point(0, 0);
				MOV[indx, t].SlowSpeed = 0;
				MOV[indx, t].stop = 0;
				MOV[indx, t].strat = 0;
				MOV[indx, t].strat_offset = 0;
				MOV[indx, t].T_Text = null;
			}
		}
		/// <summary>
		/// Swaps the current program with the next one, moving both its folder and its MOV row,
		/// then advances P_Indx so the same program stays selected. The steps are current to
		/// scratch, next to current, then scratch to next. Copying the current program out first is
		/// required, because the second step overwrites it.
		/// </summary>
		private void PROG_DOWN() // Change Prog
		{
			try
			{
				// The swap runs only when the next program has frames. Any exception stops it at
				// the step reached, and the catch shows it.
				if (Prj.Prog_FramMax[P_Indx + 1] > 0)
				{
					timer1.Stop();

					string temp = Prj.Dir_Work + "\\Copy";
					string Prog_NOW = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
					Dir_Copy(Prog_NOW, temp);
					// Row 99 is the scratch row. PROG_COPY points its dir paths at a Prog99
					// folder, but they are rebuilt when the row is copied out again below.
					PROG_COPY(P_Indx, 99);

					string NEXT = Prj.Dir_Work + "\\Prog" + (P_Indx + 1).ToString();
					Dir_Copy(NEXT, Prog_NOW);
					PROG_COPY((P_Indx + 1), P_Indx);

					Dir_Copy(temp, NEXT);
					PROG_COPY(99, (P_Indx + 1));

					// Empties the scratch row so the swapped data does not linger in row 99.
					MOV_Clear(99);

					// Example: with P_Indx 2, Prog2 and Prog3 trade contents and P_Indx becomes 3,
					// keeping the moved program selected.
					P_Indx = P_Indx + 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Mirror of PROG_DOWN. It swaps the current program with the previous one through the same
		/// Copy folder and scratch row 99, when the previous program has frames, and then
		/// decrements P_Indx. An exception is shown in a message box, and any step already done
		/// stays done.
		/// </summary>
		private void PROG_UP() // Change Prog
		{
			try
			{
				if (Prj.Prog_FramMax[P_Indx - 1] > 0)
				{
					if (P_Indx > 0)
					{
						timer1.Stop();

						string temp = Prj.Dir_Work + "\\Copy";
						string Prog_NOW = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
						Dir_Copy(Prog_NOW, temp);
						PROG_COPY(P_Indx, 99);

						// Example: with P_Indx 3, Prog3 goes to Copy, Prog2 to Prog3, then Copy to
						// Prog2, and P_Indx becomes 2.
						string UP = Prj.Dir_Work + "\\Prog" + (P_Indx - 1).ToString();
						Dir_Copy(UP, Prog_NOW);
						PROG_COPY((P_Indx - 1), P_Indx);

						Dir_Copy(temp, UP);
						PROG_COPY(99, (P_Indx - 1));

						MOV_Clear(99);

						P_Indx = P_Indx - 1;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Copies program row copy into row past. Each named clip's dir is repointed to
		/// Prog&lt;past&gt;\&lt;Name&gt;.qpf; the files themselves are copied by the caller's Dir_Copy.
		/// </summary>
		private void PROG_COPY(int copy, int past)
		{
			// The frame count moves with the row, so the Prog_FramMax checks in the swaps see the
			// moved program's count.
			Prj.Prog_FramMax[past] = Prj.Prog_FramMax[copy];
			// Base is the destination folder. Paths are rebuilt against it rather than copied from
			// the source row.
			string Base = Prj.Dir_Work + "\\Prog" + past.ToString();
			string Dir_Copy_prog = "";
			// Fields not assigned in this loop, such as the B_ fields, the DIR_ fields and
			// strat_offset, keep whatever values the destination row already had.
			for (int y = 0; y < Fixa; y++)
			{
				// BaseDir is set to the destination folder only when the source slot had one, so
				// empty slots stay empty.
				MOV[past, y].BaseDir = null;
				if (MOV[copy, y].BaseDir != null) { MOV[past, y].BaseDir = Base; }
				MOV[past, y].CadrDisp = MOV[copy, y].CadrDisp;
				MOV[past, y].CadrSource = MOV[copy, y].CadrSource;
				// dir is cleared first and rebuilt only for slots with a Name. For example, Name
				// "clip" copied into row 3 gives Dir_Work\Prog3\clip.qpf.
				MOV[past, y].dir = null;
				MOV[past, y].lenth = MOV[copy, y].lenth;
				MOV[past, y].lenth_real = MOV[copy, y].lenth_real;
				MOV[past, y].Mode = MOV[copy, y].Mode;
				if (MOV[copy, y].Name != null)
				{
					Dir_Copy_prog = Base + "\\" + MOV[copy, y].Name + ".qpf";
					MOV[past, y].dir = Dir_Copy_prog;
				}
				MOV[past, y].Name = MOV[copy, y].Name;
				MOV[past, y].Offset_text = MOV[copy, y].Offset_text;
				MOV[past, y].SlowSpeed = MOV[copy, y].SlowSpeed;
				MOV[past, y].stop = MOV[copy, y].stop;
				MOV[past, y].strat = MOV[copy, y].strat;
				MOV[past, y].T_Text = MOV[copy, y].T_Text;
				// Device_Code is copied, while Res2 to Res30 are always zeroed in the destination
				// rather than copied.
				MOV[past, y].Device_Code = MOV[copy, y].Device_Code;
				MOV[past, y].Res2 = 0;
				MOV[past, y].Res3 = 0;
				MOV[past, y].Res4 = 0;
				MOV[past, y].Res5 = 0;
				MOV[past, y].Res6 = 0;
				MOV[past, y].Res7 = 0;
				MOV[past, y].Res8 = 0;
				MOV[past, y].Res9 = 0;
				MOV[past, y].Res10 = 0;
				MOV[past, y].Res11 = 0;
				MOV[past, y].Res12 = 0;
				MOV[past, y].Res13 = 0;
				MOV[past, y].Res14 = 0;
				MOV[past, y].Res15 = 0;
				MOV[past, y].Res16 = 0;
				MOV[past, y].Res17 = 0;
				MOV[past, y].Res18 = 0;
				MOV[past, y].Res19 = 0;
				MOV[past, y].Res20 = 0;
				MOV[past, y].Res21 = 0;
				MOV[past, y].Res22 = 0;
				MOV[past, y].Res23 = 0;
				MOV[past, y].Res24 = 0;
				MOV[past, y].Res25 = 0;
				MOV[past, y].Res26 = 0;
				MOV[past, y].Res27 = 0;
				MOV[past, y].Res28 = 0;
				MOV[past, y].Res29 = 0;
				MOV[past, y].Res30 = 0;
			}
		}
		/// <summary>
		/// After a yes/no confirmation, empties program p. It clears the listed fields of each of
		/// its Fixa slots and sets its frame count to 0. For any p other than 0, it also marks the
		/// program inactive and deletes its ProgN folder with all contents. Program 0 keeps its
		/// active flag and its folder. Any exception, for example from the folder deletion, is
		/// swallowed without a message.
		/// </summary>
		private void PROG_DEL(int p)// Delete Prog
		{

			try
			{
				// The check passes for any frame count of 0 or more, so an empty program can also
				// be deleted.
				if (Prj.Prog_FramMax[p] >= 0)
				{
					DialogResult result = MessageBox.Show(" آیا برنامه " + p.ToString() + " حذف شود؟ " + Environment.NewLine, p.ToString() + " حذف کامل برنامه", MessageBoxButtons.YesNo);
					if (result == DialogResult.Yes)
					{
						if (p != 0)
						{
							Prj.Prog_Active[p] = 0;
						}
						// Only these fields are reset; others such as CadrSource, strat and T_Text
						// keep their values.
						for (int y = 0; y < Fixa; y++)
						{
							MOV[p, y].BaseDir = null;
							MOV[p, y].Mode = null;
							MOV[p, y].lenth = 0;
							MOV[p, y].dir = null;
							MOV[p, y].lenth_real = 0;
							MOV[p, y].Name = null;
							MOV[p, y].stop = 0;

							MOV[p, y].CadrDisp.Width = 0;
							MOV[p, y].CadrDisp.Height = 0;
						}
						string Base = Prj.Dir_Work + "\\Prog" + p.ToString();
						Prj.Prog_FramMax[p] = 0;
						if (p != 0) { Directory.Delete(Base, true); }
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Recursively copies folder Old into New_. An existing New_ first loses its top-level
		/// files, because FileInfo.CopyTo is called without overwrite and would throw on a name
		/// that already exists. Each recursive call clears its own level the same way. Subfolders
		/// of New_ with no match in Old are left in place. Exceptions are not caught here and reach
		/// the caller.
		/// </summary>
		private void Dir_Copy(string Old, string New_)
		{
			if (!Directory.Exists(New_)) { Directory.CreateDirectory(New_); }
			else
			{
				Dir_Delete(New_);
			}

			DirectoryInfo oldDir = new DirectoryInfo(Old);

			FileInfo[] files = oldDir.GetFiles();
			foreach (FileInfo fil in files)
			{
				fil.CopyTo(Path.Combine(New_, fil.Name));
			}

			DirectoryInfo[] dirs = oldDir.GetDirectories();
			foreach (DirectoryInfo di in dirs)
			{
				Dir_Copy(Path.Combine(Old, di.Name), Path.Combine(New_, di.Name));
			}
		}
		/// <summary>
		/// Deletes only the files directly inside dir_, not its subfolders. Errors are swallowed,
		/// so a failure leaves the remaining files in place, and a later CopyTo onto one of them
		/// would throw.
		/// </summary>
		private void Dir_Delete(string dir_)
		{
			try
			{
				string[] Files = Directory.GetFiles(dir_);
				foreach (string Path in Files)
				{
					File.Delete(Path);
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Redraws the layout whenever the form is resized.
		/// </summary>
		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			Update_Screen();
		}
		/// <summary>
		/// Records which control the pointer is over; OnMouseWheel reads MouseOverControl to decide
		/// what the wheel changes.
		/// </summary>
		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			pictureBox1.Focus();
			MouseOverControl = "pictureBox1";
		}
		/// <summary>
		/// Stops timer1, then routes wheel input by MouseOverControl. Over pictureBox4 it scrolls
		/// vScrollBar3, over pictureBox2 it zooms the timeline, and over pictureBox1 it zooms the
		/// image. base.OnMouseWheel is not called, so the form's MouseWheel event is not raised.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			timer1.Stop();
			if (MouseOverControl == "pictureBox4")
			{
				// Each wheel event moves the bar one step, and the value stays between 0 and
				// Maximum - 9. For example, with Maximum 20 the wheel stops at 11.
				if (e.Delta < 0)
				{
					if (vScrollBar3.Value < vScrollBar3.Maximum - 9)
					{
						vScrollBar3.Value += 1;
					}
				}
				if (e.Delta > 0)
				{
					if (vScrollBar3.Value > 0)
					{
						vScrollBar3.Value -= 1;
					}
				}
				Update_PictureBox2("BackImage");
			}

			if (MouseOverControl == "pictureBox2")
			{
				// Timeline zoom works only while checkBox1 is unchecked. Wheel down raises
				// Zoom_TimeLine with no upper limit, and wheel up lowers it but not below 0.
				if (checkBox1.Checked == false)
				{
					if (e.Delta < 0)
					{
						Prj.Zoom_TimeLine += 1;
					}
					if (e.Delta > 0)
					{
						if (Prj.Zoom_TimeLine > 0)
						{
							Prj.Zoom_TimeLine -= 1;
						}
					}
					// Both the timeline and its BackImage layer are redrawn after a zoom change.
					Update_PictureBox2("");
					Update_PictureBox2("BackImage");
				}
			}

			if (MouseOverControl == "pictureBox1")
			{
				// Wheel up raises Prj.Zoom to at most 10 and wheel down lowers it to at least 0.
				// The current frame is replayed only when the zoom actually changed.
				if (e.Delta > 0)
				{
					if (Prj.Zoom < 10)
					{
						Prj.Zoom += 1;
						Play(Prj.Frame);
					}
				}
				if (e.Delta < 0)
				{
					if (Prj.Zoom > 0)
					{
						Prj.Zoom -= 1;
						Play(Prj.Frame);
					}
				}
			}
		}
		/// <summary>
		/// Dragging either scroll bar stops playback and redraws the current frame at the new
		/// scroll position.
		/// </summary>
		private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			timer1.Stop();
			Play(Prj.Frame);
		}
		private void vScrollBar2_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			timer1.Stop();
			Play(Prj.Frame);
		}
		/// <summary>
		/// Builds Prj.Block_bm_all, an overview image of 12 devices, and updates its bounds.
		/// Nothing happens while Prj.Block_Loction_all has zero width or height. The new bitmap is
		/// sized from the bounds as they stand on entry, so the bounds recomputed at the end take
		/// effect on the next call. With Code "drow_ok" the per-device bitmaps Block_bm[0..11] are
		/// rebuilt from point data; otherwise the existing ones are reused.
		/// </summary>
		private void Update_Block_bm_Mode1(string Code)
		{
			if (Prj.Block_Loction_all.Width != 0 && Prj.Block_Loction_all.Height != 0)
			{
				Prj.Block_bm_all = new Bitmap(Prj.Block_Loction_all.Width, Prj.Block_Loction_all.Height);
				Graphics g = Graphics.FromImage(Prj.Block_bm_all);

				// T is the alpha of every plotted point, so points are semi-transparent white (200
				// of 255).
				int T = 200;
				if (Code == "drow_ok")
				{
					Block_bm[0] = new Bitmap(Block_Loction_all[0].Width, Block_Loction_all[0].Height);
					Block_bm[1] = new Bitmap(Block_Loction_all[1].Width, Block_Loction_all[1].Height);
					Block_bm[2] = new Bitmap(Block_Loction_all[2].Width, Block_Loction_all[2].Height);
					Block_bm[3] = new Bitmap(Block_Loction_all[3].Width, Block_Loction_all[3].Height);
					Block_bm[4] = new Bitmap(Block_Loction_all[4].Width, Block_Loction_all[4].Height);
					Block_bm[5] = new Bitmap(Block_Loction_all[5].Width, Block_Loction_all[5].Height);
					Block_bm[6] = new Bitmap(Block_Loction_all[6].Width, Block_Loction_all[6].Height);
					Block_bm[7] = new Bitmap(Block_Loction_all[7].Width, Block_Loction_all[7].Height);
					Block_bm[8] = new Bitmap(Block_Loction_all[8].Width, Block_Loction_all[8].Height);
					Block_bm[9] = new Bitmap(Block_Loction_all[9].Width, Block_Loction_all[9].Height);
					Block_bm[10] = new Bitmap(Block_Loction_all[10].Width, Block_Loction_all[10].Height);
					Block_bm[11] = new Bitmap(Block_Loction_all[11].Width, Block_Loction_all[11].Height);
					// Walks every cell of each 8 by 1056 OLGO_device grid. A cell with null DAT is
					// skipped, and each point in DAT is set in that device's bitmap. A point
					// outside its bitmap makes SetPixel throw ArgumentOutOfRangeException, which
					// is not caught here.
					for (int i = 0; i < 1056; i++)
					{
						for (int j = 0; j < 8; j++)
						{
							if (OLGO_device0[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device0[j, i].DAT.Length; C++)
								{
									// Device 0 points are also written straight into the composite
									// at its offset, in addition to being drawn there again below
									// through Block_bm[0].
									Prj.Block_bm_all.SetPixel(OLGO_device0[j, i].DAT[C].X + Offset_OLGO_device[0].X, OLGO_device0[j, i].DAT[C].Y + Offset_OLGO_device[0].Y, Color.FromArgb(T, 255, 255, 255));
									Block_bm[0].SetPixel(OLGO_device0[j, i].DAT[C].X, OLGO_device0[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device1[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device1[j, i].DAT.Length; C++)
								{
									Block_bm[1].SetPixel(OLGO_device1[j, i].DAT[C].X, OLGO_device1[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device2[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device2[j, i].DAT.Length; C++)
								{
									Block_bm[2].SetPixel(OLGO_device2[j, i].DAT[C].X, OLGO_device2[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device3[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device3[j, i].DAT.Length; C++)
								{
									Block_bm[3].SetPixel(OLGO_device3[j, i].DAT[C].X, OLGO_device3[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device4[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device4[j, i].DAT.Length; C++)
								{
									Block_bm[4].SetPixel(OLGO_device4[j, i].DAT[C].X, OLGO_device4[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device5[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device5[j, i].DAT.Length; C++)
								{
									Block_bm[5].SetPixel(OLGO_device5[j, i].DAT[C].X, OLGO_device5[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device6[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device6[j, i].DAT.Length; C++)
								{
									Block_bm[6].SetPixel(OLGO_device6[j, i].DAT[C].X, OLGO_device6[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device7[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device7[j, i].DAT.Length; C++)
								{
									Block_bm[7].SetPixel(OLGO_device7[j, i].DAT[C].X, OLGO_device7[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device8[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device8[j, i].DAT.Length; C++)
								{
									Block_bm[8].SetPixel(OLGO_device8[j, i].DAT[C].X, OLGO_device8[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device9[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device9[j, i].DAT.Length; C++)
								{
									Block_bm[9].SetPixel(OLGO_device9[j, i].DAT[C].X, OLGO_device9[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device10[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device10[j, i].DAT.Length; C++)
								{
									Block_bm[10].SetPixel(OLGO_device10[j, i].DAT[C].X, OLGO_device10[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
							if (OLGO_device11[j, i].DAT != null)
							{
								for (int C = 0; C < OLGO_device11[j, i].DAT.Length; C++)
								{
									Block_bm[11].SetPixel(OLGO_device11[j, i].DAT[C].X, OLGO_device11[j, i].DAT[C].Y, Color.FromArgb(T, 255, 255, 255));
								}
							}
						}
					}
				}

				// Each non-null device bitmap is drawn into the composite at its own offset; a
				// null one is skipped.
				if (Block_bm[0] != null)
				{
					g.DrawImage(Block_bm[0], new Point(Offset_OLGO_device[0].X, Offset_OLGO_device[0].Y));
				}
				if (Block_bm[1] != null)
				{
					g.DrawImage(Block_bm[1], new Point(Offset_OLGO_device[1].X, Offset_OLGO_device[1].Y));
				}
				if (Block_bm[2] != null)
				{
					g.DrawImage(Block_bm[2], new Point(Offset_OLGO_device[2].X, Offset_OLGO_device[2].Y));
				}
				if (Block_bm[3] != null)
				{
					g.DrawImage(Block_bm[3], new Point(Offset_OLGO_device[3].X, Offset_OLGO_device[3].Y));
				}
				if (Block_bm[4] != null)
				{
					g.DrawImage(Block_bm[4], new Point(Offset_OLGO_device[4].X, Offset_OLGO_device[4].Y));
				}
				if (Block_bm[5] != null)
				{
					g.DrawImage(Block_bm[5], new Point(Offset_OLGO_device[5].X, Offset_OLGO_device[5].Y));
				}
				if (Block_bm[6] != null)
				{
					g.DrawImage(Block_bm[6], new Point(Offset_OLGO_device[6].X, Offset_OLGO_device[6].Y));
				}
				if (Block_bm[7] != null)
				{
					g.DrawImage(Block_bm[7], new Point(Offset_OLGO_device[7].X, Offset_OLGO_device[7].Y));
				}
				if (Block_bm[8] != null)
				{
					g.DrawImage(Block_bm[8], new Point(Offset_OLGO_device[8].X, Offset_OLGO_device[8].Y));
				}
				if (Block_bm[9] != null)
				{
					g.DrawImage(Block_bm[9], new Point(Offset_OLGO_device[9].X, Offset_OLGO_device[9].Y));
				}
				if (Block_bm[10] != null)
				{
					g.DrawImage(Block_bm[10], new Point(Offset_OLGO_device[10].X, Offset_OLGO_device[10].Y));
				}
				if (Block_bm[11] != null)
				{
					g.DrawImage(Block_bm[11], new Point(Offset_OLGO_device[11].X, Offset_OLGO_device[11].Y));
				}

				// Resets the bounds before recomputing them. X and Y start at 100000 so that any
				// device's position is smaller, and Width and Height start at 0.
				Prj.Block_Loction_all.X = 100000;
				Prj.Block_Loction_all.Y = 100000;
				Prj.Block_Loction_all.Width = 0;
				Prj.Block_Loction_all.Height = 0;
				for (int i = 0; i < 12; i++)
				{
					if (Prj.Block_Loction_all.X > Block_Loction_all[i].X + Offset_OLGO_device[i].X)
					{
						Prj.Block_Loction_all.X = Block_Loction_all[i].X + Offset_OLGO_device[i].X;
					}
					if (Prj.Block_Loction_all.Y > Block_Loction_all[i].Y + Offset_OLGO_device[i].Y)
					{
						Prj.Block_Loction_all.Y = Block_Loction_all[i].Y + Offset_OLGO_device[i].Y;
					}

					// Width and Height take the largest size plus offset, not the largest right or
					// bottom edge. For example, widths 100 and 80 with offset X 0 and 40 give
					// Width 120.
					if (Prj.Block_Loction_all.Width < Block_Loction_all[i].Width + Offset_OLGO_device[i].X)
					{
						Prj.Block_Loction_all.Width = Block_Loction_all[i].Width + Offset_OLGO_device[i].X;
					}
					if (Prj.Block_Loction_all.Height < Block_Loction_all[i].Height + Offset_OLGO_device[i].Y)
					{
						Prj.Block_Loction_all.Height = Block_Loction_all[i].Height + Offset_OLGO_device[i].Y;
					}
				}

				// Labels each device with its 1-based number in red at its position plus offset.
				g.DrawString("1", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[0].X + Offset_OLGO_device[0].X, Block_Loction_all[0].Y + Offset_OLGO_device[0].Y));
				g.DrawString("2", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[1].X + Offset_OLGO_device[1].X, Block_Loction_all[1].Y + Offset_OLGO_device[1].Y));
				g.DrawString("3", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[2].X + Offset_OLGO_device[2].X, Block_Loction_all[2].Y + Offset_OLGO_device[2].Y));
				g.DrawString("4", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[3].X + Offset_OLGO_device[3].X, Block_Loction_all[3].Y + Offset_OLGO_device[3].Y));
				g.DrawString("5", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[4].X + Offset_OLGO_device[4].X, Block_Loction_all[4].Y + Offset_OLGO_device[4].Y));
				g.DrawString("6", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[5].X + Offset_OLGO_device[5].X, Block_Loction_all[5].Y + Offset_OLGO_device[5].Y));
				g.DrawString("7", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[6].X + Offset_OLGO_device[6].X, Block_Loction_all[6].Y + Offset_OLGO_device[6].Y));
				g.DrawString("8", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[7].X + Offset_OLGO_device[7].X, Block_Loction_all[7].Y + Offset_OLGO_device[7].Y));
				g.DrawString("9", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[8].X + Offset_OLGO_device[8].X, Block_Loction_all[8].Y + Offset_OLGO_device[8].Y));
				g.DrawString("10", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[9].X + Offset_OLGO_device[9].X, Block_Loction_all[9].Y + Offset_OLGO_device[9].Y));
				g.DrawString("11", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[10].X + Offset_OLGO_device[10].X, Block_Loction_all[10].Y + Offset_OLGO_device[10].Y));
				g.DrawString("12", new Font("tahoma", 8), Brushes.Red, new PointF(Block_Loction_all[11].X + Offset_OLGO_device[11].X, Block_Loction_all[11].Y + Offset_OLGO_device[11].Y));
			}
		}
	}
}
