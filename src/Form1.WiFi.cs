/*
 * Lets the user manage pre-made clip files, build a thumbnail sheet, capture new clips from the
 * screen, and drive a lighting controller over Wi-Fi from a touch-style grid drawn into
 * pictureBox3. The grid handlers share pg.mode, which records whether the grid shows films or
 * switches. The same value decides how pictureBox3_MouseClick reads a click. Film and switch state
 * lives in the pg arrays. Every controller command goes through pg_send_message. That method first
 * checks that the controller address is a gateway of an active adapter, then calls pg_SET, and
 * then writes the command text over TCP.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvreTor
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Copies the selected clip into the shared DAT_A\FILM folder under the lowest free numeric
		/// name. It runs only if 0.qpf already exists there and a working directory is set.
		/// </summary>
		private void savefilmToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string[] films = new string[1000];
			string filmDir = Application.StartupPath + "\\DAT_A\\FILM\\";
			string newFile = "";
			int number = 0;
			string fileName = Application.StartupPath + "\\DAT_A\\FILM\\" + "0" + ".qpf";
			if (File.Exists(fileName))
			{
				if (this.Prj.Dir_Work != null)
				{
					this.timer1.Stop();
					this.toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
					Form_Copy form_Copy = new Form_Copy();
					// The selection is copied into the _C fields, and the check and the copy read
					// those copies rather than P_Indx and M_Indx.
					this.P_Indx_C = this.P_Indx;
					this.M_Indx_C = this.M_Indx;
					if (this.P_Indx_C > -1 && this.M_Indx_C > -1)
					{
						FileInfo[] files = new DirectoryInfo(filmDir).GetFiles("*.qpf");
						films = new string[files.Length];
						for (int i = 0; i < files.Length; i++)
						{
							try
							{
								// The name without its four-character extension must parse as an
								// integer. A name that does not parse goes to the empty catch and
								// is skipped.
								int fileNumber = int.Parse(files[i].Name.Substring(0, files[i].Name.Length - 4));
								if (fileNumber >= 0 && fileNumber < 2000)
								{
									films[fileNumber] = files[i].FullName;
								}
							}
							catch
							{
							}
						}
						// The new number is the first index below the file count whose slot is
						// empty, or the count itself if there is no gap. Example: 0.qpf and 1.qpf
						// give films of length 2 with both slots filled, so the number is 2.
						number = files.Length;
						int j = 0;
						while (j < files.Length)
						{
							if (films[j] == null)
							{
								number = j;
								break;
							}
							j++;
						}
						newFile = Application.StartupPath + "\\DAT_A\\FILM\\" + number.ToString() + ".qpf";
						// The copy happens only on Yes. File.Copy without an overwrite flag throws
						// if the target name already exists.
						DialogResult dialogResult = MessageBox.Show("آیا مطمئن هستید؟" + Environment.NewLine + "نام فیلم=" + number.ToString(), "ذخیره در فیلمهای آماده", MessageBoxButtons.YesNo);
						if (dialogResult == DialogResult.Yes)
						{
							File.Copy(this.MOV[this.P_Indx_C, this.M_Indx_C].dir, newFile);
						}
					}
					else
					{
						MessageBox.Show("لطفا یک فیلم انتخاب کنید");
					}
					form_Copy.Dispose();
				}
			}
		}

		/// <summary>
		/// Builds a 256-pixel-wide thumbnail sheet of program 0's clips and writes it, with the
		/// calendar data, into the folder named in the save dialog.
		/// </summary>
		private void toolStripButton25_Click(object sender, EventArgs e)
		{
			// FramMax is refreshed first so that an empty project is stopped by the test below.
			this.Update_Prog_FramMax();
			if (this.Prj.FramMax > 0)
			{
				int count = 0;
				int height = 0;
				// Counts only the first Fixa slots of program 0 that have a non-empty path. The
				// same test is repeated when drawing, so the sheet height matches the number of
				// thumbnails.
				if (this.Prj.Prog_Active[0] > 0)
				{
					for (int i = 0; i < this.Fixa; i++)
					{
						if (!(this.MOV[0, i].dir == "") && !(this.MOV[0, i].dir == null))
						{
							count++;
						}
					}
				}
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.FileName = "QP_folder";
				saveFileDialog.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string folder = saveFileDialog.FileName;
					// The clip count is part of the image name, so sheets with different counts
					// get different file names.
					string imageFile = saveFileDialog.FileName + "\\" + "LorbeLia_Android_Image" + count.ToString() + ".jpg";
					// The sheet holds 4 thumbnails per row, each row 32 pixels high, and a partial
					// row still gets a full row. Example: 9 clips give 2*32 + 32 = 96. With no
					// clips in program 0 the sheet is one empty row.
					height = count / 4 * 32;
					if (count % 4 > 0 || count == 0)
					{
						height += 32;
					}
					Bitmap bitmap = new Bitmap(256, height);
					Graphics graphics = Graphics.FromImage(bitmap);
					graphics.FillRectangle(Brushes.Black, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
					// count is reset and reused as the placement index for the second pass.
					count = 0;
					if (this.Prj.Prog_Active[0] > 0)
					{
						for (int i = 0; i < this.Fixa; i++)
						{
							if (!(this.MOV[0, i].dir == "") && !(this.MOV[0, i].dir == null))
							{
								// Each thumbnail is the clip's middle frame, lenth_real / 2, and
								// it is disposed once drawn.
								using (Image thumb = this.QPFilm_Read(this.MOV[0, i].dir, this.MOV[0, i].lenth_real / 2))
								{
									// Each cell is 64x32 with a 1-pixel margin. Example: the sixth
									// clip, count 5, lands at column 1 and row 1, so the rectangle
									// is (65, 33, 62, 30).
									graphics.DrawImage(thumb, new Rectangle(count % 4 * 64 + 1, count / 4 * 32 + 1, 62, 30));
								}
								count++;
							}
						}
					}
					if (!Directory.Exists(folder))
					{
						Directory.CreateDirectory(folder);
					}
					// Saved through a file stream, so that the backslash path also works under Mono.
					using (FileStream fileStream = File.Create(imageFile))
					{
						bitmap.Save(fileStream, System.Drawing.Imaging.ImageFormat.Png);
					}
					graphics.Dispose();
					bitmap.Dispose();
					// The calendar file goes into the same folder as the image, and any existing
					// file is replaced by FileMode.Create.
					string calendarFile = saveFileDialog.FileName + "\\Calendar.qpc";
					BinaryWriter binaryWriter = new BinaryWriter(File.Open(calendarFile, FileMode.Create));
					binaryWriter.Write(this.Calendar_data);
					binaryWriter.Close();
					MessageBox.Show(" Pic + Calendar save ok");
				}
			}
		}

		private void toolStripButton31_Click(object sender, EventArgs e)
		{
			// Sets the mode to "config", which neither the film nor the switch branch of the grid
			// click handler reacts to.
			this.pg.mode = "config";
			this.tabControl2.SelectedIndex = 0;
		}

		/// <summary>
		/// Returns true only when ip_check is exactly the text of a gateway address on an interface
		/// that is Up. Otherwise it shows a message before returning false.
		/// </summary>
		public bool NetworkGateway(string ip_check)
		{
			bool result = false;
			// Room for 1000 addresses; the array is then trimmed to the number actually found.
			string[] gateways = new string[1000];
			int count = 0;
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (networkInterface.OperationalStatus == OperationalStatus.Up)
				{
					foreach (GatewayIPAddressInformation gatewayIPAddressInformation in networkInterface.GetIPProperties().GatewayAddresses)
					{
						gateways[count] = gatewayIPAddressInformation.Address.ToString();
						count++;
					}
				}
			}
			Array.Resize<string>(ref gateways, count);
			if (gateways.Length > 0)
			{
				for (int i = 0; i < gateways.Length; i++)
				{
					// This is a plain string comparison, so the address must match the form that
					// ToString produces.
					if (ip_check == gateways[i])
					{
						result = true;
						break;
					}
				}
			}
			if (!result)
			{
				MessageBox.Show("لطفا از طریق وای فای دستگاه  یا   کارت شبکه وای فای به کنترلر نور پردازی متصل شوید");
			}
			return result;
		}

		private void toolStripButton27_Click(object sender, EventArgs e)
		{
			// Both the on and off buttons need a non-zero film count, switch to tab 3, and send a
			// fixed six-character command.
			if (this.pg.max_film > 0)
			{
				this.tabControl2.SelectedIndex = 3;
				this.pg_send_message("D_ON_E");
			}
			else
			{
				MessageBox.Show("هیچ فیلمی انتخاب نشده");
			}
		}

		private void toolStripButton28_Click(object sender, EventArgs e)
		{
			if (this.pg.max_film > 0)
			{
				this.tabControl2.SelectedIndex = 3;
				this.pg_send_message("D_OFFE");
			}
			else
			{
				MessageBox.Show("هیچ فیلمی انتخاب نشده");
			}
		}

		private void toolStripButton29_Click(object sender, EventArgs e)
		{
			// The Wi-Fi film list is refreshed first, because it can change max_film, which is
			// tested next.
			this.Update_WifiFilm();
			if (this.pg.max_film > 0)
			{
				this.pg_GET();
				this.pg.mode = "film";
				this.tabControl2.SelectedIndex = 2;
				this.pg_update_film_select();
				this.panel13.Visible = false;
			}
			else
			{
				MessageBox.Show("هیچ فیلمی انتخاب نشده");
			}
		}

		/// <summary>
		/// Draws four header buttons across the top 60 pixels and then a 6x4 page of program 0
		/// clips for the current pg.group. Each page holds 24 clips.
		/// </summary>
		private void pg_update_film_select()
		{
			Bitmap bitmap = new Bitmap(this.pictureBox3.Width, this.pictureBox3.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.DrawImage(EvreTor.Properties.Resources.p_group, new Rectangle(0, 0, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
			graphics.DrawString("Group", new Font("tahoma", 8f), Brushes.White, new PointF(0f, 40f));
			graphics.DrawImage(EvreTor.Properties.Resources.p_all_off, new Rectangle(60, 0, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
			graphics.DrawString("Clean All", new Font("tahoma", 8f), Brushes.White, new PointF(50f, 40f));
			graphics.DrawImage(EvreTor.Properties.Resources.p_all_on, new Rectangle(120, 0, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
			graphics.DrawString("Select All", new Font("tahoma", 8f), Brushes.White, new PointF(116f, 40f));
			graphics.DrawImage(EvreTor.Properties.Resources.p_send, new Rectangle(180, 0, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
			graphics.DrawString("Sand", new Font("tahoma", 8f), Brushes.White, new PointF(180f, 40f));
			int cell = 60;
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// A slot is drawn only if its overall index is below max_film. Example: group
					// 1, row 2, column 3 gives 2*4 + 3 + 24 = 35, which is labeled 36.
					if (i * 4 + j + this.pg.group * 24 < this.pg.max_film)
					{
						// A red backing marks a selected film; unselected films get a dark blue
						// backing.
						if (this.pg.film[i * 4 + j + this.pg.group * 24] == 1)
						{
							graphics.FillRectangle(Brushes.Red, new Rectangle(j * cell - 2, i * cell - 4 + cell, 44, 56));
						}
						else
						{
							graphics.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 64)), new Rectangle(j * cell - 2, i * cell - 4 + cell, 44, 56));
						}
						graphics.DrawImage(this.QPFilm_Read(this.MOV[0, j + i * 4 + this.pg.group * 24].dir, this.MOV[0, j + i * 4 + this.pg.group * 24].lenth_real / 2), new Rectangle(j * cell, i * 60 + cell, 40, 40));
						graphics.DrawString((i * 4 + j + this.pg.group * 24 + 1).ToString(), new Font("tahoma", 8f), Brushes.White, new PointF(j * cell + 15, i * cell + cell + 38));
					}
				}
			}
			this.pictureBox3.Image = bitmap;
		}

		/// <summary>
		/// Draws the header buttons and a 6x4 grid of switches. The first button's icon shows
		/// whether setting mode is on.
		/// </summary>
		private void pg_update_switch_select()
		{
			Bitmap bitmap = new Bitmap(this.pictureBox3.Width, this.pictureBox3.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			if (this.pg.switch_set == 0)
			{
				graphics.DrawImage(EvreTor.Properties.Resources.p_setting_off, new Rectangle(0, 0, 40, 40), new Rectangle(0, 0, 56, 56), GraphicsUnit.Pixel);
			}
			else
			{
				graphics.DrawImage(EvreTor.Properties.Resources.p_setting_on, new Rectangle(0, 0, 40, 40), new Rectangle(0, 0, 56, 56), GraphicsUnit.Pixel);
			}
			graphics.DrawImage(EvreTor.Properties.Resources.p_all_off, new Rectangle(60, 0, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
			graphics.DrawImage(EvreTor.Properties.Resources.p_all_on, new Rectangle(120, 0, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
			graphics.DrawImage(EvreTor.Properties.Resources.p_send, new Rectangle(180, 0, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
			graphics.DrawString("Setting", new Font("tahoma", 8f), Brushes.White, new PointF(0f, 40f));
			graphics.DrawString("Clean", new Font("tahoma", 8f), Brushes.White, new PointF(60f, 40f));
			graphics.DrawString("All", new Font("tahoma", 8f), Brushes.White, new PointF(120f, 40f));
			graphics.DrawString("Send", new Font("tahoma", 8f), Brushes.White, new PointF(180f, 40f));
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					if (i * 4 + j < 24)
					{
						// The icon depends on both arrays. swich gives on or off, and switch_push
						// chooses between the "key" and the plain icon set.
						if (this.pg.swich[i * 4 + j] == 1)
						{
							if (this.pg.switch_push[i * 4 + j] == 0)
							{
								graphics.DrawImage(EvreTor.Properties.Resources.p_key_swich_on, new Rectangle(j * 60, i * 60 + 60, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
							}
							else
							{
								graphics.DrawImage(EvreTor.Properties.Resources.p_swich_on, new Rectangle(j * 60, i * 60 + 60, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
							}
						}
						else if (this.pg.switch_push[i * 4 + j] == 0)
						{
							graphics.DrawImage(EvreTor.Properties.Resources.p_key_swich_off, new Rectangle(j * 60, i * 60 + 60, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
						}
						else
						{
							graphics.DrawImage(EvreTor.Properties.Resources.p_swich_off, new Rectangle(j * 60, i * 60 + 60, 40, 40), new Rectangle(0, 0, 53, 53), GraphicsUnit.Pixel);
						}
					}
					// Every one of the 24 cells gets its name, drawn over the lower part of the
					// icon.
					graphics.DrawString(this.pg.swich_name[i * 4 + j], new Font("tahoma", 8f), Brushes.White, new PointF(j * 60 + 2f, i * 60 + 60 + 24));
				}
			}
			this.pictureBox3.Image = bitmap;
		}

		/// <summary>
		/// Sends one command string to the controller on TCP port 8888, then closes the connection.
		/// </summary>
		private void pg_send_message(string Message)
		{
			try
			{
				// pg_SET runs before every send, but only after the gateway check has passed.
				if (this.NetworkGateway(this.Controller_IP))
				{
					this.pg_SET();
					TcpClient tcpClient = new TcpClient();
					// Connect is synchronous, so the UI waits until the connection succeeds or
					// throws.
					tcpClient.Connect(this.Controller_IP, 8888);
					NetworkStream stream = tcpClient.GetStream();
					StreamWriter streamWriter = new StreamWriter(stream);
					streamWriter.Write(Message);
					streamWriter.Flush();
					streamWriter.Close();
					tcpClient.Close();
					// "Send OK" is set only when the write and close finish without an exception.
					this.label26.Text = "Send OK";
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Source);
			}
			catch (SocketException ex2)
			{
				MessageBox.Show(ex2.Source);
			}
		}

		private void toolStripButton32_Click(object sender, EventArgs e)
		{
			if (this.pg.max_film > 0)
			{
				this.pg.mode = "speed";
				this.tabControl2.SelectedIndex = 1;
			}
			else
			{
				MessageBox.Show("هیچ فیلمی انتخاب نشده");
			}
		}

		private void toolStripButton30_Click(object sender, EventArgs e)
		{
			this.pg_GET();
			this.pg.mode = "switch";
			this.tabControl2.SelectedIndex = 2;
			this.pg_update_switch_select();
			this.panel13.Visible = true;
		}

		/// <summary>
		/// Reads a click as a 60-pixel cell. Row 0 holds the buttons in columns 0 to 3, and the
		/// rows below hold grid cells. The meaning depends on pg.mode.
		/// </summary>
		private void pictureBox3_MouseClick(object sender, MouseEventArgs e)
		{
			if (this.pg.mode == "film")
			{
				if (e.Y / 60 == 0)
				{
					if (e.X / 60 == 0)
					{
						// Steps to the next page and wraps to 0 once the page would start past the
						// last film. Example: with max_film 30, the groups go 0, 1, 0.
						this.pg.group++;
						if (this.pg.group * 24 >= this.pg.max_film)
						{
							this.pg.group = 0;
						}
						this.pg_update_film_select();
					}
					if (e.X / 60 == 1)
					{
						// Clear and Select All touch only indices below max_film.
						for (int i = 0; i < this.pg.max_film; i++)
						{
							this.pg.film[i] = 0;
						}
						this.label26.Text = "";
					}
					if (e.X / 60 == 2)
					{
						for (int i = 0; i < this.pg.max_film; i++)
						{
							this.pg.film[i] = 1;
						}
						this.label26.Text = "";
					}
					if (e.X / 60 == 3)
					{
						// A send is refused when no film is selected.
						bool anySelected = false;
						for (int i = 0; i < this.pg.max_film; i++)
						{
							if (this.pg.film[i] == 1)
							{
								anySelected = true;
								break;
							}
						}
						if (anySelected)
						{
							string text = "QP_FG";
							// The command is always "QP_FG", then 100 characters of 0 or 1 taken
							// from film[0..99] whatever max_film is, then "E". That makes 106
							// characters.
							for (int i = 0; i < 100; i++)
							{
								if (this.pg.film[i] == 1)
								{
									text += "1";
								}
								else
								{
									text += "0";
								}
							}
							this.pg_send_message(text + "E");
						}
						else
						{
							MessageBox.Show("لطفا یک فیلم انتخاب کنید");
						}
					}
				}
				else
				{
					this.label26.Text = "";
					// Row 0 of the grid holds the four buttons, so 4 is subtracted to make the
					// first clip row start at 0, and the page offset is added. Example: a click at
					// (130, 190) on group 1 gives 3*4 + 2 - 4 + 24 = 34. A blank slot at or past
					// max_film selects nothing.
					int slot = e.Y / 60 * 4 + e.X / 60 - 4 + this.pg.group * 24;
					if (slot >= 0 && slot < this.pg.max_film)
					{
						if (this.pg.film[slot] == 1)
						{
							this.pg.film[slot] = 0;
						}
						else
						{
							this.pg.film[slot] = 1;
						}
					}
				}
				// The film grid is redrawn after any click in film mode, including header clicks
				// that only change pg.film.
				this.pg_update_film_select();
			}
			if (this.pg.mode == "switch")
			{
				if (e.Y / 60 == 0)
				{
					if (e.X / 60 == 0)
					{
						// Toggles setting mode. Entering it clears every switch selection and
						// resets swich_select to -1.
						if (this.pg.switch_set == 0)
						{
							this.pg.switch_set = 1;
							this.pg.swich_select = -1;
							for (int i = 0; i < 100; i++)
							{
								this.pg.swich[i] = 0;
							}
							this.pg_update_switch_select();
						}
						else
						{
							this.pg.switch_set = 0;
						}
						this.label26.Text = "";
					}
					if (e.X / 60 == 1)
					{
						for (int i = 0; i < 100; i++)
						{
							this.pg.swich[i] = 0;
						}
						this.label26.Text = "";
					}
					if (e.X / 60 == 2)
					{
						for (int i = 0; i < 100; i++)
						{
							this.pg.swich[i] = 1;
						}
					}
					if (e.X / 60 == 3)
					{
						// The command is "QPSWI" and 100 characters, with no "E" terminator. A
						// selected switch with switch_push 0 sends "1". A selected switch with
						// switch_push 1 sends "2" and is deselected, so it is not kept for the
						// next send.
						string text = "QPSWI";
						for (int i = 0; i < 100; i++)
						{
							if (this.pg.swich[i] == 1)
							{
								if (this.pg.switch_push[i] == 0)
								{
									text += "1";
								}
								else
								{
									text += "2";
									this.pg.swich[i] = 0;
								}
							}
							else
							{
								text += "0";
							}
						}
						this.pg_send_message(text);
					}
				}
				else
				{
					this.label26.Text = "";
					// Same cell arithmetic as the film grid, without a page offset. A click in the
					// top-left grid cell gives 1*4 + 0 - 4 = 0.
					this.pg.swich_select = e.Y / 60 * 4 + e.X / 60 - 4;
					if (this.pg.swich_select >= 0)
					{
						// Outside setting mode, a click toggles that switch's selection.
						if (this.pg.switch_set == 0)
						{
							if (this.pg.swich[this.pg.swich_select] == 1)
							{
								this.pg.swich[this.pg.swich_select] = 0;
							}
							else
							{
								this.pg.swich[this.pg.swich_select] = 1;
							}
						}
						else
						{
							// In setting mode, a click opens an editor prefilled with the switch's
							// name and push flag.
							Form_pg_switch form_pg_switch = new Form_pg_switch();
							form_pg_switch.textBox1.Text = this.pg.swich_name[this.pg.swich_select];
							form_pg_switch.checkBox1.Checked = false;
							if (this.pg.switch_push[this.pg.swich_select] == 1)
							{
								form_pg_switch.checkBox1.Checked = true;
							}
							if (form_pg_switch.ShowDialog() == DialogResult.OK)
							{
								// On OK, only the edited switch stays selected. Its flag and name
								// are stored, and pg_SET runs without any message being sent.
								for (int i = 0; i < 100; i++)
								{
									this.pg.swich[i] = 0;
								}
								this.pg.swich[this.pg.swich_select] = 1;
								if (form_pg_switch.checkBox1.Checked)
								{
									this.pg.switch_push[this.pg.swich_select] = 1;
								}
								else
								{
									this.pg.switch_push[this.pg.swich_select] = 0;
								}
								this.pg.swich_name[this.pg.swich_select] = form_pg_switch.textBox1.Text;
								this.pg_SET();
							}
						}
					}
				}
				this.pg_update_switch_select();
			}
		}

		private void pictureBox3_MouseEnter_1(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// List index 0 maps to SP8 and index 7 to SP1, counting down. Any other index, such as -1,
		/// keeps the SP8 default.
		/// </summary>
		private void comboBox1_DropDownClosed(object sender, EventArgs e)
		{
			string text = "QP_SP8";
			if (this.comboBox1.SelectedIndex == 0)
			{
				text = "QP_SP8";
			}
			if (this.comboBox1.SelectedIndex == 1)
			{
				text = "QP_SP7";
			}
			if (this.comboBox1.SelectedIndex == 2)
			{
				text = "QP_SP6";
			}
			if (this.comboBox1.SelectedIndex == 3)
			{
				text = "QP_SP5";
			}
			if (this.comboBox1.SelectedIndex == 4)
			{
				text = "QP_SP4";
			}
			if (this.comboBox1.SelectedIndex == 5)
			{
				text = "QP_SP3";
			}
			if (this.comboBox1.SelectedIndex == 6)
			{
				text = "QP_SP2";
			}
			if (this.comboBox1.SelectedIndex == 7)
			{
				text = "QP_SP1";
			}
			this.pg_send_message(text + "E");
		}

		/// <summary>
		/// List index n maps directly to PRn for 0 to 6, and any other index keeps PR0.
		/// </summary>
		private void comboBox2_DropDownClosed(object sender, EventArgs e)
		{
			string text = "QP_PR0";
			if (this.comboBox2.SelectedIndex == 0)
			{
				text = "QP_PR0";
			}
			if (this.comboBox2.SelectedIndex == 1)
			{
				text = "QP_PR1";
			}
			if (this.comboBox2.SelectedIndex == 2)
			{
				text = "QP_PR2";
			}
			if (this.comboBox2.SelectedIndex == 3)
			{
				text = "QP_PR3";
			}
			if (this.comboBox2.SelectedIndex == 4)
			{
				text = "QP_PR4";
			}
			if (this.comboBox2.SelectedIndex == 5)
			{
				text = "QP_PR5";
			}
			if (this.comboBox2.SelectedIndex == 6)
			{
				text = "QP_PR6";
			}
			this.pg_send_message(text + "E");
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Sends the fixed command "QP_TE0E".
			string text = "QP_TE0";
			this.pg_send_message(text + "E");
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// Sends new credentials only if the film count is set, the user name is longer than 5
			// characters, the password is exactly 10, and textBox4 holds the literal word checked
			// below.
			if (this.pg.max_film > 0)
			{
				if (this.textBox1.Text.Length > 5)
				{
					if (this.textBox2.Text.Length == 10)
					{
						if (this.textBox4.Text == "admin")
						{
							// Each field is right-padded with spaces to 10 characters. Example: a
							// 6-letter user gets 4 spaces, so the message is 6 + 10 + 10 = 26
							// characters. A user longer than 10 gets no padding.
							string text = "QPASS_";
							text += this.textBox1.Text;
							for (int i = 0; i < 10 - this.textBox1.Text.Length; i++)
							{
								text += " ";
							}
							text += this.textBox2.Text;
							for (int i = 0; i < 10 - this.textBox2.Text.Length; i++)
							{
								text += " ";
							}
							this.pg_send_message(text);
						}
						else
						{
							MessageBox.Show("لطفا کلمه تایید را وارد کنید");
						}
					}
					else
					{
						MessageBox.Show("تعداد حروف  پسورد، 10 حرف باشد");
					}
				}
				else
				{
					MessageBox.Show(" تعداد حروف یوزر بیشتر از پنج حرف باشد");
				}
			}
			else
			{
				MessageBox.Show("لطفا تعداد فیلمها را مشخص کنید");
			}
		}

		private void UPdate_FitMove_OLGHO()
		{
			// Playback is stopped and the play icon restored before the clip rectangle changes.
			this.timer1.Stop();
			this.toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
			int width = 0;
			int height = 0;
			// Acts as a toggle. If the clip already fills the block, it takes its source size and
			// moves to 0,0. Otherwise it takes the block extent and moves to the block origin.
			// Both tests read the rectangle before either branch changes it.
			if (this.P_Indx >= 0 && this.M_Indx >= 0 && this.P_Indx < 100 && this.M_Indx < 100)
			{
				// Block_Loction_all's Width and Height are used as right and bottom coordinates.
				// Example: (10, 20, 310, 220) gives width 300 and height 200, so the fitted
				// rectangle is (10, 20, 300, 200).
				width = this.Prj.Block_Loction_all.Width - this.Prj.Block_Loction_all.X;
				height = this.Prj.Block_Loction_all.Height - this.Prj.Block_Loction_all.Y;
				bool fitted = this.MOV[this.P_Indx, this.M_Indx].CadrDisp == new Rectangle(this.Prj.Block_Loction_all.X, this.Prj.Block_Loction_all.Y, width, height);
				if (fitted)
				{
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.Width = this.MOV[this.P_Indx, this.M_Indx].CadrSource.Width;
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.Height = this.MOV[this.P_Indx, this.M_Indx].CadrSource.Height;
				}
				else
				{
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.Width = width;
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.Height = height;
				}
				if (fitted)
				{
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.X = 0;
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.Y = 0;
				}
				else
				{
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.X = this.Prj.Block_Loction_all.X;
					this.MOV[this.P_Indx, this.M_Indx].CadrDisp.Y = this.Prj.Block_Loction_all.Y;
				}
				// After the change, the clip's rectangle is updated, both timeline layers are
				// redrawn, and the current frame is replayed.
				this.Update_Rect(this.P_Indx, this.M_Indx);
				this.Update_PictureBox2("BackImage");
				this.Update_PictureBox2("");
				this.Play(this.Prj.Frame);
				return;
			}
			MessageBox.Show("لطفا یک فیلم انتخاب کنید");
		}

		private void button5_Click(object sender, EventArgs e)
		{
			this.UPdate_FitMove_OLGHO();
		}

		/// <summary>
		/// Captures a new screen clip into the first free slot of the current program and saves it
		/// as a .qpf file under Dir_Work\ProgN.
		/// </summary>
		private void toolStripButton14_Click(object sender, EventArgs e)
		{
			this.timer1.Stop();
			this.toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
			int M_Indx_T = 0;
			int P_Indx_T = 0;
			if (this.Prj.Dir_Work != null)
			{
				// Needs a working directory and a non-empty ScreenSampel. With no program
				// selected, program 0 is used.
				if (this.ScreenSampel.Length > 0)
				{
					if (this.P_Indx < 0)
					{
						this.P_Indx = 0;
					}
					try
					{
						// The current indices are kept so a cancelled capture can restore the
						// selection.
						M_Indx_T = this.M_Indx;
						P_Indx_T = this.P_Indx;
						this.M_Indx = 0;
						this.M_Indx = 0;
						// A slot counts as free when its Mode is null. The search stops at Fixa.
						while (this.M_Indx < this.Fixa)
						{
							if (this.MOV[this.P_Indx, this.M_Indx].Mode == null)
							{
								break;
							}
							this.M_Indx++;
						}
						// Slot index 99 and above are refused.
						if (this.M_Indx > 98)
						{
							MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
						}
						else
						{
							this.MOV[this.P_Indx, this.M_Indx].CadrDisp = new Rectangle(0, 0, 500, this.Prj.Height);
							this.MOV[this.P_Indx, this.M_Indx].Mode = "C";
							// The name is built from the day of the month and the time. Example:
							// day 5 at 14:07:09 gives 5*1000000 + 14*10000 + 7*100 + 9 = 5140709,
							// so the clip is named "5140709_capture".
							this.Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100 + DateTime.Now.Second;
							this.MOV[this.P_Indx, this.M_Indx].Name = this.Prj.MoveIndex.ToString() + "_" + Path.GetFileNameWithoutExtension("capture");
							string progDir = this.Prj.Dir_Work + "\\Prog" + this.P_Indx.ToString();
							this.MOV[this.P_Indx, this.M_Indx].BaseDir = progDir;
							Directory.CreateDirectory(progDir);
							this.MOV[this.P_Indx, this.M_Indx].dir = progDir + "\\" + this.MOV[this.P_Indx, this.M_Indx].Name + ".qpf";
							Form_capture form_capture = new Form_capture();
							form_capture.dir_Out = this.MOV[this.P_Indx, this.M_Indx].dir;
							form_capture.FormatSave = ImageFormat.Png;
							// The default capture size is the block bitmap size minus the block
							// origin.
							form_capture.defult_width = this.Prj.Block_bm_all.Width - this.Prj.Block_Loction_all.X;
							form_capture.defult_height = this.Prj.Block_bm_all.Height - this.Prj.Block_Loction_all.Y;
							form_capture.P_width = form_capture.defult_width;
							form_capture.P_height = form_capture.defult_height;
							MessageBox.Show(string.Concat(new string[]
							{
								"توجه",
								Environment.NewLine,
								Environment.NewLine,
								"F3 =دکمه ذخیره فیلم ",
								Environment.NewLine,
								"F4  = دکمه پایان ",
								Environment.NewLine,
								Environment.NewLine,
								"F5  = افزایش طول ",
								Environment.NewLine,
								"F6  = کاهش طول ",
								Environment.NewLine,
								"F7  = افزایش عرض ",
								Environment.NewLine,
								"F8  = کاهش عرض "
							}));
							// The main window is minimized while the capture dialog is open.
							base.WindowState = FormWindowState.Minimized;
							if (form_capture.ShowDialog() == DialogResult.OK)
							{
								base.WindowState = FormWindowState.Maximized;
								int frame = form_capture.Frame;
								// The clip's length, real length, and stop are all set to the
								// captured frame count, and playback starts at frame 0.
								this.MOV[this.P_Indx, this.M_Indx].lenth = frame;
								this.MOV[this.P_Indx, this.M_Indx].strat = 0;
								this.MOV[this.P_Indx, this.M_Indx].stop = frame;
								this.MOV[this.P_Indx, this.M_Indx].lenth_real = frame;
								this.MOV[this.P_Indx, this.M_Indx].CadrSource = new Rectangle(0, 0, form_capture.CadrSource.Width, form_capture.CadrSource.Height);
								this.MOV[this.P_Indx, this.M_Indx].CadrDisp = this.MOV[this.P_Indx, this.M_Indx].CadrSource;
								// The display rectangle keeps the captured size but is moved to
								// the block origin.
								this.MOV[this.P_Indx, this.M_Indx].CadrDisp.X = this.Prj.Block_Loction_all.X;
								this.MOV[this.P_Indx, this.M_Indx].CadrDisp.Y = this.Prj.Block_Loction_all.Y;
								this.Update_Start_Stop(this.P_Indx);
								this.Prj.FramMax = this.MOV[this.P_Indx, this.M_Indx].stop;
								this.Update_Rect(this.P_Indx, this.M_Indx);
								this.Update_Prog_FramMax();
								this.Prj.Frame = this.MOV[this.P_Indx, this.M_Indx].strat;
								this.Play(this.Prj.Frame);
								this.Update_PictureBox2("");
								this.Update_PictureBox2("BackImage");
								// The Wi-Fi film list is refreshed only while its panel is
								// visible.
								if (this.panel9.Visible)
								{
									this.Update_WifiFilm();
								}
								this.TopMost = false;
							}
							else
							{
								base.Show();
								base.WindowState = FormWindowState.Maximized;
								this.TopMost = true;
								// On cancel, the slot's Mode, BaseDir and dir are cleared so the
								// next search treats it as free again, and the earlier selection
								// is restored.
								this.MOV[this.P_Indx, this.M_Indx].Mode = null;
								this.MOV[this.P_Indx, this.M_Indx].BaseDir = null;
								this.MOV[this.P_Indx, this.M_Indx].dir = null;
								this.M_Indx = M_Indx_T;
								this.P_Indx = P_Indx_T;
								this.TopMost = false;
							}
							form_capture.Dispose();
						}
					}
					catch
					{
						// Any exception in the capture flow ends up here and shows a fixed
						// message.
						MessageBox.Show("kjhg");
					}
				}
				else
				{
					MessageBox.Show("لطفا ابتدا الگو را انتخاب کنید" + Environment.NewLine);
				}
			}
		}

		private void toolStripButton34_Click(object sender, EventArgs e)
		{
			// Preview zoom is kept within 0 to 10, and each step replays the current frame.
			if (this.Prj.Zoom < 10)
			{
				this.Prj.Zoom++;
				this.Play(this.Prj.Frame);
			}
		}

		private void toolStripButton35_Click(object sender, EventArgs e)
		{
			if (this.Prj.Zoom > 0)
			{
				this.Prj.Zoom--;
				this.Play(this.Prj.Frame);
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Timeline zoom stops at 0 on the way down. Both layers are redrawn even when nothing
			// changed.
			if (this.Prj.Zoom_TimeLine > 0)
			{
				this.Prj.Zoom_TimeLine--;
			}
			this.Update_PictureBox2("");
			this.Update_PictureBox2("BackImage");
		}

		private void button4_Click(object sender, EventArgs e)
		{
			// Zooming in on the timeline has no upper limit here.
			this.Prj.Zoom_TimeLine++;
			this.Update_PictureBox2("");
			this.Update_PictureBox2("BackImage");
		}
	}
}
