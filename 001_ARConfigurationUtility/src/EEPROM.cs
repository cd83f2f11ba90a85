/*
 * Shows a 256-byte device memory image as a 16×16 hex grid and moves it between the device, the
 * shared array Form1.m_EEPROM_ARRAY and csv or txt files. Grid writes go through
 * set_data_grid_element_to_value, which also stores each valid hex byte in the array. Saving,
 * updating registers and erasing all parse the grid back into the array and write the whole array
 * out, so the grid text is the source of every write. With protection on (firmware at or above
 * 4100 over I2C, SPI or SRL), a register block (1..0x14) and a calibration block (0x16..0x27) each
 * have a checksum after them and a copy 40 bytes higher. These are repaired after a read and kept
 * up to date on every cell edit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace ARConfigurationUtility
{
	/// <summary>
	/// Form holding the grid, its colour legend, the status LED gauge and the Read, Save, Update
	/// Registers and Erase buttons, plus the protection and read-status state the handlers share.
	/// </summary>
	public class EEPROM : System.Windows.Forms.Form
	{
		/// <summary>
		/// One cell per byte offset 0..255: cell (row, column) holds offset row*16 + column, so
		/// 0x2B sits in row 2, column 11.
		/// </summary>
		private const int m_DEFAULT_COL_COUNT = 16;
		private const int m_DEFAULT_ROW_COUNT = 16;
		/// <summary>
		/// Pixel size of each cell, recomputed in Update_Controls from the grid's size divided by
		/// the column and row counts.
		/// </summary>
		private int m_COL_WIDTH = 10;
		private int m_COL_HEIGHT = 10;
        /// <summary>
        /// Values written to the gauge's state indicator. 75 falls in its second state (51 and up,
        /// bright green) and 25 in its first (0 to 50, dark green), which is what makes the
        /// indicator look lit or unlit.
        /// </summary>
        private int ON = 75;
        private int OFF = 25;
        /// <summary>
        /// Delegates created in EEPROM_Load over read_EEPROM and flash_the_led. Both methods
        /// re-post themselves through these delegate types when called off the UI thread.
        /// </summary>
        public static thread_read_EEPROM m_thread_read_EEPROM;
        public static thread_flash_LED m_thread_flash_LED;

		/// <summary>
		/// True while checksum and copy upkeep is active. Update_Controls sets it from firmware
		/// version and link, and the checkbox toggles it afterwards.
		/// </summary>
		private bool m_EEPROM_Protection = true;
		/// <summary>
		/// Set after a successful read_EEPROM and cleared by clear_the_display. UpdateGridColors
		/// changes cell read-only flags only while it is set, so an empty grid stays fully locked.
		/// </summary>
		private bool m_EEPROMHasBeenRead = false;
		/// <summary>
		/// Running sums of register bytes 1..20 and calibration bytes 0x16..0x27. CalculateMapSums
		/// fills them and each protected edit adjusts them, so checksums are recomputed without
		/// re-summing.
		/// </summary>
		private int  m_RegisterDataSum = 0;
		private int  m_CalibrationDataSum = 0;

		/// <summary>
		/// Which checked block an edited offset belongs to. OTHER covers every offset outside the
		/// two blocks, including the checksum bytes themselves.
		/// </summary>
		private enum EEPROMOffsetValueType { REGISTER, CALIBRATION, OTHER };

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox checkBox1;
		private Elegant.Ui.FormFrameSkinner formFrameSkinner1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButton_Clear;
		private System.Windows.Forms.DataGridView dataGridView_Data;
		private Elegant.Ui.Panel panel1;
		private Elegant.Ui.Button button_Erase;
		private Elegant.Ui.Button button_Write_Registers;
		private Elegant.Ui.Button button_Save;
		private Elegant.Ui.Button button_Read;
		private Elegant.Ui.Label label33;
		private Elegant.Ui.Label label32;
		private Elegant.Ui.Label label31;
		private Elegant.Ui.Label label30;
		private Elegant.Ui.Label label29;
		private Elegant.Ui.Label label28;
		private Elegant.Ui.Label label27;
		private Elegant.Ui.Label label26;
		private Elegant.Ui.Label label25;
		private Elegant.Ui.Label label24;
		private Elegant.Ui.Label label23;
		private Elegant.Ui.Label label22;
		private Elegant.Ui.Label label21;
		private Elegant.Ui.Label label20;
		private Elegant.Ui.Label label19;
		private Elegant.Ui.Label label10;
		private Elegant.Ui.Label label18;
		private Elegant.Ui.Label label_Reg;
		private System.Windows.Forms.PictureBox pictureBox_Cal;
		private Elegant.Ui.Label label3;
		private System.Windows.Forms.PictureBox pictureBox3;
		private Elegant.Ui.Label label_Cal;
		private System.Windows.Forms.PictureBox pictureBox_Reg;
		private Elegant.Ui.Label label4;
		private System.Windows.Forms.PictureBox pictureBox4;
		private Elegant.Ui.Label label5;
		private System.Windows.Forms.PictureBox pictureBox5;
		private Elegant.Ui.Label label6;
		private System.Windows.Forms.PictureBox pictureBox6;
		private Elegant.Ui.Label label7;
		private System.Windows.Forms.PictureBox pictureBox7;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer_Status;

		/// <summary>
		/// Only builds the controls; sizing, colours and protection mode are applied later, when
		/// EEPROM_Load calls Update_Window.
		/// </summary>
		public EEPROM()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		#region EEPROM MAP PROTECTION CODE
		/// <summary>
		/// Sets the read-only flag on offset 0, on the checksums 21 (0x15) and 40 (0x28), and on
		/// every offset from 0x28 to 0x7F, which covers the copies at 41..80 and offsets 81..127.
		/// Each offset i maps to column i &amp; 15 (subtraction binds before &amp;) and row i
		/// &gt;&gt; 4, so 21 gives column 5, row 1. This is the same set UpdateGridColors paints
		/// gray in protected mode.
		/// </summary>
		private void LockProtectedCells(bool isLocked)
		{
			// LOCK
			if (isLocked)
			{
				// LOCK REGISTER 00_0 VERSION
				dataGridView_Data[(int)(0 & m_DEFAULT_COL_COUNT - 1),					/* Col */
								  (int)((0 & 0xF0) >> 4)].ReadOnly = true;				/* Row */
				// LOCK REGISTER 11_5 CHECKSUM 
				dataGridView_Data[(int)(21 & m_DEFAULT_COL_COUNT - 1),					/* Col */
								  (int)((21 & 0xF0) >> 4)].ReadOnly = true;				/* Row */
				// LOCK CALIBRATION CHECKSUM
				dataGridView_Data[(int)(40 & m_DEFAULT_COL_COUNT - 1),					/* Col */
								  (int)((40 & 0xF0) >> 4)].ReadOnly = true;				/* Row */
				// LOCK USER MAPPING MEMORY
				for (ushort i = 0x28; i <= 0x7F; i++)
				{
					dataGridView_Data[(int)(i & m_DEFAULT_COL_COUNT - 1),				/* Col */
									  (int)((i & 0xF0) >> 4)].ReadOnly = true;			/* Row */
				}
			}

			// FREE
			else
			{
				// FREE REGISTER 00_0 VERSION
				dataGridView_Data[(int)(0 & m_DEFAULT_COL_COUNT - 1),					/* Col */
								  (int)((0 & 0xF0) >> 4)].ReadOnly = false;				/* Row */
				// FREE REGISTER 11_5 CHECKSUM 
				dataGridView_Data[(int)(21 & m_DEFAULT_COL_COUNT - 1),					/* Col */
								  (int)((21 & 0xF0) >> 4)].ReadOnly = false;				/* Row */
				// FREE CALIBRATION CHECKSUM
				dataGridView_Data[(int)(40 & m_DEFAULT_COL_COUNT - 1),					/* Col */
								  (int)((40 & 0xF0) >> 4)].ReadOnly = false;				/* Row */
				// FREE USER MAPPING MEMORY
				for (ushort i = 0x28; i <= 0x7F; i++)
				{
					dataGridView_Data[(int)(i & m_DEFAULT_COL_COUNT - 1),				/* Col */
									  (int)((i & 0xF0) >> 4)].ReadOnly = false;			/* Row */
				}
			}
		}
		#endregion


		// PAINT THE CELLS
		public void UpdateGridColors()
		{
			// TOUCH OR PENMOUNT
			if ((Communications.m_CommMode == Communications.COMM_MODE.I2C) ||
				(Communications.m_CommMode == Communications.COMM_MODE.SPI) ||
				(Communications.m_CommMode == Communications.COMM_MODE.SRL))
			{
				// Get Alpha Release FW Version
				ushort fwVer = ARConfigurationUtility.Communications.GetFWVersion();
				
				// USE ALPHA MAPPINGS
				if (fwVer >= 4100)
				{
					// USE USER MAPPINGS
					if (m_EEPROM_Protection == false)
					{
						// REGISTER
						set_data_grid_element_backcolor(0 , Color.Pink);
						// Layout with protection off: key bytes at 1 and 22 are green, registers
						// 2..20 white, checksum 21 orange, calibration 23..39 blue and checksum 40
						// orange. The same pattern repeats 40 higher for the copies (41, 42..60,
						// 61, 62, 63..79, 80).
						set_data_grid_element_backcolor(1 , Color.LightGreen);
						for (ushort i = 2; i <= 20; i++) { set_data_grid_element_backcolor(i, Color.White); }
						set_data_grid_element_backcolor(21 , Color.Orange);
						set_data_grid_element_backcolor(22, Color.LightGreen);
						for (ushort i = 23; i <= 39; i++) { set_data_grid_element_backcolor(i, Color.LightBlue); }
						
						// Offsets 41..80 are the copies that Correct_EEPROM_Map_Data and
						// UpdateMirrorAndCheckSumMapValues keep equal to offsets 1..40, so each is
						// coloured like its original.
						set_data_grid_element_backcolor(40 , Color.Orange);
						set_data_grid_element_backcolor(41, Color.LightGreen);
						for (ushort i = 42; i <= 60; i++) { set_data_grid_element_backcolor(i, Color.White); }
						set_data_grid_element_backcolor(61 , Color.Orange);
						set_data_grid_element_backcolor(62, Color.LightGreen);
						for (ushort i = 63; i <= 79; i++) { set_data_grid_element_backcolor(i, Color.LightBlue); }
						set_data_grid_element_backcolor(80 , Color.Orange);
						// MAP
						for (ushort i = 81; i <= 127; i++) { set_data_grid_element_backcolor(i, Color.Pink); }
						// PROFILE
						for (ushort i = 128; i < 256; i++) { set_data_grid_element_backcolor(i, Color.AntiqueWhite); }
						
						// Cell locks are touched only once a read has filled the grid; before
						// that, clear_the_display keeps every cell read-only. Freeing the set here
						// lets checksums and copies be edited by hand.
						if (m_EEPROMHasBeenRead)
						{
							LockProtectedCells(false);
						}
					}

					// USE OEM PROTECTIONS
					else
					{
						// REGISTER
						for (ushort i = 0; i <= 127; i++) { set_data_grid_element_backcolor(i, Color.Gray); }
						// Everything below 128 starts gray, then the primary key, register and
						// calibration bytes are repainted. That leaves offset 0, checksums 21 and
						// 40, and 41..127 gray, exactly the cells LockProtectedCells(true) makes
						// read-only.
						set_data_grid_element_backcolor(1 , Color.LightGreen);
						for (ushort i = 2; i <= 20; i++) { set_data_grid_element_backcolor(i, Color.White); }
						set_data_grid_element_backcolor(22, Color.LightGreen);
						for (ushort i = 23; i <= 39; i++) { set_data_grid_element_backcolor(i, Color.LightBlue); }

						// PROFILE
						for (ushort i = 128; i < 256; i++) { set_data_grid_element_backcolor(i, Color.AntiqueWhite); }
						
						if (m_EEPROMHasBeenRead)
						{
							LockProtectedCells(true);
						}
					}
				}
				else
				{
					// Below firmware 4100 Update_Controls turns protection off, and a different
					// layout is painted: calibration at 21..37, offsets 38..127 pink, and the
					// protected set freed.
					set_data_grid_element_backcolor(0, Color.LightGreen);
					set_data_grid_element_backcolor(1, Color.Pink);
					for (ushort i = 1; i <= 19; i++) { set_data_grid_element_backcolor(i, Color.White); }
					set_data_grid_element_backcolor(17, Color.Pink);
					set_data_grid_element_backcolor(20, Color.LightGreen);
					for (ushort i = 21; i < 38; i++) { set_data_grid_element_backcolor(i, Color.LightBlue); }
					for (ushort i = 38; i < 128; i++) { set_data_grid_element_backcolor(i, Color.Pink); }
					for (ushort i = 128; i < 256; i++) { set_data_grid_element_backcolor(i, Color.AntiqueWhite); }
					LockProtectedCells(false);
				}
			}

			// USB
			else
			{
				// Over USB the first 96 offsets count as user data and the rest as reserved, and
				// the register and calibration legends are hidden. Update_Controls makes those
				// legends visible, so this must run after it, as Update_Window does.
				for (ushort i = 0; i < 96; i++) { set_data_grid_element_backcolor(i, Color.AntiqueWhite); }
				for (ushort i = 96; i < 256; i++) { set_data_grid_element_backcolor(i, Color.Pink); }
				label_Cal.Visible = false;
				label_Reg.Visible = false;
				pictureBox_Cal.Visible = false;
				pictureBox_Reg.Visible = false;
			}
		}

		/// <summary>
		/// Order matters: Update_Controls decides the protection flag and rebuilds and clears the
		/// grid, and the colours and legend visibility chosen next depend on both.
		/// </summary>
		public void Update_Window()
		{
			// Update Variables
			Update_Controls();

			// Update Cell Colors
			UpdateGridColors();
		}


		// UPDATE CONTROLS
		private void Update_Controls()
		{
			int sideOffset = 0;

			// Get FW Version
			ushort fwVer = ARConfigurationUtility.Communications.GetFWVersion();

			// Initialize LED to OFF (The LED doesn't function on FW versions earlier than this one)
			gaugeContainer_Status.StateIndicators[0].Value = OFF;

			// Every offset-to-cell calculation in this class relies on the grid being 16 by 16.
			dataGridView_Data.ColumnCount = m_DEFAULT_COL_COUNT;
			dataGridView_Data.RowCount = m_DEFAULT_ROW_COUNT;

			// TURN ON PROTECTION
			if ((fwVer >= 4100) && 
				(Communications.m_CommMode == Communications.COMM_MODE.I2C || Communications.m_CommMode == Communications.COMM_MODE.SPI || Communications.m_CommMode == Communications.COMM_MODE.SRL))
			{
				// Protection mode shows the checkbox and grows the form to 338 pixels high. The
				// grid and row labels move down 23 pixels and the buttons 38 to make room for the
				// checkbox row.
				m_EEPROM_Protection = true;
				checkBox1.Visible = true;

				// Adjust Height of Window for new items
				sideOffset = 0;
				Size = new Size(this.Width, 338);

				// Adjust Y-AXIS For buttons/labels
				sideOffset = 23;
				// Positions are absolute, each the designer base (29 for the grid, 15 for the
				// header label) plus the offset. Running this again gives the same layout rather
				// than shifting further, and it replaces the 100-pixel offset used in
				// InitializeComponent.
				dataGridView_Data.Top = 29 + sideOffset;
				label18.Top = 15 + sideOffset;
				label10.Top = 32 + sideOffset;
				label19.Top = 45 + sideOffset;
				label20.Top = 58 + sideOffset;
				label21.Top = 71 + sideOffset;
				label22.Top = 84 + sideOffset;
				label23.Top = 97 + sideOffset;
				label24.Top = 110 + sideOffset;
				label25.Top = 123 + sideOffset;
				label26.Top = 136 + sideOffset;
				label27.Top = 149 + sideOffset;
				label28.Top = 162 + sideOffset;
				label29.Top = 175 + sideOffset;
				label30.Top = 188 + sideOffset;
				label31.Top = 201 + sideOffset;
				label32.Top = 214 + sideOffset;
				label33.Top = 227 + sideOffset;

				sideOffset = 38;
				button_Read.Top = 84 + sideOffset;
				button_Save.Top = 118 + sideOffset;
				button_Write_Registers.Top = 152 + sideOffset;
				button_Erase.Top = 202 + sideOffset;

				// Cell Colors
				label_Reg.Visible = true;
				pictureBox_Reg.Visible = true;
				label_Cal.Visible = true;
				pictureBox_Cal.Visible = true;

				if ((Communications.m_CommMode == Communications.COMM_MODE.I2C) ||
					(Communications.m_CommMode == Communications.COMM_MODE.SPI) ||
					(Communications.m_CommMode == Communications.COMM_MODE.SRL))
				{
					label5.Visible = true;
					pictureBox5.Visible = true;
				}
				else
				{
					label5.Visible = false;
					pictureBox5.Visible = false;
				}

				// The checksum and protected legends appear only in protection mode, matching the
				// orange and gray cells only that mode paints.
				label6.Visible = true;
				pictureBox6.Visible = true;
				label7.Visible = true;
				pictureBox7.Visible = true;
			}

			// Turn OFF Protection
			else
			{
				// Without protection the window is 313 pixels high (300 + 13) and the buttons move
				// down 13. The grid and row labels return to their base positions.
				m_EEPROM_Protection = false;

				// Adjust Height of Window for new items
				sideOffset = 13;
				Size = new Size(this.Width, 300 + sideOffset);

				// Adjust Y-AXIS For buttons/labels
				dataGridView_Data.Top = 29;
				label18.Top = 15;
				label10.Top = 32;
				label19.Top = 45;
				label20.Top = 58;
				label21.Top = 71;
				label22.Top = 84;
				label23.Top = 97;
				label24.Top = 110;
				label25.Top = 123;
				label26.Top = 136;
				label27.Top = 149;
				label28.Top = 162;
				label29.Top = 175;
				label30.Top = 188;
				label31.Top = 201;
				label32.Top = 214;
				label33.Top = 227;

				button_Read.Top = 84 + sideOffset;
				button_Save.Top = 118 + sideOffset;
				button_Write_Registers.Top = 152 + sideOffset;
				button_Erase.Top = 202 + sideOffset;

				// Cell Colors
				label_Reg.Visible = true;
				pictureBox_Reg.Visible = true;
				label_Cal.Visible = true;
				pictureBox_Cal.Visible = true;

				if ((Communications.m_CommMode == Communications.COMM_MODE.I2C) ||
					(Communications.m_CommMode == Communications.COMM_MODE.SPI) ||
					(Communications.m_CommMode == Communications.COMM_MODE.SRL))
				{
					label5.Visible = true;
					pictureBox5.Visible = true;
				}
				else
				{
					label5.Visible = false;
					pictureBox5.Visible = false;
				}

				label6.Visible = false;
				pictureBox6.Visible = false;
				label7.Visible = false;
				pictureBox7.Visible = false;

				checkBox1.Visible = false;
			}

			// Update Protection Checkbox
			if (m_EEPROM_Protection)
			{
				// Setting Checked in code does not raise the Click event, so checkBox1_Click does
				// not run from here.
				checkBox1.Checked = true;
			}

			else
			{
				checkBox1.Checked = false;
			}

			// Format the Grid View Cell Attributes
			dataGridView_Data.RowHeadersVisible	= false;
			dataGridView_Data.ColumnHeadersVisible	= false;
			dataGridView_Data.Font	= new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));

			// Modify Cell Size here
			m_COL_WIDTH	= dataGridView_Data.Size.Width / m_DEFAULT_COL_COUNT;
			// With the designer's 339×211 grid, integer division gives 21-pixel columns and
			// 13-pixel rows (339/16 = 21, 211/16 = 13), and the remainder is dropped.
			m_COL_HEIGHT= dataGridView_Data.Size.Height / m_DEFAULT_ROW_COUNT;

			for (int i = 0; i < dataGridView_Data.ColumnCount; i++)
				{ dataGridView_Data.Columns[i].Width = m_COL_WIDTH; }
			
			for (int i = 0; i < dataGridView_Data.RowCount; i++)
				{ dataGridView_Data.Rows[i].Height = m_COL_HEIGHT; }
			
			dataGridView_Data.GridColor	= System.Drawing.SystemColors.ScrollBar;
			// The style is copied from the grid's default so its other settings carry over. The
			// selection gets yellow text and a transparent background so per-cell colours stay
			// visible while selected.
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle(dataGridView_Data.DefaultCellStyle);
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
			// Mono draws a cell's text only if a whole line of the font fits in the box it leaves for it (8 or 9 pixels of
			// a 13-pixel row); negative padding widens the box, centred on the cell. .NET takes negative padding as none.
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, -3, 0, -6);
			dataGridView_Data.DefaultCellStyle = dataGridViewCellStyle1;
			// Clears the selection the grid gives cell (0,0) on its own.
			dataGridView_Data[0, 0].Selected = false;

			// Leaves every cell showing "-" and locked, with Save and Update Registers disabled
			// until a read or a file load.
			clear_the_display();
		}
		
		//
		// Form Event Handlers
		//
		private void EEPROM_Load(object sender, System.EventArgs e)
		{
			// Update_Window here decides protection mode from the firmware version and link as
			// they are when the window opens.
			m_thread_read_EEPROM = new thread_read_EEPROM(read_EEPROM);
			m_thread_flash_LED = new thread_flash_LED(flash_the_led);
            Update_Window();
		}

		
		/// <summary>
		/// Called off the UI thread, it queues itself on the UI thread with BeginInvoke and returns
		/// at once. On the UI thread it lights the indicator, blocks for 200 ms, then turns it off.
		/// Each Refresh forces a redraw, since the sleep keeps the message loop from painting.
		/// </summary>
		private void flash_the_led()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new thread_flash_LED(flash_the_led));
				return;
			}

            gaugeContainer_Status.StateIndicators[0].Value = ON;
			gaugeContainer_Status.Refresh();
            Thread.Sleep(200);
 			gaugeContainer_Status.StateIndicators[0].Value = OFF;
			gaugeContainer_Status.Refresh();
		}

		/// <summary>
		/// Sets the indicator and redraws immediately; it touches controls directly, so it must run
		/// on the UI thread.
		/// </summary>
		private void set_LED(int p_value)
		{
			gaugeContainer_Status.StateIndicators[0].Value = p_value;
			gaugeContainer_Status.Refresh();
		}


		/// <summary>
		/// Offsets 256 and up are ignored. Valid hex is rewritten as two upper-case digits and
		/// stored in the shared array, so "a" becomes "0A" and array byte 0x0A. Text that isn't hex
		/// or exceeds 0xFF, such as "-" or "1FF", stays in the cell as given and leaves the array
		/// byte unchanged.
		/// </summary>
		internal void set_data_grid_element_to_value(ushort p_index, string p_value)
		{
			if (p_index < 256)
			{
				// Row is index / 16 and column index % 16; both counts are 16, so 0x2B gives row
				// 2, column 11.
				int row_index = p_index / dataGridView_Data.ColumnCount;
				int column_index = p_index % dataGridView_Data.RowCount;
			
				dataGridView_Data.Rows[row_index].Cells[column_index].Value = p_value;

				// Clear the display of out of bound or invalid data
				byte data;
				try
				{
					data = System.Convert.ToByte(p_value, 16);
					string str_data = String.Format("{0:X2}", data);
					dataGridView_Data.Rows[row_index].Cells[column_index].Value = str_data;
					Form1.m_EEPROM_ARRAY[p_index] = data;
				}
				catch (Exception)
				{
					data = 0;
				}
			}
		}

		/// <summary>
		/// Same offset-to-cell mapping as set_data_grid_element_to_value. Only this cell's style
		/// changes, overriding the grid's default Info background.
		/// </summary>
		internal void set_data_grid_element_backcolor(ushort p_index, Color p_color)
		{
			if (p_index < 256)
			{
				int row_index = p_index / dataGridView_Data.ColumnCount;
				int column_index = p_index % dataGridView_Data.RowCount;
			
				dataGridView_Data.Rows[row_index].Cells[column_index].Style.BackColor = p_color;
			}
		}

		/// <summary>
		/// Copies p_byte_count cells from offset p_index into p_data_array, which must hold at
		/// least that many bytes. Negative offsets give 0. Returns false at the first cell that
		/// isn't hex.
		/// </summary>
		internal bool get_bytes_from_datagrid(int p_index, uint p_byte_count, ref byte[] p_data_array)
		{
			// array_index starts at 0 whatever p_index is, so p_data_array[0] receives the cell at
			// p_index. Bytes copied before a failing cell stay in p_data_array, so a false result
			// can leave Form1.m_EEPROM_ARRAY partly overwritten.
			int array_index = 0;
			for (int i = p_index; i < (p_index + p_byte_count); i++)
			{
				if (i < 0)
				{
					p_data_array[array_index++] = 0;
				}
				else
				{
					int row_index = i / dataGridView_Data.ColumnCount;
					int column_index = i % dataGridView_Data.RowCount;

					try
					{
                        p_data_array[array_index++] = System.Convert.ToByte((string)dataGridView_Data.Rows[row_index].Cells[column_index].Value, 16);
					}
					catch (Exception)
					{
						Communications.display_error_string("Invalid byte given.");
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Clears the flag in Form1 that records this window as shown.
		/// </summary>
		private void EEPROM_FormClosing(object sender, FormClosingEventArgs e)
		{
			Form1.m_eeprom_is_displayed = false;
		}


		//
		// MAP PROTECTION FUNCTIONS
		//
		private void Correct_EEPROM_Map_Data()
		{
			// Runs only with protection on. Each block starts with a key byte that must be 0x55
			// (offset 1 for registers, 0x16 for calibration), and the key counts in the sum. The
			// checksum is 0x45 plus the block's bytes excluding the checksum, low 8 bits. For
			// example, bytes 1..20 summing to 0x1C0 give 0x205, so 0x05 belongs at 0x15 and at its
			// copy 0x3D.
			if (m_EEPROM_Protection)
			{
				int calcCheckSum = 0x45;

				// Validate Register Keys
				if (Form1.m_EEPROM_ARRAY[1] != 0x55)
				{
					Communications.display_status_string(false, Color.Blue, "Warning: User Data block key not set at 0x55.  The controller will using internal defaults for User Data for current data set");
					Communications.display_status_string(false, Color.Blue, "To begin configuring a valid set of EEPROM data, either load a compatible profile or click the 'Save to EE' button on the command bar followed by clicking 'Read EEPROM' from within the EEPROM window.");
				}
			
				// BLOCK KEY VALID FOR REGISTERS
				else
				{
					// Update Mirror
					for (int i = 1; i <= 21; i++)
					{
						// Read Values
						byte temp1 = Form1.m_EEPROM_ARRAY[i];
						// Each byte from the key to the checksum (1..21) is compared with its copy
						// at 41..61, and the copy is overwritten from the original on mismatch.
						byte temp2 = Form1.m_EEPROM_ARRAY[i + 40];

						// Maintain Rolling Total
						if (i != 21) { calcCheckSum += temp1; }	
						
						// Failure
						if (temp1 != temp2)
						{
							// Format Output Strings
							string tempString = String.Format("Mirror Mismatch.  EEPROM data at offset: 0x{0:X} value: 0x{1:X} does not match mirror data at offset: 0x{2:X} value 0x{3:X}.  Forcing data in mirror to 0x{4:X} so they correctly match.", i, temp1, i + 40, temp2, temp1);
							Communications.display_error_string(tempString);

							// Set Mirror Value
							string tempString2 = String.Format("{0:X}", temp1);
							// Writing through the grid helper changes the cell and the shared
							// array together. "{0:X}" may give a single digit, which the helper
							// widens to two.
							set_data_grid_element_to_value((ushort)(i + 40), tempString2);
						}
					}

					// Check Sum Value
					if ((calcCheckSum & 0xFF) != Form1.m_EEPROM_ARRAY[0x15])
					{
						string tempString = String.Format("User Data Checksum EEPROM data value 0x{0:X} incorrect. Setting new checksum of 0x{1:X} at offsets 0x{2:X} and 0x{3:x}.", Form1.m_EEPROM_ARRAY[0x15], (calcCheckSum & 0xFF), 0x15, 0x15 + 40);
						Communications.display_error_string(tempString);

						string tempString2 = String.Format("{0:X}", (calcCheckSum & 0xFF));
						// A wrong checksum is replaced in both the original and its copy, after
						// the copy loop has already matched 61 to 21.
						set_data_grid_element_to_value((ushort)(0x15), tempString2);
						set_data_grid_element_to_value((ushort)(0x15 + 40), tempString2);

					}
				}
				
				calcCheckSum = 0x45;
				
				// Validate Calibration Keys
				if (Form1.m_EEPROM_ARRAY[0x16] != 0x55)
				{
					// The calibration warning appears only when the register key is valid, so a
					// blank memory reports just the register warning.
					if(Form1.m_EEPROM_ARRAY[1] == 0x55)
					{
						Communications.display_status_string(false, Color.Blue, "Warning: Calibration block key not set at 0x55.  The controller will use raw ADC internal defaults for Calibration for current data set");
						Communications.display_status_string(false, Color.Blue, "To begin configuring a valid set of calibration EEPROM data, either load a compatible profile or perform a controller calibration.");						
					}
				}

                // BLOCK KEY VALID FOR CALIBRATION
				else
				{
					// Update Mirror
					for (int i = 0x16; i <= 0x28; i++)
					{
						// Read Values
						byte temp1 = Form1.m_EEPROM_ARRAY[i];
						// Calibration copies run from 0x16..0x28 to 0x3E..0x50 (62..80), so the
						// calibration checksum at 0x28 has its copy at 0x50.
						byte temp2 = Form1.m_EEPROM_ARRAY[i + 40];

						// Maintain Rolling Total
						if (i != 0x28) { calcCheckSum += temp1; }	
						
						// Failure
						if (temp1 != temp2)
						{
							// Format Output Strings
							string tempString = String.Format("Mirror Mismatch.  EEPROM data at offset: 0x{0:X} value: 0x{1:X} does not match mirror data at offset: 0x{2:X} value 0x{3:X}.  Forcing data in mirror to 0x{4:X} so they correctly match.", i, temp1, i + 40, temp2, temp1);
							Communications.display_error_string(tempString);

							// Set Mirror Value
							string tempString2 = String.Format("{0:X}", temp1);
							set_data_grid_element_to_value((ushort)(i + 40), tempString2);
						}
					}

					// Check Sum Value
					if ((calcCheckSum & 0xFF) != Form1.m_EEPROM_ARRAY[0x28])
					{
						string tempString = String.Format("Calibration Checksum EEPROM data value 0x{0:X} incorrect. Setting new checksum of 0x{1:X} at offsets 0x{2:X} and 0x{3:x}.", Form1.m_EEPROM_ARRAY[0x28], (calcCheckSum & 0xFF), 0x28, 0x28 + 40);
						Communications.display_error_string(tempString);

						string tempString2 = String.Format("{0:X}", (calcCheckSum & 0xFF));
						set_data_grid_element_to_value((ushort)(0x28), tempString2);
						set_data_grid_element_to_value((ushort)(0x28 + 40), tempString2);
					}
				}
			}
		}


		/// <summary>
		/// Enabling protection runs CalculateMapSums first, so the running sums match the array
		/// before any edit adjusts them. UpdateGridColors then relocks the protected cells, and
		/// copies and checksums are repaired. Disabling frees those cells, and
		/// UpdateMirrorAndCheckSumMapValues then returns early on edits.
		/// </summary>
		private void checkBox1_Click(object sender, System.EventArgs e)
		{
			// UPDATE PROFILE
			if (checkBox1.Checked)
			{
				// Auto-Correct Data
				m_EEPROM_Protection = true;
				CalculateMapSums();
				UpdateGridColors();
				Communications.display_status_string(false, Color.Blue, "EEPROM protection enabled.\n");
				Correct_EEPROM_Map_Data();
			}

			// WINDOW ONLY
			else
			{
				// Erase Correct
				m_EEPROM_Protection = false;
				UpdateGridColors();
				Communications.display_status_string(false, Color.Blue, "EEPROM protection disabled.\n");
			}
		}


		/// <summary>
		/// Refused in digitizer or mouse mode, like Read, Save and Erase.
		/// </summary>
		private void button_Write_Registers_Click(object sender, System.EventArgs e)
		{
			// Prevent Generation of A Beta Release Digitizer
			if(Form1.m_AR1100_is_a_digitizer)
			{
				Communications.display_error_string("Cannot update registers while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nUpdate aborted.");
				return;
			}

			if(Form1.m_AR1100_is_a_mouse)
			{
				Communications.display_error_string("Cannot update registers while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nUpdate aborted.");
				return;
			}

			// GUI CURSOR
			this.Cursor = Cursors.WaitCursor;
			
#region REGISTER TEST CODE
			// UPDATE GUI FROM EE
			if ((Communications.m_CommMode == Communications.COMM_MODE.USB) || (Communications.m_CommMode == Communications.COMM_MODE.RS232USART))
			{
				// This loop runs before save_to_EE parses the grid. Register i therefore gets
				// array byte 97 + i as it stood after the last read, load or edit, and register 10
				// (offset 107) is not written.
				for (byte i = 0; i < 15; i++)
				{
					// Skip Mapping Register Since the EEPROM Is Suppose To Default To 0 For This Register
					if (i != 10) { if (!Communications.WriteRegister(i, Form1.m_EEPROM_ARRAY[i + 97])) { Communications.display_error_string("Error: EEPROM value could not be written to RAM"); } }
				}

				if (!Communications.ReadRamRegisters()) { Communications.display_error_string("Error: Ram Registers could not be read"); }
			}
#endregion

			// SAVE TO GUI TO EE
			if (save_to_EE()) 
			{ 
				set_LED(ON);
                Communications.display_status_string(false, Color.Blue, "Write EE to Ram cmd sent");

				// ATTEMPT TO TOGGLE THE POWER TO FORCE A SYSTEM REFRESH FROM THE EEPROM TO THE RAM REGISTERS
				if (Communications.Toggle_Power(false))
				{
					// UPDATE RAM REGISTERS
					Communications.ReadRamRegisters();
				}
				else { Communications.display_error_string("Error: writing EE to Ram."); }
			}
			else { Communications.display_error_string("Error: writing EE values."); }
			// The cursor is restored on every path past the mode checks.
			this.Cursor = Cursors.Default;
		}


		private void button_Read_Offset_Click(object sender, System.EventArgs e)
		{
			
		}


		/// <summary>
		/// Clearing first means a failed read leaves dashes rather than the previous contents.
		/// </summary>
		private void button_Read_Click(object sender, System.EventArgs e)
		{
			// Prevent Generation of A Beta Release Digitizer
			if(Form1.m_AR1100_is_a_digitizer)
			{
				Communications.display_error_string("Cannot read EEPROM while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nRead aborted.");
				return;
			}

			if(Form1.m_AR1100_is_a_mouse)
			{
				Communications.display_error_string("Cannot read EEPROM while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nRead aborted.");
				return;
			}

			// Clear Previous Values
			clear_the_display();
			button_Save.Enabled = true;
			button_Write_Registers.Enabled = true;
			dataGridView_Data.Invalidate(); // Forces cells to be drawn with new coordinates.
			this.Cursor = Cursors.WaitCursor;
			// Runs synchronously here, since this handler is already on the UI thread.
			read_EEPROM();

			// Sums come from the freshly read array. The corrections that follow change only
			// copies and checksums, which lie outside the summed ranges, so the totals stay valid.
			CalculateMapSums();

			// Correct EEPROM Map
			Correct_EEPROM_Map_Data();

			set_LED(ON);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Sums the register block (1..20) and the calibration block (0x16..0x27) of the array,
		/// the running tallies UpdateMirrorAndCheckSumMapValues adjusts on each protected edit.
		/// </summary>
		private void CalculateMapSums()
		{
			// Plain int totals: the 0x45 base and the 8-bit mask are applied only when a checksum
			// byte is written.
			m_RegisterDataSum = 0;
			for(int i=1; i < 21; i++)
			{
				m_RegisterDataSum += Form1.m_EEPROM_ARRAY[i];
			}

			m_CalibrationDataSum = 0;
			for (int i = 0x16; i < 0x28; i++)
			{
				m_CalibrationDataSum += Form1.m_EEPROM_ARRAY[i];
			}
		}

        
        /// <summary>
        /// Off the UI thread it queues itself and returns without waiting. Each array byte goes
        /// through the grid helper as two hex digits, which stores it back unchanged. All cells are
        /// unlocked, then UpdateGridColors relocks the protected set; m_EEPROMHasBeenRead must be
        /// set first for that relock to happen.
        /// </summary>
        public void read_EEPROM()
        {
            if (this.InvokeRequired)
            {
				this.BeginInvoke(new thread_read_EEPROM(read_EEPROM));
				return;
            }

           if (Communications.ReadEEPROM())
            {
                for (ushort i = 0; i < 256; i++)
                {
					string str_data = String.Format("{0:X2}", Form1.m_EEPROM_ARRAY[i]);
                    set_data_grid_element_to_value(i, str_data);
                }

				m_EEPROMHasBeenRead = true;
				
				// Allow Editing of Cells
				for (ushort i = 0; i <= 0xFF; i++)
                { 
					dataGridView_Data[(int)(i & m_DEFAULT_COL_COUNT - 1),				/* Col */
									  (int)((i & 0xF0) >> 4)].ReadOnly = false;			/* Row */
				}

				UpdateGridColors();
            }
            else
                clear_the_display();
        }

        /// <summary>
        /// The LED lights only when the grid parses and the write call succeeds.
        /// </summary>
        private void button_Save_Click(object sender, System.EventArgs e)
        {
			// Prevent Generation of A Beta Release Digitizer
			if(Form1.m_AR1100_is_a_digitizer)
			{
				Communications.display_error_string("Cannot save to EEPROM while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nSave aborted.");
				return;
			}

			if(Form1.m_AR1100_is_a_mouse)
			{
				Communications.display_error_string("Cannot save to EEPROM while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nSave aborted.");
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			if (save_to_EE()) set_LED(ON);
			this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The grid is the source. Its text is parsed into the array and the whole array is written
        /// to the device, unless a cell isn't hex.
        /// </summary>
        private bool save_to_EE()
        {
            // && short-circuits, so nothing is sent when any cell isn't hex. A grid still showing
            // "-" after Clear Display fails at offset 0.
            return get_bytes_from_datagrid(0, 256, ref Form1.m_EEPROM_ARRAY) && Communications.WriteEntireEEPROM();
        }

        private void toolStripButton_Clear_Click(object sender, System.EventArgs e)
        {
            // Only the grid changes; the shared array and the device keep their bytes, because "-"
            // isn't hex.
            clear_the_display();
			set_LED(OFF);
        }


        private void clear_the_display()
        {
            // The helper leaves array bytes untouched for "-", so the cleared grid no longer
            // matches the array.
            for (int i = 0; i < 256; i++)
				set_data_grid_element_to_value((ushort)i, "-");
					
			button_Save.Enabled = false;
			button_Write_Registers.Enabled = false;
			m_EEPROMHasBeenRead = false;

			// Locking every cell, together with the cleared read flag, keeps the grid uneditable
			// until read_EEPROM unlocks it.
			for (ushort i = 0; i <= 0xFF; i++)
            { 
				dataGridView_Data[ (int)(i & m_DEFAULT_COL_COUNT - 1),					/* Col */
								   (int)((i & 0xF0) >> 4)].ReadOnly = true;				/* Row */
			}
        }

        //
		// File Menu Inner Event Handlers
		//
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "csv files (*.csv)|*.csv|txt files (*.txt)|*.txt";
            openFileDialog.Title = "Open EEPROM File";
            string path = Directory.GetCurrentDirectory();
            openFileDialog.InitialDirectory = path;
            openFileDialog.RestoreDirectory = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName.ToString();
                // Parsing already copies each valid hex token into the shared array. The device
                // changes only when Save or Update Registers is pressed afterwards.
                parse_data_file_put_in_datagrid(fileName);
                set_LED(OFF);
                button_Save.Enabled = true;
                button_Write_Registers.Enabled = true;
            }
            openFileDialog.Dispose();
        }
        
        private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv files (*.csv)|*.csv|txt files (*.txt)|*.txt";
            saveFileDialog.Title = "Save EEPROM To File";
            string path = Directory.GetCurrentDirectory();
            saveFileDialog.InitialDirectory = path;
            saveFileDialog.RestoreDirectory = false;
            // The dialog result isn't checked; a cancelled dialog leaves FileName empty, which the
            // test below catches.
            saveFileDialog.ShowDialog();

            if (saveFileDialog.FileName != "")
            {
				StreamWriter outputFile;
                string line = "";

				// CHECK FILE EXTENSIONS TO DETERMINE THE SEPARATOR STRING
                string tokenTemp = ", ";
                // Names ending in "t" (".txt") get space-separated values and others ", ". Each of
                // the 16 rows becomes one line of 16 cell texts, each followed by the separator,
                // and the loader's RemoveEmptyEntries drops the trailing one on reload.
                if (saveFileDialog.FileName.Substring(saveFileDialog.FileName.Length - 1) == "t")
                {
                    tokenTemp = " ";
                }

                try
                {
                    outputFile = File.CreateText(saveFileDialog.FileName);
                    for (int i = 0; i < dataGridView_Data.RowCount; i++)
                    {
                        line = "";
                        for (int j = 0; j < dataGridView_Data.ColumnCount; j++)
                        {
                            line = line + dataGridView_Data.Rows[i].Cells[j].Value + tokenTemp;
                        }
                        outputFile.WriteLine(line);
                    }

                    outputFile.Flush();
                    outputFile.Close();
                }
                catch (Exception ex)
                {
                    string message = String.Format("Error: '{0}' trying to open file '{1}'.", ex, saveFileDialog.FileName);
                    Communications.display_error_string(message);
                }
                saveFileDialog.Dispose();
            }
        }

        //
        // Parse a data file that contains hex bytes and put them in a datagrid
        //
        private void parse_data_file_put_in_datagrid(string p_file_name)
        {
            string message = "";
            int token_index = 0;
            int data_array_index = 0;

            // The grid is cleared first, so offsets past the file's last token show "-". Tokens
            // from all lines fill offsets 0, 1, 2… in order, split on space, comma or tab, and any
            // past 256 are ignored. A line "55, 0A,3" gives offsets 0..2 as 55, 0A and 03.
            if (File.Exists(p_file_name))
            {
                clear_the_display();
                string delims = " ,\t";
                char[] delimeters = delims.ToCharArray();
                try
                {
                    StreamReader inputFile = File.OpenText(p_file_name);
                    string fileLineBuffer = "";
                    while (inputFile.Peek() >= 0)
                    {
                        fileLineBuffer = inputFile.ReadLine();
                        token_index = 0;
						string[] figureOutTokens = fileLineBuffer.Split(delimeters,System.StringSplitOptions.RemoveEmptyEntries);
                        while (token_index < figureOutTokens.Length)
                        {
                            if ((figureOutTokens[token_index] != "") && (data_array_index < 256))
                            {
                                set_data_grid_element_to_value((ushort)data_array_index++, figureOutTokens[token_index]);
                            }

							token_index++;
                        }
                    }
                    inputFile.Close();
                }
                catch (Exception ex)
                {
                    message = String.Format("Error: '{0}' trying to open file '{1}'.", ex, p_file_name);
                    Communications.display_error_string(message);
                }
            }
            else
            {
                message = String.Format("Error: File '{0}' does not exist.", p_file_name);
                Communications.display_error_string(message);
            }
        }

        private void button_Erase_Click(object sender, System.EventArgs e)
        {
			// Prevent Generation of A Beta Release Digitizer
			if(Form1.m_AR1100_is_a_digitizer)
			{
				Communications.display_error_string("Cannot erase EEPROM while AR1100 is in digitizer mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nErase aborted.");
				return;
			}

			if(Form1.m_AR1100_is_a_mouse)
			{
				Communications.display_error_string("Cannot erase EEPROM while AR1100 is in mouse mode.  Reconfigure AR1100 as an HID-Generic device first.\n\nErase aborted.");
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			// On I2C, SPI and SRL all 256 offsets become FF; other links leave 254 and 255 out of
			// the fill.
			if((Communications.m_CommMode == Communications.COMM_MODE.I2C) || 
			   (Communications.m_CommMode == Communications.COMM_MODE.SPI) ||
			   (Communications.m_CommMode == Communications.COMM_MODE.SRL))
			{
				for (int i = 0; i < 256; i++)
					set_data_grid_element_to_value((ushort)i, "FF");
			}
			else
			{
				// Only Update GUI, Not the protected bytes (update anyway to reflect actual EEPROM values)
				for (int i = 0; i < (256 - 2); i++)
					set_data_grid_element_to_value((ushort)i, "FF");
			}
	
			// Save and Update Registers stay off until the next read or file load.
			button_Save.Enabled = false;
			button_Write_Registers.Enabled = false;
			this.Invalidate();

			// The erase reaches the device only through this write of the grid. Where offsets 254
			// and 255 aren't hex (as after Clear Display), the array keeps its bytes there.
			get_bytes_from_datagrid(0, 256, ref Form1.m_EEPROM_ARRAY);
			Communications.WriteEntireEEPROM();

			if((Communications.m_CommMode == Communications.COMM_MODE.I2C) || 
			   (Communications.m_CommMode == Communications.COMM_MODE.SPI) ||
			   (Communications.m_CommMode == Communications.COMM_MODE.SRL))
			{

				Communications.display_status_string(false, Color.Blue, "EE cleared.");
			}
			else
			{	
				Communications.display_status_string(false, Color.Blue, "EE cleared, except for last two control bytes.  These are not user accessible.");
			}
		
			Communications.display_status_string(false, Color.Blue, "RAM values are unaffected.");
			set_LED(ON);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Runs on each valid cell edit. Returns false and changes nothing when protection is off
		/// or the offset is outside the two blocks. Otherwise it stores the new byte, writes its
		/// copy 40 higher, and recomputes that block's checksum from the running sum.
		/// </summary>
		private bool UpdateMirrorAndCheckSumMapValues(int offset, int newValue)
		{
			bool success = true;
			int mapDiff = 0;

			// IF OEM PROTECTION IS OFF EXIT FUNCTION 
			if (m_EEPROM_Protection == false)
			{
				return false;
			}

			// Calculate Register/Checksum
			EEPROMOffsetValueType rc;
			// Checksum offsets 0x15 and 0x28 are excluded, so hand edits to them with protection
			// on are kept as typed.
			if (offset >= 0x01 && offset <= 0x14)
			{ rc = EEPROMOffsetValueType.REGISTER; }

			else if (offset >= 0x16 && offset <= 0x27)
			{ rc = EEPROMOffsetValueType.CALIBRATION; }

			else
			{ rc = EEPROMOffsetValueType.OTHER; success = false; }

			if (success)
			{
				// Update the Running Tally for Difference Register/Calibration
				mapDiff = newValue - Form1.m_EEPROM_ARRAY[offset];	

				// Update EEPROM_ARRAY Map Value[x] and MirrorValue[x+40] to newValue
				Form1.m_EEPROM_ARRAY[offset] = (byte)newValue;
				string tempString = String.Format("{0:X2}", Form1.m_EEPROM_ARRAY[offset]);
				// Only the copy's cell is rewritten here; CellEndEdit rewrites the edited cell
				// itself.
				set_data_grid_element_to_value((byte)(offset + 40), tempString);
			}


			// Recalculate Register Checksum Registers 15 and 55
			if (EEPROMOffsetValueType.REGISTER == rc)
			{
				m_RegisterDataSum += mapDiff;
				// Example: register sum 0x100, offset 5 changed from 0x10 to 0x20 gives mapDiff
				// 0x10 and sum 0x110. The checksum (0x110 + 0x45) & 0xFF = 0x55 is written at 21
				// and its copy 61.
				Form1.m_EEPROM_ARRAY[21] = (byte)((m_RegisterDataSum + 0x45) & 0xFF);
				string tempString = String.Format("{0:X2}", Form1.m_EEPROM_ARRAY[21]);
				set_data_grid_element_to_value(21, tempString);
				set_data_grid_element_to_value(61, tempString);
			}
			// Recalculate Calibration Checksum Registers 39 and 79
			else if (EEPROMOffsetValueType.CALIBRATION == rc)
			{
				m_CalibrationDataSum += mapDiff;
				Form1.m_EEPROM_ARRAY[40] = (byte)((m_CalibrationDataSum + 0x45) & 0xFF);
				string tempString = String.Format("{0:X2}", Form1.m_EEPROM_ARRAY[40]);
				set_data_grid_element_to_value(40, tempString);
				// Calibration checksum at 40 (0x28) and its copy at 80 (0x50), the same pair
				// Correct_EEPROM_Map_Data checks.
				set_data_grid_element_to_value(80, tempString);
			}

			return success;
		}


		/// <summary>
		/// The offset is row * 16 + column. oldValue is taken from the array, which still holds the
		/// pre-edit byte. Text that isn't hex, is over 0xFF or is empty (a null Value throws on
		/// ToString) lands in the catch and restores that byte. A valid value updates copies and
		/// checksum first, then the helper reformats the cell and stores the byte.
		/// </summary>
		private void dataGridView_Data_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			set_LED(OFF);

			// Index Is AddrBus Value { Final Index = (row << 4) + col }
			ushort index = (ushort)((e.RowIndex << 4) + e.ColumnIndex);

			          int data;
				byte oldValue = Form1.m_EEPROM_ARRAY[index];

			// Convert From String To Byte Value
			try
			{
				data = System.Convert.ToByte(dataGridView_Data[e.ColumnIndex, e.RowIndex].Value.ToString(), 16);
				// VALUE GOOD, UPDATE MIRRORS REGARDLESS OF eeprom, register, pc, digitizer OR OTHER MAP VALUES
				UpdateMirrorAndCheckSumMapValues(index, data);
				
				// Save what what actually used
				string temp = String.Format("{0:X}", data);
				set_data_grid_element_to_value(index, temp);
			}
			catch (Exception)
			{
				Communications.display_error_string("Invalid data value used.  Reverting data to previous value.\n");
				string temp = String.Format("{0:X}", oldValue);
				set_data_grid_element_to_value(index, temp);
			}
		}


// INTERCEPT COMMANDS TO OVERCOME THE SHORTCOMING OF THE APPLICATION TO DISPLAY THE ALT+'F' KEY DURING EEPROM UPDATE
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
			// Retrieve Key Code
			Keys keyCode = (Keys)(keyData);

			// 'FILE' MENU NOT VISIBLE
			if(keyCode == (Keys.F | Keys.Alt))
			{
				// Alt+F opens the File drop-down, and the key still goes on to the base handler.
				toolStripDropDownButton1.ShowDropDown();
			}

            return base.ProcessCmdKey(ref msg, keyData);
        }


		/// <summary>
		/// Releases the designer's component container before the base form disposes its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. The grid and row labels start 100 pixels below their base positions and
		/// the buttons at theirs; Update_Controls repositions all of them at load. The status gauge
		/// gets two states, 0..50 dark green and 51 and up bright green, which the ON and OFF
		/// values select.
		/// </summary>
		private void InitializeComponent()
		{
            int sideOffset = 100;
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(142, 17);
			this.checkBox1.Name = "EEPROMProtectCheckBox";
			this.checkBox1.Size = new System.Drawing.Size(80, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "EEPROM Protection Auto Update";
			this.checkBox1.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox1.BackColor = Color.FromArgb(213, 229, 244);
			this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);

			// 
			// Other Components
			// 

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EEPROM));
			this.formFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
			this.formFrameSkinner1.Form = this;
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton_Clear = new System.Windows.Forms.ToolStripButton();
			this.dataGridView_Data = new System.Windows.Forms.DataGridView();
			this.label18 = new Elegant.Ui.Label();
			this.label10 = new Elegant.Ui.Label();
			this.label19 = new Elegant.Ui.Label();
			this.label20 = new Elegant.Ui.Label();
			this.label21 = new Elegant.Ui.Label();
			this.label22 = new Elegant.Ui.Label();
			this.label23 = new Elegant.Ui.Label();
			this.label24 = new Elegant.Ui.Label();
			this.label25 = new Elegant.Ui.Label();
			this.label26 = new Elegant.Ui.Label();
			this.label27 = new Elegant.Ui.Label();
			this.label28 = new Elegant.Ui.Label();
			this.label29 = new Elegant.Ui.Label();
			this.label30 = new Elegant.Ui.Label();
			this.label31 = new Elegant.Ui.Label();
			this.label32 = new Elegant.Ui.Label();
			this.label33 = new Elegant.Ui.Label();
			this.button_Read = new Elegant.Ui.Button();
			this.button_Save = new Elegant.Ui.Button();
			this.button_Write_Registers = new Elegant.Ui.Button();
			this.button_Erase = new Elegant.Ui.Button();
			this.panel1 = new Elegant.Ui.Panel();
			this.label4 = new Elegant.Ui.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label5 = new Elegant.Ui.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.label6 = new Elegant.Ui.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label7 = new Elegant.Ui.Label();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.label3 = new Elegant.Ui.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label_Cal = new Elegant.Ui.Label();
			this.pictureBox_Reg = new System.Windows.Forms.PictureBox();
			this.label_Reg = new Elegant.Ui.Label();
			this.pictureBox_Cal = new System.Windows.Forms.PictureBox();
			this.gaugeContainer_Status = new Dundas.Gauges.WinControl.GaugeContainer();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Data)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Reg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Status)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = Color.FromArgb(213, 229, 244);
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripButton_Clear});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(490, 25);
			this.toolStrip1.TabIndex = 53;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.closeToolStripMenuItem});
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(36, 22);
			this.toolStripDropDownButton1.Text = "File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.openToolStripMenuItem.Text = "Open Profile";
			this.openToolStripMenuItem.ToolTipText = "Open a register configuration\r\nprofile and display in the window.\r\n\r\nChoose a .csv" +
				" or .txt extension.";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.saveToolStripMenuItem.Text = "Save Profile";
			this.saveToolStripMenuItem.ToolTipText = "Save the contents of the window to\r\na configuration register profile.\r\n\r\nChoose a" +
				" .csv or .txt extension.";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.closeToolStripMenuItem.Text = "Close";
			this.closeToolStripMenuItem.ToolTipText = "Closes the EEPROM window.";
			// 
			// toolStripButton_Clear
			// 
			this.toolStripButton_Clear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Clear.Image")));
			this.toolStripButton_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Clear.Name = "toolStripButton_Clear";
			this.toolStripButton_Clear.Size = new System.Drawing.Size(89, 22);
			this.toolStripButton_Clear.Text = "Clear Display";
			this.toolStripButton_Clear.ToolTipText = "Clears the values in the window.\r\n\r\nNote: This does not erase the EEPROM.";
			this.toolStripButton_Clear.Click += new System.EventHandler(this.toolStripButton_Clear_Click);
			// 
			// dataGridView_Data
			// 
			this.dataGridView_Data.AllowUserToAddRows = false;
			this.dataGridView_Data.AllowUserToDeleteRows = false;
			this.dataGridView_Data.AllowUserToResizeColumns = false;
			this.dataGridView_Data.AllowUserToResizeRows = false;
			this.dataGridView_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.dataGridView_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView_Data.Location = new System.Drawing.Point(142, 29 + sideOffset);
			this.dataGridView_Data.Name = "dataGridView_Data";
			this.dataGridView_Data.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dataGridView_Data.Size = new System.Drawing.Size(339, 211);
			this.dataGridView_Data.TabIndex = 36;
			this.dataGridView_Data.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Data_CellEndEdit);
			// 
			// label18
			// 
			this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label18.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Id = "7646ec0b-fa85-4402-b1df-1fb40fa76a37";
			this.label18.Location = new System.Drawing.Point(148, 15 + sideOffset);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(329, 13);
			this.label18.TabIndex = 0;
			this.label18.Text = "00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F";
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Id = "d8e50800-176c-4e9b-9674-4270bf455d4b";
			this.label10.Location = new System.Drawing.Point(120, 32 + sideOffset);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(19, 13);
			this.label10.TabIndex = 1;
			this.label10.Text = "00";
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label19.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Id = "2459d411-61f0-4f0f-bce7-c1f2c2d2a0e1";
			this.label19.Location = new System.Drawing.Point(120, 45 + sideOffset);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(19, 13);
			this.label19.TabIndex = 2;
			this.label19.Text = "10";
			// 
			// label20
			// 
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label20.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Id = "ba7bfb91-51b2-4b0b-b624-f5f799141ec5";
			this.label20.Location = new System.Drawing.Point(120, 58 + sideOffset);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(19, 13);
			this.label20.TabIndex = 37;
			this.label20.Text = "20";
			// 
			// label21
			// 
			this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label21.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Id = "14abfdb0-cf00-4650-b036-53bb0ef9c01b";
			this.label21.Location = new System.Drawing.Point(120, 71 + sideOffset);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(19, 13);
			this.label21.TabIndex = 38;
			this.label21.Text = "30";
			// 
			// label22
			// 
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label22.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Id = "4d708092-3040-44f5-9238-ab04ab9f76b8";
			this.label22.Location = new System.Drawing.Point(120, 84 + sideOffset);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(19, 13);
			this.label22.TabIndex = 39;
			this.label22.Text = "40";
			// 
			// label23
			// 
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label23.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Id = "acefe4d3-4d93-40c3-b2eb-31c5be791397";
			this.label23.Location = new System.Drawing.Point(120, 97 + sideOffset);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(19, 13);
			this.label23.TabIndex = 40;
			this.label23.Text = "50";
			// 
			// label24
			// 
			this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label24.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.Id = "c0d959db-76a8-45df-ad2c-c0233e9f5b87";
			this.label24.Location = new System.Drawing.Point(120, 110 + sideOffset);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(19, 13);
			this.label24.TabIndex = 41;
			this.label24.Text = "60";
			// 
			// label25
			// 
			this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label25.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.Id = "025bdc0b-af85-4a06-b50a-af40e7f8e20f";
			this.label25.Location = new System.Drawing.Point(120, 123 + sideOffset);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(19, 13);
			this.label25.TabIndex = 42;
			this.label25.Text = "70";
			// 
			// label26
			// 
			this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label26.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.Id = "a32ffa48-73e8-4041-b54f-7fd3ee23e57e";
			this.label26.Location = new System.Drawing.Point(120, 136 + sideOffset);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(19, 13);
			this.label26.TabIndex = 43;
			this.label26.Text = "80";
			// 
			// label27
			// 
			this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label27.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.Id = "81814a6c-2dd5-49e5-af57-98699b204879";
			this.label27.Location = new System.Drawing.Point(120, 149 + sideOffset);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(19, 13);
			this.label27.TabIndex = 44;
			this.label27.Text = "90";
			// 
			// label28
			// 
			this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label28.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.Id = "2ba9d64a-7dcb-4c2b-be22-b89ba96adb1f";
			this.label28.Location = new System.Drawing.Point(120, 162 + sideOffset);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(19, 13);
			this.label28.TabIndex = 45;
			this.label28.Text = "A0";
			// 
			// label29
			// 
			this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label29.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.Id = "043efd6e-00bc-42cd-8fc3-2a2927ad76b9";
			this.label29.Location = new System.Drawing.Point(120, 175 + sideOffset);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(19, 13);
			this.label29.TabIndex = 46;
			this.label29.Text = "B0";
			// 
			// label30
			// 
			this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label30.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label30.Id = "6720ea49-e75f-453a-b2da-64f4965a98de";
			this.label30.Location = new System.Drawing.Point(120, 188 + sideOffset);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(19, 13);
			this.label30.TabIndex = 47;
			this.label30.Text = "C0";
			// 
			// label31
			// 
			this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label31.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label31.Id = "14d418a0-bac5-438f-aaf4-b1292449d6f6";
			this.label31.Location = new System.Drawing.Point(120, 201 + sideOffset);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(19, 13);
			this.label31.TabIndex = 48;
			this.label31.Text = "D0";
			// 
			// label32
			// 
			this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label32.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label32.Id = "4b2b3cee-f16c-429d-ab33-ead3661ed5cf";
			this.label32.Location = new System.Drawing.Point(120, 214 + sideOffset);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(19, 13);
			this.label32.TabIndex = 49;
			this.label32.Text = "E0";
			// 
			// label33
			// 
			this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.label33.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label33.Id = "3f26af9d-940c-40d4-b1d4-2deafecefb12";
			this.label33.Location = new System.Drawing.Point(120, 227 + sideOffset);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(19, 13);
			this.label33.TabIndex = 50;
			this.label33.Text = "F0";
			// 
			// button_Read
			// 
			this.button_Read.Id = "23f6b666-a3d5-4c49-9a3a-764372534ca4";
			this.button_Read.Location = new System.Drawing.Point(20, 84);
			this.button_Read.Name = "button_Read";
			this.button_Read.ScreenTip.Caption = "Read EEPROM Registers";
			this.button_Read.ScreenTip.Text = "Press to read and display the\r\ncontents of the EEPROM.";
			this.button_Read.Size = new System.Drawing.Size(75, 23);
			this.button_Read.TabIndex = 51;
			this.button_Read.Text = "Read";
			this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
			// 
			// button_Save
			// 
			this.button_Save.Id = "928cd56d-62a4-4e1d-b036-50b45f722722";
			this.button_Save.Location = new System.Drawing.Point(20, 118);
			this.button_Save.Name = "button_Save";
			this.button_Save.ScreenTip.Caption = "Save EEPROM";
			this.button_Save.ScreenTip.Text = "Press to save the contents of\r\nthe window to the EEPROM.";
			this.button_Save.Size = new System.Drawing.Size(75, 23);
			this.button_Save.TabIndex = 52;
			this.button_Save.Text = "Save";
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// button_Write_Registers
			// 
			this.button_Write_Registers.Id = "3aec46bd-7b67-4ef3-8fa2-4233b4c55750";
			this.button_Write_Registers.Location = new System.Drawing.Point(20, 152);
			this.button_Write_Registers.Name = "button_Write_Registers";
			this.button_Write_Registers.ScreenTip.Caption = "Update Configuration Registers";
			this.button_Write_Registers.ScreenTip.Text = "Updates the Configuration Registers\r\nwith the values in the window by \r\nwriting th" +
				"e contents of the window \r\nto the EEPROM and toggling power\r\nto the AR1000 to f" +
				"orce a refresh.";
			this.button_Write_Registers.Size = new System.Drawing.Size(75, 39);
			this.button_Write_Registers.TabIndex = 54;
			this.button_Write_Registers.Text = "Update Registers";
			this.button_Write_Registers.Click += new System.EventHandler(this.button_Write_Registers_Click);
			// 
			// button_Erase
			// 
			this.button_Erase.Id = "f3e37c78-ac04-4a9f-9dfc-413beec6ead7";
			this.button_Erase.Location = new System.Drawing.Point(20, 202);
			this.button_Erase.Name = "button_Erase";
			this.button_Erase.ScreenTip.Caption = "Erase EEPROM";
			this.button_Erase.ScreenTip.Text = "Clears the values in the EEPROM\r\nby writing 0xFF to the entire\r\narray.";
			this.button_Erase.Size = new System.Drawing.Size(75, 23);
			this.button_Erase.TabIndex = 55;
			this.button_Erase.Text = "Erase";
			this.button_Erase.Click += new System.EventHandler(this.button_Erase_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.pictureBox5);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.pictureBox6);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.pictureBox7);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.pictureBox4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.pictureBox3);
			this.panel1.Controls.Add(this.label_Cal);
			this.panel1.Controls.Add(this.pictureBox_Reg);
			this.panel1.Controls.Add(this.label_Reg);
			this.panel1.Controls.Add(this.pictureBox_Cal);
			this.panel1.Controls.Add(this.button_Erase);
			this.panel1.Controls.Add(this.button_Write_Registers);
			this.panel1.Controls.Add(this.button_Save);
			this.panel1.Controls.Add(this.button_Read);
			this.panel1.Controls.Add(this.label33);
			this.panel1.Controls.Add(this.label32);
			this.panel1.Controls.Add(this.label31);
			this.panel1.Controls.Add(this.label30);
			this.panel1.Controls.Add(this.label29);
			this.panel1.Controls.Add(this.label28);
			this.panel1.Controls.Add(this.label27);
			this.panel1.Controls.Add(this.label26);
			this.panel1.Controls.Add(this.label25);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Controls.Add(this.label23);
			this.panel1.Controls.Add(this.label22);
			this.panel1.Controls.Add(this.label21);
			this.panel1.Controls.Add(this.label20);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.checkBox1);
			this.panel1.Controls.Add(this.dataGridView_Data);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Id = "7038420e-7e36-4c26-9028-86e37793e8ff";
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(490, 251);
			this.panel1.TabIndex = 52;
			this.panel1.Text = "panel1";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Id = "40650d02-e9ac-4ad6-a48b-65c7db9c8ef8";
			this.label4.Location = new System.Drawing.Point(29, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 63;
			this.label4.Text = "Reserved";
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Pink;
			this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox4.Location = new System.Drawing.Point(9, 42);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(17, 10);
			this.pictureBox4.TabIndex = 62;
			this.pictureBox4.TabStop = false;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Id = "94e644ab-b2f0-451b-b846-452bd0d2f7a9";
			this.label3.Location = new System.Drawing.Point(29, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 13);
			this.label3.TabIndex = 61;
			this.label3.Text = "User Data";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.AntiqueWhite;
			this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox3.Location = new System.Drawing.Point(9, 55);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(17, 10);
			this.pictureBox3.TabIndex = 60;
			this.pictureBox3.TabStop = false;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Id = "94e644ab-b2f0-451b-b846-452bd0d2f7b9";
			this.label5.Location = new System.Drawing.Point(29, 66);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 13);
			this.label5.TabIndex = 61;
			this.label5.Text = "Block Key";
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.LightGreen;
			this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox5.Location = new System.Drawing.Point(9, 68);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(17, 10);
			this.pictureBox5.TabIndex = 60;
			this.pictureBox5.TabStop = false;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Id = "94e644ab-b2f0-451b-b846-452bd0d2f7c9";
			this.label6.Location = new System.Drawing.Point(29, 79);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 13);
			this.label6.TabIndex = 61;
			this.label6.Text = "Checksum";
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackColor = System.Drawing.Color.Orange;
			this.pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox6.Location = new System.Drawing.Point(9, 81);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(17, 10);
			this.pictureBox6.TabIndex = 60;
			this.pictureBox6.TabStop = false;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Id = "94e644ab-b2f0-451b-b846-452bd0d2f7d9";
			this.label7.Location = new System.Drawing.Point(29, 92);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 13);
			this.label7.TabIndex = 61;
			this.label7.Text = "Protected";
			// 
			// pictureBox7
			// 
			this.pictureBox7.BackColor = System.Drawing.Color.Gray;
			this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox7.Location = new System.Drawing.Point(9, 94);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(17, 10);
			this.pictureBox7.TabIndex = 60;
			this.pictureBox7.TabStop = false;
			// 
			// label_Cal
			// 
			this.label_Cal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Cal.Id = "09e63885-3c93-4f4e-9130-3818f96620e6";
			this.label_Cal.Location = new System.Drawing.Point(29, 27);
			this.label_Cal.Name = "label_Cal";
			this.label_Cal.Size = new System.Drawing.Size(75, 13);
			this.label_Cal.TabIndex = 59;
			this.label_Cal.Text = "Calibration Data";
			// 
			// pictureBox_Reg
			// 
			this.pictureBox_Reg.BackColor = System.Drawing.Color.White;
			this.pictureBox_Reg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox_Reg.Location = new System.Drawing.Point(9, 16);
			this.pictureBox_Reg.Name = "pictureBox_Reg";
			this.pictureBox_Reg.Size = new System.Drawing.Size(17, 10);
			this.pictureBox_Reg.TabIndex = 58;
			this.pictureBox_Reg.TabStop = false;
			// 
			// label_Reg
			// 
			this.label_Reg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_Reg.Id = "a676e63e-4131-461e-af40-638fc73edbfd";
			this.label_Reg.Location = new System.Drawing.Point(29, 14);
			this.label_Reg.Name = "label_Reg";
			this.label_Reg.Size = new System.Drawing.Size(44, 13);
			this.label_Reg.TabIndex = 57;
			this.label_Reg.Text = "Registers";
			// 
			// pictureBox_Cal
			// 
			this.pictureBox_Cal.BackColor = System.Drawing.Color.LightBlue;
			this.pictureBox_Cal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox_Cal.Location = new System.Drawing.Point(9, 29);
			this.pictureBox_Cal.Name = "pictureBox_Cal";
			this.pictureBox_Cal.Size = new System.Drawing.Size(17, 10);
			this.pictureBox_Cal.TabIndex = 56;
			this.pictureBox_Cal.TabStop = false;
			// 
			// gaugeContainer_Status
			// 
			this.gaugeContainer_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gaugeContainer_Status.BackColor = Color.FromArgb(213, 229, 244);
			this.gaugeContainer_Status.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
			this.gaugeContainer_Status.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
			this.gaugeContainer_Status.Location = new System.Drawing.Point(465, 6);
			this.gaugeContainer_Status.Name = "gaugeContainer_Status";
			this.gaugeContainer_Status.Size = new System.Drawing.Size(10, 10);
			// 
			// StateIndicator1
			// 
			Dundas.Gauges.WinControl.StateIndicator stateIndicator1 = new Dundas.Gauges.WinControl.StateIndicator();
			stateIndicator1.Location.X = 0F;
			stateIndicator1.Location.Y = 0F;
			stateIndicator1.Name = "StateIndicator1";
			stateIndicator1.Parent = "";
			stateIndicator1.ShadowOffset = 0F;
			stateIndicator1.Size.Height = 100F;
			stateIndicator1.Size.Width = 100F;
			Dundas.Gauges.WinControl.State range1 = new Dundas.Gauges.WinControl.State();
			range1.EndValue = 50D;
			range1.FillColor = Color.DarkGreen;
			range1.FillGradientEndColor = Color.DarkGreen;
			range1.Name = "State1";
			range1.StartValue = 0D;
			Dundas.Gauges.WinControl.State range2 = new Dundas.Gauges.WinControl.State();
			range2.FillColor = Color.LawnGreen;
			range2.FillGradientEndColor = Color.LimeGreen;
			range2.Name = "State2";
			range2.StartValue = 51D;
			stateIndicator1.States.Add(range1);
			stateIndicator1.States.Add(range2);
			this.gaugeContainer_Status.StateIndicators.Add(stateIndicator1);
			this.gaugeContainer_Status.TabIndex = 64;
			Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
			inputValue1.Name = "Default";
			this.gaugeContainer_Status.Values.Add(inputValue1);
			// 
			// EEPROM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(490, 276);
			this.Controls.Add(this.gaugeContainer_Status);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "EEPROM";
			this.ShowIcon = false;
			this.Text = "EEPROM";
			this.Load += new System.EventHandler(this.EEPROM_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EEPROM_FormClosing);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Data)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Reg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer_Status)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
