// Stand-in for the third-party PICkitS library: only the members this project calls, working on the simulated bridge.
using System;
using System.Globalization;

namespace PICkitS
{
	public static class Basic
	{
		public static bool Get_Status_Packet(ref byte[] status_packet)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Running)
					return false;
				Array.Copy(Bridge.Block, status_packet, Math.Min(status_packet.Length, Bridge.Block.Length));
				return true;
			}
		}

		public static void Terminate_Comm_Threads()
		{
			Bridge.Terminate();
		}
	}

	public static class Bootloader
	{
		static bool Ready(int address, int count)
		{
			return Bridge.Open && Bridge.InBootloader && address >= Bridge.FLASH_START && address + count <= Bridge.FLASH_END;
		}

		public static bool Retrieve_BL_FW_Version_Cmd(ref ushort bl_fw_version)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Open || !Bridge.InBootloader)
					return false;
				bl_fw_version = Bridge.BL_VERSION;
				return true;
			}
		}

		public static bool Clear_64_Bytes_of_Flash(ushort address)
		{
			lock (Bridge.L)
			{
				if (!Ready(address, 64) || address % 64 != 0)
					return false;
				for (int i = 0; i < 64; i++)
					Bridge.Flash[address - Bridge.FLASH_START + i] = 0xFF;
				return true;
			}
		}

		// Programming only clears bits, as flash does: unerased bytes keep what they held.
		public static bool Write_32_Bytes_to_Flash(ushort address, ref byte[] data32)
		{
			lock (Bridge.L)
			{
				if (!Ready(address, 32) || address % 32 != 0)
					return false;
				for (int i = 0; i < 32; i++)
					Bridge.Flash[address - Bridge.FLASH_START + i] &= data32[i];
				return true;
			}
		}

		public static bool Read_One_BL_Flash_USB_Packet(ushort address, byte byte_count, ref byte[] data)
		{
			lock (Bridge.L)
			{
				if (!Ready(address, byte_count) || byte_count > 58)
					return false;
				Array.Copy(Bridge.Flash, address - Bridge.FLASH_START, data, 0, byte_count);
				return true;
			}
		}

		public static bool Write_BL_Config_Bytes(ref byte[] config_bytes, ref bool[] config_byte_used)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Open || !Bridge.InBootloader || config_bytes.Length > Bridge.Config.Length)
					return false;
				for (int i = 0; i < config_bytes.Length; i++)
					if (config_byte_used[i])
						Bridge.Config[i] = config_bytes[i];
				return true;
			}
		}

		public static bool Read_BL_Config_Data(ref byte[] config_bytes)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Open || !Bridge.InBootloader)
					return false;
				Array.Copy(Bridge.Config, config_bytes, Math.Min(config_bytes.Length, Bridge.Config.Length));
				return true;
			}
		}

		public static bool Issue_BL_Reset()
		{
			lock (Bridge.L)
			{
				if (!Bridge.Open || !Bridge.InBootloader)
					return false;
			}
			Bridge.Reenumerate(false);
			return true;
		}
	}

	public static class Device
	{
		public static bool Initialize_PICkitSerial()
		{
			return Bridge.Initialize();
		}

		public static void Cleanup()
		{
			Bridge.Terminate();
		}

		// Clearing the errors also resets the bridge's script processor, which ends a running macro.
		public static void Clear_Comm_Errors()
		{
			lock (Bridge.L)
			{
				Bridge.Block[40] = 0;
				Bridge.MacroMode = 0;
			}
		}

		public static void Flash_LED1_For_2_Seconds()
		{
			lock (Bridge.L)
			{
				if (Bridge.Running)
					Bridge.FlashLed();
			}
		}

		public static bool Get_PKSA_FW_Version(ref ushort fw_version, ref string fw_version_str)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Running)
					return false;
				fw_version = (ushort)(Bridge.Block[3] | (Bridge.Block[4] << 8));
				fw_version_str = string.Format("{0:X4}", fw_version);
				return true;
			}
		}

		// Received bytes reach the data array once 'count' of them are waiting or the oldest has waited 'time_ms'.
		public static void Set_Buffer_Flush_Parameters(bool flush_on_count, bool flush_on_time, int count, double time_ms)
		{
			lock (Bridge.L)
			{
				Bridge.FlushOnCount = flush_on_count;
				Bridge.FlushOnTime = flush_on_time;
				Bridge.FlushCount = Math.Max(1, count);
				Bridge.FlushTime = time_ms;
			}
		}

		// With timeouts on, a macro that sees no data for a second ends with a script-timeout error.
		public static void Set_Script_Timeout_Option(bool enable)
		{
			lock (Bridge.L)
				Bridge.ScriptTimeout = enable;
		}
	}

	public static class I2CM
	{
		public static bool Configure_PICkitSerial_For_I2CMaster(bool aux1_state, bool aux2_state, bool aux1_input, bool aux2_input, bool pullups, double source_voltage)
		{
			bool ok = false;
			Bridge.Change(() =>
			{
				if (!Bridge.Running)
					return;
				Bridge.Configure(Bridge.MODE_I2C);
				Bridge.SetAux(aux1_state, aux2_state, aux1_input, aux2_input);
				Bridge.Block[16] = (byte)(pullups ? 0x10 : 0);
				Bridge.SetSource(source_voltage);
				Bridge.Block[29] = 0;
				Bridge.Block[30] = 49;
				Bridge.ApplyRate();
				ok = true;
			});
			return ok;
		}

		// The frame goes to the controller at its write address after the command byte; a wrong address is not acknowledged.
		public static bool Write(byte slave_address, byte command, byte byte_count, ref byte[] data, ref string data_str)
		{
			byte[] frame = new byte[byte_count];
			lock (Bridge.L)
			{
				if (!Bridge.Ready(Bridge.MODE_I2C))
					return false;
				if (slave_address != 0x9A || !Bridge.Powered)
				{
					Bridge.Block[40] |= Bridge.ERR_NACK;
					return false;
				}
				Array.Copy(data, frame, byte_count);
			}
			data_str = Bridge.Hex(frame, byte_count);
			Bridge.ToTarget(frame);
			return true;
		}

		public static bool Receive(byte read_address, byte byte_count, ref byte[] data, ref string data_str)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Ready(Bridge.MODE_I2C))
					return false;
				if (read_address != 0x9B || !Bridge.Powered)
				{
					Bridge.Block[40] |= Bridge.ERR_NACK;
					return false;
				}
				Bridge.ReadTarget(data, byte_count);
			}
			data_str = Bridge.Hex(data, byte_count);
			return true;
		}

		public static void Get_Aux_Status(ref bool aux_ctl_line, ref bool dput_line, ref bool spsr_line, ref bool rx_idle_line)
		{
			lock (Bridge.L)
			{
				aux_ctl_line = (Bridge.Block[28] & 0x03) != 0;
				dput_line = Bridge.DataReady;
				spsr_line = Bridge.MacroMode != 0;
				rx_idle_line = Bridge.Raw.Count == 0;
			}
		}

		// Each time the controller raises its data-ready line (Aux2) the macro reads up to byte_count bytes into the data array.
		public static void Send_I2C_Wait_Aux2_Receive_Macro(byte read_address, byte byte_count)
		{
			lock (Bridge.L)
			{
				if (Bridge.Ready(Bridge.MODE_I2C) && read_address == 0x9B)
					Bridge.ArmMacro(Bridge.MODE_I2C, byte_count);
			}
		}
	}

	public static class SPIM
	{
		public static bool Configure_PICkitSerial_For_SPIMaster(bool sample_phase, bool clock_edge, bool clock_polarity, bool aux1_input, bool chip_select_high, bool aux2_input, bool pullups, bool supply_power, double bit_rate_kbps)
		{
			bool ok = false;
			Bridge.Change(() =>
			{
				if (!Bridge.Running)
					return;
				Bridge.Configure(Bridge.MODE_SPI);
				Bridge.SetAux(false, false, aux1_input, aux2_input);
				Bridge.Block[24] = (byte)((sample_phase ? 0x01 : 0) | (clock_edge ? 0x02 : 0) | (clock_polarity ? 0x04 : 0) | (chip_select_high ? 0x80 : 0));
				Bridge.Block[16] = (byte)((pullups ? 0x10 : 0) | (supply_power ? 0x20 : 0));
				byte prescale = 0, scale = 0;
				calculate_spi_scale_and_prescale(bit_rate_kbps, ref prescale, ref scale);
				Bridge.Block[29] = scale;
				Bridge.Block[30] = prescale;
				Bridge.ApplyRate();
				ok = true;
			});
			return ok;
		}

		// Rate = 20 MHz / prescale (8, 32 or 128 for codes 0..2) / (scale + 1): the pair closest to the request.
		public static void calculate_spi_scale_and_prescale(double spi_freq_khz, ref byte prescale, ref byte scale)
		{
			int[] divisors = { 8, 32, 128 };
			double best = double.MaxValue;
			for (int code = 0; code < 3; code++)
			{
				int s = (int)Math.Round(20000.0 / divisors[code] / spi_freq_khz) - 1;
				s = Math.Max(0, Math.Min(255, s));
				double error = Math.Abs(20000.0 / divisors[code] / (s + 1) - spi_freq_khz);
				if (error < best)
				{
					best = error;
					prescale = (byte)code;
					scale = (byte)s;
				}
			}
		}

		// Chip select is asserted before the transfer when asked, and released after it when asked.
		public static bool Send_Data(byte byte_count, ref byte[] data, bool assert_cs, bool release_cs, ref string data_str)
		{
			byte[] frame = new byte[byte_count];
			bool selected;
			lock (Bridge.L)
			{
				if (!Bridge.Ready(Bridge.MODE_SPI))
					return false;
				Bridge.SpiSelected |= assert_cs;
				selected = Bridge.SpiSelected;
				Bridge.SpiSelected &= !release_cs;
				Array.Copy(data, frame, byte_count);
			}
			data_str = Bridge.Hex(frame, byte_count);
			if (selected)
				Bridge.ToTarget(frame);
			return true;
		}

		public static bool Receive_Data(byte byte_count, ref byte[] data, bool assert_cs, bool release_cs, ref string data_str)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Ready(Bridge.MODE_SPI))
					return false;
				Bridge.SpiSelected |= assert_cs;
				if (Bridge.SpiSelected)
					Bridge.ReadTarget(data, byte_count);
				else
					for (int i = 0; i < byte_count && i < data.Length; i++)
						data[i] = 0xFF;
				Bridge.SpiSelected &= !release_cs;
			}
			data_str = Bridge.Hex(data, byte_count);
			return true;
		}

		public static void Get_SPI_Status(ref bool tx_remaining, ref bool tx_complete, ref bool byte_dir_ctl_line, ref bool aux_ctl_line, ref bool aux1_line, ref bool aux2_line, ref bool script_correctly_terminated, ref bool dput_line)
		{
			lock (Bridge.L)
			{
				tx_remaining = false;
				tx_complete = true;
				byte_dir_ctl_line = false;
				aux_ctl_line = (Bridge.Block[28] & 0x03) != 0;
				dput_line = aux1_line = Bridge.DataReady;
				aux2_line = (Bridge.Block[28] & 0x02) != 0;
				script_correctly_terminated = Bridge.MacroMode == 0 && (Bridge.Block[40] & Bridge.ERR_SCRIPT_TIMEOUT) == 0;
			}
		}

		// Each time the controller raises its data-ready line (Aux1) the macro clocks in up to byte_count bytes.
		public static void Send_SPI_Wait_Aux1_DataIn_Macro(byte byte_count)
		{
			lock (Bridge.L)
			{
				if (Bridge.Ready(Bridge.MODE_SPI))
					Bridge.ArmMacro(Bridge.MODE_SPI, byte_count);
			}
		}
	}

	public static class USART
	{
		public static bool Configure_PICkitSerial_For_USARTAsync(bool aux1_state, bool aux2_state, bool aux1_input, bool aux2_input, bool pullups, bool receive_inverted, bool transmit_inverted, double source_voltage)
		{
			bool ok = false;
			Bridge.Change(() =>
			{
				if (!Bridge.Running)
					return;
				Bridge.Configure(Bridge.MODE_USART);
				Bridge.SetAux(aux1_state, aux2_state, aux1_input, aux2_input);
				Bridge.Block[16] = (byte)((pullups ? 0x10 : 0) | (receive_inverted ? 0x01 : 0) | (transmit_inverted ? 0x02 : 0));
				Bridge.SetSource(source_voltage);
				Bridge.Block[29] = 0x08;
				Bridge.Block[30] = 0x02;
				Bridge.ApplyRate();
				ok = true;
			});
			return ok;
		}

		// Divider = round(20 MHz / baud / 4) - 1, little-endian in the rate bytes.
		public static bool Set_Baud_Rate(ushort baud)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Ready(Bridge.MODE_USART) || baud == 0)
					return false;
				int divider = (int)Math.Round(20000000.0 / baud / 4) - 1;
				Bridge.Block[29] = (byte)divider;
				Bridge.Block[30] = (byte)(divider >> 8);
				Bridge.ApplyRate();
				return true;
			}
		}

		public static bool Send_Data(byte byte_count, ref byte[] data, ref string data_str)
		{
			byte[] bytes = new byte[byte_count];
			lock (Bridge.L)
			{
				if (!Bridge.Ready(Bridge.MODE_USART))
					return false;
				Array.Copy(data, bytes, byte_count);
			}
			data_str = Bridge.Hex(bytes, byte_count);
			Bridge.ToTarget(bytes);
			return true;
		}

		public static uint Retrieve_Data_Byte_Count()
		{
			lock (Bridge.L)
				return (uint)Bridge.Data.Count;
		}

		// Copies and removes up to byte_count bytes from the data array; false when it is empty.
		public static bool Retrieve_Data(uint byte_count, ref byte[] data)
		{
			lock (Bridge.L)
			{
				int n = (int)Math.Min(byte_count, (uint)Math.Min(Bridge.Data.Count, data.Length));
				Bridge.Data.CopyTo(0, data, 0, n);
				Bridge.Data.RemoveRange(0, n);
				return n > 0 || byte_count == 0;
			}
		}

		// The source voltage and whether the bridge is supplying it to the target.
		public static bool Get_Source_Voltage(ref double voltage, ref bool bridge_supplies)
		{
			lock (Bridge.L)
			{
				if (!Bridge.Running)
					return false;
				bridge_supplies = (Bridge.Block[16] & 0x20) != 0;
				voltage = bridge_supplies ? Bridge.SourceMilliVolts() / 1000.0 : 0;
				return true;
			}
		}

		public static void Set_Source_Voltage(double volts)
		{
			Bridge.Change(() =>
			{
				if (Bridge.Running)
					Bridge.SetSource(volts);
			});
		}

		// The bridge stops supplying the target, which then runs from its own supply (the simulated board has none).
		public static void Tell_PKSA_To_Use_External_Voltage_Source()
		{
			Bridge.Change(() =>
			{
				if (Bridge.Running)
					Bridge.Block[16] &= 0xDF;
			});
		}
	}

	public static class USBRead
	{
		public delegate void DataNotifier();

		public static event DataNotifier DataAvailable;

		internal static void RaiseDataAvailable()
		{
			DataNotifier handler = DataAvailable;
			if (handler != null)
				handler();
		}

		public static void Clear_Data_Array(uint presentation_mode)
		{
			lock (Bridge.L)
				Bridge.Data.Clear();
		}

		public static void Clear_Raw_Data_Array()
		{
			lock (Bridge.L)
				Bridge.Raw.Clear();
		}
	}

	public static class USBWrite
	{
		public delegate void GUINotifierLockUp();

#pragma warning disable 67
		public static event GUINotifierLockUp Tell_Host_PKSA_Needs_Reset;
#pragma warning restore 67

		// Packet [1] is the command: 0x42 restarts the bridge in its bootloader, 0x02 writes the control block from [2..26].
		public static bool Send_Data_Packet_To_PICkitS(ref byte[] packet)
		{
			bool enter_bootloader = false;
			lock (Bridge.L)
			{
				if (!Bridge.Open)
					return false;
				if (packet[1] == Bridge.CMD_ENTER_BOOTLOADER)
					enter_bootloader = !Bridge.InBootloader;
			}
			if (enter_bootloader)
				Bridge.Reenumerate(true);
			else if (packet[1] == Bridge.CMD_WRITE_CONTROL)
			{
				byte[] p = packet;
				Bridge.Change(() =>
				{
					if (!Bridge.Running)
						return;
					Array.Copy(p, 2, Bridge.Block, 7, 25);
					Bridge.ApplyRate();
				});
			}
			return true;
		}

		public static void Send_Warm_Reset_Cmd()
		{
			lock (Bridge.L)
			{
				if (Bridge.Running)
					Bridge.ClearBuffers();
			}
		}

		public static void configure_outbound_control_block_packet(ref byte[] packet, ref string report_str, ref byte[] status_block)
		{
			Array.Clear(packet, 0, packet.Length);
			packet[1] = Bridge.CMD_WRITE_CONTROL;
			Array.Copy(status_block, 7, packet, 2, 25);
			report_str = "Control block: " + Bridge.Hex(status_block, 32).Substring(21);
		}

		// Sends the control-block packet, reads the status block back and compares; with 'retry' a mismatch is sent once more.
		public static bool write_and_verify_config_block(ref byte[] packet, ref string report_str, bool retry, ref string message)
		{
			for (int attempt = 0; attempt < (retry ? 2 : 1); attempt++)
			{
				byte[] status = new byte[65];
				if (!Send_Data_Packet_To_PICkitS(ref packet) || !Basic.Get_Status_Packet(ref status))
				{
					message = "Control block could not be written.";
					return false;
				}
				int i = 0;
				while (i < 25 && status[7 + i] == packet[2 + i])
					i++;
				report_str = "Control block read back: " + Bridge.Hex(status, 32).Substring(21);
				if (i == 25)
				{
					message = "Control block written and verified.";
					return true;
				}
				message = string.Format("Control block byte {0} reads back as {1:X2}, written {2:X2}.", 7 + i, status[7 + i], packet[2 + i]);
			}
			return false;
		}
	}

	public static class Utilities
	{
		// "0x1F" (hexadecimal) or "31" (decimal).
		public static int Convert_Value_To_Int(string value_str)
		{
			string s = value_str.Trim();
			if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				return int.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return int.Parse(s, CultureInfo.InvariantCulture);
		}
	}
}
