/*
 * Talks to an AR1000/AR1100 series touch controller over the link chosen by m_CommMode. USART, I2C
 * and SPI go through the PICkitS library and a PKSA, RS232USART goes through Form1's serial port,
 * and USB goes through the Tub library. The command methods build packets that start with the sync
 * byte 0x55 and a length byte equal to the number of bytes after it. SendData and ReadData carry
 * most of these packets, and each caller checks that the reply echoes sync, a success status and
 * the command code. Most register and EEPROM commands sit between EnableDisableTouch(false) and
 * EnableDisableTouch(true), and they address registers as the cached RAM offset from GetRamOffset
 * plus a register offset. The nested Bootloader class instead hooks the link's receive events, and
 * its handlers fill a shared static buffer and signal an AutoResetEvent that the request methods
 * wait on.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using PICkitS;
using System.Drawing;

namespace ARConfigurationUtility
{
    class Communications
    {
        #region - - - - - - - - - - - - - - - - - - CONSTANTS - - - - - - - - - - - - - - - - - - 
        /// <summary>
        /// Command codes go in byte [2] of a request packet. Replies carry the same code in byte
        /// [3], and callers compare it together with the sync byte in [0] and the success status in
        /// [2]. A mismatch in any of the three fails the command.
        /// </summary>
        private const byte WRITE_REG_TO_EEPROM_REQ = 35;
        private const byte EEPROM_START_ADDR_REQ = 42;
        private const byte EEPROM_WRITE_REQ = 41;
        private const byte EEPROM_READ_REQ = 40;
        private const byte REG_READ_REQ = 32;
        private const byte REG_WRITE_REQ = 33;
        private const byte REG_START_ADDR_REQ = 34;
        private const byte ENABLE_TOUCH_CMD = 18;
        private const byte DISABLE_TOUCH_CMD = 19;
        private const byte CALIBRATION_CMD = 20;
        private const byte READ_FW_CMD = 16;

        /// <summary>
        /// Public so code outside this class can find the script file; nothing in this class opens
        /// it.
        /// </summary>
        public const string SCRIPT_PATH = "CommScripts.txt";
        /// <summary>
        /// Passed as the last argument to SPIM.Configure_PICkitSerial_For_SPIMaster when
        /// change_PKSA_Comm_Mode sets up SPI mode.
        /// </summary>
        public const double m_SPI_bit_rate = 39.06;

        // Register offsets from the RAM/EEPROM start address
        private const byte AR1000_QUANTIZE = 1;
        private const byte AR1000_TOUCHTHRESHOLD = 2;
        private const byte AR1000_SF = 3;
        private const byte AR1000_SAMPLINGFAST = 4;
        private const byte AR1000_SAMPLINGSLOW = 5;
        private const byte AR1000_APF = 6;
        private const byte AR1000_ASF = 7;
        private const byte AR1000_SPEEDTHRESHOLD = 8;
        private const byte AR1000_DITHER = 9;
        private const byte AR1000_SLEEPDELAY = 10;
        private const byte AR1000_PENUPDELAY = 11;
        private const byte AR1000_TOUCHMODE = 12;
        private const byte AR1000_TOUCHOPTIONS = 13;
        private const byte AR1000_CAL_INSET = 14;
        private const byte AR1000_PENDELAY = 15;
        /// <summary>
        /// Offsets 0 and 16 have no constant. As a result name_of_register returns an empty name
        /// for them, and ReadRamRegisters reads offset 16 without storing it.
        /// </summary>
        private const byte AR1000_TOUCHREPORTDELAY = 17;
        private const byte AR1000_RISETIMEDEFAULT = 18;
        private const byte AR1000_RISETIMEMODIFY = 19;
        private const byte AR1000_STATUS = 20;
        private const byte AR1000_DEBUG = 21;

        // Register values and bits
        private const byte CALINSET_DEFAULT = 25;
        /// <summary>
        /// These are bit values, not offsets. AR1100USB_CAL_CMD_BIT (0x40) is the calibration inset
        /// written in USB, RS232USART, DIGITIZER and MOUSE modes. CAL_WIRES_REQ (0x02) is the
        /// TouchOptions bit UpdateNumWiresBit changes. USB_DIGITIZER (0x40) is the TouchOptions bit
        /// ReadRamRegisters tests to pick verbose calibration.
        /// </summary>
        private const byte AR1100USB_CAL_CMD_BIT = 64;
        private const byte CAL_WIRES_REQ = 2;
        private const byte USB_DIGITIZER = 64;

        // EEPROM sizes
        private const uint MAX_REG_OFFSET = 256;
        /// <summary>
        /// Chunk counts come from these sizes: MAX_REG_OFFSET / 8 = 32 requests for the full EEPROM
        /// routines and MAX_REG_OFFSET_1K_EEPROM / 8 = 16 for the first-half routines. The chunk
        /// size of 8 matches the largest count WriteEEPROM accepts.
        /// </summary>
        private const uint MAX_REG_OFFSET_1K_EEPROM = 128;
        private const byte DEFAULT_EEPROM_WRITE_CHUNK_SIZE = 8;
        #endregion

        #region - - - - - - - - - - - - - - - - - - CLASSES AND ENUMERATIONS- - - - - - - - - - - - - - - - - - 
        /// <summary>
        /// Holds the touch check request. It differs from the other commands because the controller
        /// answers it with two separate replies, one carrying a resistance reading and one a rise
        /// time reading, which TouchCheck tells apart by the code in byte [3].
        /// </summary>
        public class AR1100
        {
            #region MEMBER_CONSTANTS
            /// <summary>
            /// 129 is the request code. Replies carry 138 or 139 in byte [3] to say which
            /// measurement sits in bytes [4] and [5].
            /// </summary>
            private const byte TOUCH_CHECK = 129;
            private const byte TOUCH_RESISTANCE_RESPONSE = 138;
            private const byte TOUCH_RISETIME_RESPONSE = 139;
            #endregion

            #region - - - - - - - - - - - - - - - - - -  MEMBER METHODS - - - - - - - - - - - - - - - - - - 
            /// <summary>
            /// Sends the 3-byte touch check request and then reads two 6-byte replies through
            /// ReadDataDontDisplayErrors, so a missing or short reply is not reported as an error.
            /// Both ref flags are cleared first and set only when their reply is matched, so the
            /// caller can tell which measurements arrived. The value refs stay untouched when their
            /// reply is missing. Returns true when at least one of the two passes matched a
            /// recognized reply, and false at once if the request could not be sent.
            /// </summary>
            public static bool TouchCheck(ref bool p_resistance_response, ref int p_resistance_value, ref bool p_risetime_response, ref int p_risetime_value)
            {
                bool result = false;
                // 48 bytes is far more than the 6 read per pass, so the link can write a few extra
                // bytes without overrunning the array.
                byte[] read_data = new byte[48];
                string send_str = "";

                string read_data_str = "";

                byte[] read_cmd = new byte[8];
                // The request is sync, length 1 and the command code, sent as the first 3 of these
                // 8 bytes.
                read_cmd[0] = m_SYNC;
                read_cmd[1] = 1;
                read_cmd[2] = TOUCH_CHECK;

                string time_string = String.Format("TouchCheck cmd sent.");
                display_status_string(false,Color.Blue, time_string);

                // The flags are reset before sending so a previous call's results never leak into
                // this one.
                p_resistance_response = false;
                p_risetime_response = false;
                  
                if (SendData(3, ref read_cmd, ref send_str))
                {
                    // The device sends two responses, one shortly after the other, so
                    // we run through the read twice to make sure both responses are received.
                    for (int i = 0; i < 2; i++)
                    {
                        // The buffer is cleared each pass. Without that, a second read that stores
                        // nothing would leave the first reply in place, and it would be parsed and
                        // counted again.
                        Array.Clear(read_data, 0, read_data.Length);
                        // Only the second pass clears the USB read FIFO. On the first pass the
                        // rest of the data, including the second reply, stays queued for the
                        // second read.
                        bool clear_USB_buffer = false;
                        if (i == 1)
                        {
                            clear_USB_buffer = true;
                        }
                        ReadDataDontDisplayErrors(6, ref read_data, ref read_data_str, true, clear_USB_buffer);
                        // A reply needs sync in [0] and success in [2]. Anything else, including a
                        // zeroed buffer from a failed read, is ignored silently.
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS))
                        {
                            // Test for should come back with Touch Resistance Response(138) or Rise 
                            // time response (139)
                            if ((read_data[3] == TOUCH_RESISTANCE_RESPONSE) || (read_data[3] == TOUCH_RISETIME_RESPONSE))
                            {
                                switch (read_data[3])
                                {
                                    case TOUCH_RESISTANCE_RESPONSE:
                                        p_resistance_response = true;
                                        // This is a little-endian 16-bit count turned into a
                                        // scaled value. For [4]=0x00 and [5]=0x40 the count is
                                        // 0x4000 = 16384, and 20000 * 16384 / (65536 - 16384)
                                        // gives 6666. A count of 0 gives 0, and 32768 gives 20000.
                                        ushort resitance = (ushort)(read_data[4] + ((read_data[5]) << 8));
                                        p_resistance_value = (int)(20000.0 * (double)resitance / (65536.0 - resitance));
                                        break;
                                    case TOUCH_RISETIME_RESPONSE:
                                        p_risetime_response = true;
                                        // The rise time is passed on raw and little-endian:
                                        // [4]=0x10 and [5]=0x02 give 0x0210 = 528.
                                        p_risetime_value = read_data[4] + ((read_data[5]) << 8);
                                        break;
                                } // end of switch stmt
                                // This runs only after a matched first reply in USB mode.
                                // RS232USART and the PKSA modes go straight to the second read
                                // with nothing discarded in between.
                                if (i == 0 && m_CommMode == COMM_MODE.USB)
                                {
                                    byte[] flush_array = new byte[500];
                                    // Flush out the second touch response packet
                                    // (packet length = 4 + 52 + 2).
                                    Tub.USBRead.Retrieve_FIFO_Data(ref flush_array, 58);
                                }
                                // Either pass can set this, so one good reply is enough for true
                                // even if the other never arrives.
                                result = true;
                            } // end of if (read_data[3] == TOUCH_RESISTANCE_RESPONSE)
                        } // end of if ((read_data[0] == SYNC) && (read_data[2] == SUCCESS))
                    } // end of for (i = 0 ; i < 2; i++)
                } // end of if (SendData(3, ref read_cmd, ref send_str))
                else
                {
                    // Only a failed send is reported. Read problems in the two passes stay silent,
                    // as ReadDataDontDisplayErrors intends.
                    display_error_string("Error: SendData error in TouchCheck");
                }
                return result;
            } // end of TouchCheck()
            #endregion //MEMBER METHODS
        }

        /// <summary>
        /// SRL is an alias with USART's value 0, so a switch on m_CommMode reaches the USART case
        /// under either name, and no member has the value 8. SendData and ReadData handle only
        /// USART, I2C, SPI, USB and RS232USART. With the other values nothing is sent or read, and
        /// the command reports a failure.
        /// </summary>
        public enum COMM_MODE {USART = 0, I2C = 1, SPI = 2, USB = 3, RS232USART = 4, DIGITIZER = 5, MOUSE = 6, NONE = 7, SRL = USART, VINCULUM = 9, EUSB_HID = 10};

        //*******************************************************************
        // Bootloader is a collection of bootloader access routines. 
        //*******************************************************************
        public class Bootloader
        {
            #region MEMBER_CONSTANTS
            /// <summary>
            /// READ_AR1100_FW_CMD goes through the ordinary SendData and ReadData path. The 0xF0 to
            /// 0xF6 codes are answered into m_read_data by the event handlers below.
            /// </summary>
            private const byte READ_AR1100_FW_CMD = 1;
            private const byte BLRESET = 0xF0;
            private const byte BLINIT = 0xF1;
            private const byte BLWRITE = 0xF2;
            private const byte BLREAD = 0xF3;
            private const byte BLFLUSH = 0xF4;
            private const byte BLWRITE_MODE = 0xF5;
            private const byte BLBOOT_CMD = 0xF6;

            /// <summary>
            /// Public and static, so its value persists across calls. Each Write and Read sends the
            /// current value as the third address byte, after the low and high bytes of the 16-bit
            /// start address.
            /// </summary>
            public static byte m_addr_upper_byte = 0x00;
            #endregion

            #region MEMBER FUNCTIONS
            /// <summary>
            /// Sends the 3-byte reset request and does not wait for any reply, so success only
            /// means SendData accepted the packet. The 1.5-second sleep below runs whether or not
            /// the send worked, so each call blocks at least that long before returning.
            /// </summary>
            public static bool Reset()
            {
                bool result = false;

                string send_str = "";

                // Create full packet.
                byte[] read_cmd = new byte[8];

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 1;
                read_cmd[2] = BLRESET;
                
                display_status_string(false, Color.Blue, "Bootloader.Reset cmd sent");
                // A failed send is reported here and still returns false only after the full
                // sleep.
                if (SendData(3, ref read_cmd, ref send_str))
                {
                    result = true;
                    display_status_string(false, Color.Blue, "Bootloader.Reset successful");
                }
                else
                {
                    display_error_string("Error: sending Bootloader.Reset");
                }

                // 1.5 seconds == the bootloader's timeout value for sitting in sync mode
                // so that we can send firmware. 
                System.Threading.Thread.Sleep((1000 + 500));

                return result;
            } // End of method
            
            /// <summary>
            /// Sends the 1-byte init request and waits up to 200 ms for a 4-byte reply. It then
            /// checks sync, success and the echoed BLINIT code, and pauses 100 ms on success before
            /// returning true. reassign_commport_event must have run first; otherwise no handler
            /// fills m_read_data, the buffer stays zeroed, and the check reports a data mismatch.
            /// </summary>
            public static bool Init()
            {
                bool result = false;

                string send_str = "";

                // Create full packet.
                byte[] read_cmd = new byte[8];

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 1;
                read_cmd[2] = BLINIT;

                display_status_string(false, Color.Blue, "Bootloader.Init cmd sent");

                // The buffer clear, expected count and event reset all happen before SendData.
                // That way a reply that arrives quickly is counted from byte zero, and the
                // handler's Set cannot be wiped out by a later Reset. Each bootloader request
                // below repeats this order.
                clear_read_buffer();
                m_expected_byte_count = 4;
                m_data_is_ready.Reset();

                if (SendData(3, ref read_cmd, ref send_str))
                {
                    // Only USB and RS232USART wait on the event. In any other mode the check below
                    // runs at once on whatever the buffer holds.
                    switch (m_CommMode)
                    {
                        case COMM_MODE.USB:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Init");
                            }
                            break;
                        case COMM_MODE.RS232USART:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Init");
                            }
                            break;
                    }

                    // The check runs even after a timeout, on a partial or zeroed buffer. A
                    // timeout therefore also produces a data mismatch report right after its own
                    // message.
                    if ((m_read_data[0] == m_SYNC)
                        && (m_read_data[2] == m_SUCCESS)
                        && (m_read_data[3] == BLINIT))
                    {
                        // Give the controller time to start up before continuing.
                        Thread.Sleep(100);
                        result = true;
                        display_status_string(false, Color.Blue, "Bootloader.Init successful");
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in Bootloader.Init");
                        // Builds a report of the first four received bytes as [XX] pairs, shown
                        // next to the sent packet text so both sides of the exchange appear in the
                        // log.
                        string temp_str = "";
                        for (int i = 0; i < 4; i++)
                        {
                            string two_byte_str = String.Format("[{0:X2}]", m_read_data[i]);
                            temp_str = temp_str + two_byte_str;
                        }
                        display_error_string("Sent: " + send_str);
                        display_error_string("Response: " + temp_str);
                    }
                }
                else
                {
                    display_error_string("Error: sending data in Bootloader.Init");
                }

                return result;
            } // End of method


            /// <summary>
            /// Invokes Form1.m_thread_remove_commport_event with false and then attaches this
            /// class's handler. The handler goes on Form1's serial port in RS232USART mode and on
            /// Tub's FIFO update event in every other mode. return_commport_event_to_form1 undoes
            /// this in reverse order, so the two calls belong in pairs around a run of bootloader
            /// requests. Calling this twice without the return in between attaches the handler
            /// twice.
            /// </summary>
            public static void reassign_commport_event()
            {
                Form1.m_thread_remove_commport_event.Invoke(false);
                if (m_CommMode == COMM_MODE.RS232USART)
                {
                    Form1.m_serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                }
                else
                {
                    Tub.USBRead.FIFOHasBeenUpdated += new Tub.USBRead.ReadFIFOUpdated(USB_DataReceived);
                }
            }

            /// <summary>
            /// Detaching with a new delegate works because delegates to the same static method
            /// compare equal. The mode must be the same as when the handler was attached, or the
            /// wrong event is detached. The Form1 delegate is invoked with true only after the
            /// detach.
            /// </summary>
            public static void return_commport_event_to_form1()
            {
                if (m_CommMode == COMM_MODE.RS232USART)
                {
                    Form1.m_serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                }
                else
                {
                    Tub.USBRead.FIFOHasBeenUpdated -= new Tub.USBRead.ReadFIFOUpdated(USB_DataReceived);
                }
                Form1.m_thread_remove_commport_event.Invoke(true);
            }

            /// <summary>
            /// Receive state shared by the bootloader commands and the event handlers. The handlers
            /// append to m_read_data at m_listen_byte_count and signal m_data_is_ready once exactly
            /// m_expected_byte_count bytes are in. The buffer holds 256 bytes, enough for the
            /// largest Read reply, and anything past that is dropped.
            /// </summary>
            static byte[] m_read_data = new byte[0x100];
            static uint m_listen_byte_count = 0;
            static uint m_expected_byte_count = 0;
            /// <summary>
            /// With an AutoResetEvent, a successful WaitOne consumes the signal. Each request
            /// therefore needs its own Set from the handlers, and the Reset before sending discards
            /// a Set left over from an earlier reply.
            /// </summary>
            static AutoResetEvent m_data_is_ready = new AutoResetEvent(false);
            /// <summary>
            /// SendData writes its "Sent:" status line only while this is true, in every mode and
            /// not only for bootloader requests.
            /// </summary>
            public static bool m_OK_to_display_data = true;
            /// <summary>
            /// SerialPort raises DataReceived on a worker thread, so this handler fills the shared
            /// buffer while the request method is blocked in WaitOne.
            /// </summary>
            private  static void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                // We might have received a bootloader command, parse the data and see whether this
                // is the case.
                Handle_Firmware_Serial_Event_Data();
            }

            /// <summary>
            /// The byte_count argument is ignored. The handler asks the Tub FIFO for its count
            /// itself.
            /// </summary>
            private static void USB_DataReceived(uint byte_count)
            {
                // We might have received a bootloader command, parse the data and see whether this
                // is the case.
                Handle_Firmware_USB_Event_Data();
            }

            /// <summary>
            /// Reads everything pending on Form1's port into a scratch array and appends it to
            /// m_read_data. It returns without reading when the port is missing or closed, or when
            /// 500 or more bytes are pending; in that last case the bytes stay in the port.
            /// </summary>
            private static void Handle_Firmware_Serial_Event_Data()
            {
                byte[] received_data = new byte[500];
                Array.Clear(received_data, 0, received_data.Length);

                if ((Form1.m_serialPort == null) || (Form1.m_serialPort.IsOpen == false))
                {
                    return;
                }

                int byte_count = Form1.m_serialPort.BytesToRead;
                if (Form1.m_serialPort == null)
                {
                    return;
                }

                if (byte_count != 0)
                {
                    // The scratch array holds 500 bytes, so a burst of 500 or more is left unread
                    // rather than read in part.
                    if (byte_count >= received_data.Length)
                    {
                        return;
                    }
                    int returned_data = Form1.m_serialPort.Read(received_data, 0, byte_count);
                    if (returned_data != 0)
                    {
                        for (int i = 0; i < byte_count; i++)
                        {
                            // Copy everything we get into the read buffer until it is full.
                            if (m_listen_byte_count < m_read_data.Length)
                            {
                                m_read_data[m_listen_byte_count] = received_data[i];
                                m_listen_byte_count++;

                                // The event is signalled only when the count equals the target
                                // exactly. For example, with a target of 4, a 6-byte burst signals
                                // once at the fourth byte and still stores the last two. Bytes
                                // past the 256-byte buffer are dropped.
                                if (m_listen_byte_count == m_expected_byte_count)
                                {
                                    m_data_is_ready.Set();
                                }
                            }
                        } // for index = 1...Byte_count
                    } // if (Return_Serial_Data != 0)
                }
            }


            /// <summary>
            /// Does the same accumulation for USB. It pulls all pending bytes from the Tub FIFO and
            /// appends them, and skips the burst when it is 500 bytes or more or when
            /// Retrieve_FIFO_Data reports failure.
            /// </summary>
            private static void Handle_Firmware_USB_Event_Data()
            {
                byte[] received_data = new byte[500];

                Array.Clear(received_data, 0, received_data.Length);
                uint byte_count = Tub.USBRead.Retrieve_Read_FIFO_Byte_Count();

                if (byte_count != 0)
                {
                    if (byte_count >= received_data.Length)
                    {
                        return;
                    }
                    // If the retrieval fails, nothing is appended, and the waiting request times
                    // out after 200 ms.
                    if (Tub.USBRead.Retrieve_FIFO_Data(ref received_data, byte_count))
                    {
                        for (int i = 0; i < byte_count; i++)
                        {
                            // Copy everything we get into the read buffer until it is full.
                            if (m_listen_byte_count < m_read_data.Length)
                            {
                                m_read_data[m_listen_byte_count] = received_data[i];
                                m_listen_byte_count++;

                                if (m_listen_byte_count == m_expected_byte_count)
                                {
                                    m_data_is_ready.Set();
                                }
                            }
                        } // for index = 1...Byte_count
                    } // if (Return_USB_Data(ref received_data) == true)
                } // if (Byte_count != 0)
            }

            /// <summary>
            /// Zeroing matters beyond tidiness. With no reply the first byte stays 0, which never
            /// equals the sync byte 0x55, so the request's check fails instead of reusing an old
            /// reply.
            /// </summary>
            private static void clear_read_buffer()
            {
                Array.Clear(m_read_data, 0, m_read_data.Length);
                m_listen_byte_count = 0;
            }


            /// <summary>
            ///  Write(). Performs a firmware memory write. The firmware address is interpreted
            ///  based on the linker address files. The alignment for erase/program row operations is a 64
            ///  byte sector. These write must start on sector boundaries, but we don't enforce it in this 
            ///  function. At most 58 bytes can be written at a time.
            /// </summary>
            public static bool Write(short p_start_addr, byte p_num_bytes, ref byte[] p_value_array)
            {
                bool result = false;
                string send_str = "";

                byte[] read_cmd = new byte[64];

                // The cap comes from the 64-byte packet array: 6 header and address bytes plus 58
                // data bytes fill it exactly.
                if (p_num_bytes > 58)
                {
                    display_error_string("Error: Cannot write more than 58 bytes at a time to bootloader.");
                    return false;
                }

                read_cmd[0] = m_SYNC;
                // The length byte counts the bytes after it: for 58 data bytes it is 62, and
                // SendData sends 64. The address goes out low byte, high byte, then
                // m_addr_upper_byte, so a start of 0x1234 is sent as 34 12 followed by the upper
                // byte.
                read_cmd[1] = (byte)(4 + p_num_bytes);
                read_cmd[2] = BLWRITE;
                read_cmd[3] = (byte)(p_start_addr & 0x00FF);
                read_cmd[4] = (byte)((p_start_addr & 0xFF00) >> 8);
                read_cmd[5] = m_addr_upper_byte;

                for (int i = 0; i < p_num_bytes; i++)
                {
                    read_cmd[6 + i] = p_value_array[i];
                }

                clear_read_buffer();
                // A write is answered with only the 4-byte header of sync, length, status and the
                // echoed BLWRITE.
                m_expected_byte_count = 4;
                m_data_is_ready.Reset();

                if (SendData((byte)(6 + p_num_bytes), ref read_cmd, ref send_str))
                {
                    switch (m_CommMode)
                    {
                        case COMM_MODE.USB:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Write");
                            }
                            break;
                        case COMM_MODE.RS232USART:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Write");
                            }
                            break;
                    }

                    // Only the header is checked. The length byte [1] is not compared for writes.
                    if ((m_read_data[0] == m_SYNC)
                        && (m_read_data[2] == m_SUCCESS)
                        && (m_read_data[3] == BLWRITE))
                    {
                        result = true;
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in Bootloader.Write");
                        string temp_str = "";
                        for (int i = 0; i < 4; i++)
                        {
                            string two_byte_str = String.Format("[{0:X2}]", m_read_data[i]);
                            temp_str = temp_str + two_byte_str;
                        }
                        display_error_string("Sent: " + send_str);
                        display_error_string("Response: " + temp_str);
                    }
                }
                else
                {
                    display_error_string("Error: SendData error in Bootloader.Write");
                }
                        
                return result;
            } // End of method



            /// <summary>
            ///  Read(). Performs a firmware memory read. The firmware address is interpreted
            ///  based on the linker address files. At most 250 bytes can be read at a time.
            /// </summary>
            public static bool Read(short p_start_addr, byte p_num_bytes, ref byte[] p_data_array)
            {
                bool result = false;
                string send_str = "";

                byte[] read_cmd = new byte[8];

                // 250 keeps the expected reply of n + 4 bytes inside the 256-byte m_read_data: at
                // 250 it expects 254, so the whole reply fits.
                if (p_num_bytes > 250)
                {
                    display_error_string("Error: Cannot read more than 250 bytes at a time from bootloader.");
                    return false;
                }

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 5;
                read_cmd[2] = BLREAD;
                read_cmd[3] = (byte)(p_start_addr & 0x00FF);
                read_cmd[4] = (byte)((p_start_addr & 0xFF00) >> 8);
                read_cmd[5] = m_addr_upper_byte;
                // The byte count follows the three address bytes, giving a fixed 7-byte request
                // with length byte 5 for any read size.
                read_cmd[6] = p_num_bytes;

                clear_read_buffer();
                // The reply is the 4-byte header followed by the data, so a 16-byte read waits for
                // 20 bytes before the event is signalled.
                m_expected_byte_count = (uint)p_num_bytes + 4;
                m_data_is_ready.Reset();

                if (SendData(7, ref read_cmd, ref send_str))
                {
                    switch (m_CommMode)
                    {
                        case COMM_MODE.USB:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Read");
                            }
                            break;
                        case COMM_MODE.RS232USART:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Read");
                            }
                            break;
                    }

                    // Unlike the other bootloader replies, the length byte is also checked. It
                    // must be n + 2 (status, code and data), which rejects a reply of any other
                    // size even when the event fired.
                    if ((m_read_data[0] == m_SYNC)
                        && (m_read_data[1] == (p_num_bytes + 2))
                        && (m_read_data[2] == m_SUCCESS)
                        && (m_read_data[3] == BLREAD))
                    {
                        for (int i = 0; i < p_num_bytes; i++)
                        {
                            // Data starts after the header at index 4. p_data_array must hold at
                            // least p_num_bytes entries, and it is left untouched when the check
                            // fails.
                            p_data_array[i] = m_read_data[i + 4];
                        }
                        result = true;
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in Bootloader.Read");
                        string temp_str = "";
                        for (int i = 0; i < 4; i++)
                        {
                            string two_byte_str = String.Format("[{0:X2}]", m_read_data[i]);
                            temp_str = temp_str + two_byte_str;
                        }
                        display_error_string("Sent: " + send_str);
                        display_error_string("Response: " + temp_str);
                    }
                }
                else
                {
                    display_error_string("Error: sending read cmd in Bootloader.Read");
                }

                return result;
            } // End of method



            /// <summary>
            ///  Flush(). Flushes the pending cache in the bootloader.
            /// </summary>
            public static bool Flush()
            {
                // Uses the same send, wait and check sequence as Init, with the 1-byte BLFLUSH
                // request and a 4-byte reply, but without the start-up pause on success.
                bool result = false;

                string send_str = "";

                // Create full packet.
                byte[] read_cmd = new byte[8];

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 1;
                read_cmd[2] = BLFLUSH;

                display_status_string(false, Color.Blue, "Bootloader.Flush cmd sent");

                clear_read_buffer();
                m_expected_byte_count = 4; // Sync,Byte count,Success/Error,command byte
                m_data_is_ready.Reset();

                if (SendData(3, ref read_cmd, ref send_str))
                {
                    switch (m_CommMode)
                    {
                        case COMM_MODE.USB:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Flush");
                            }
                            break;
                        case COMM_MODE.RS232USART:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Flush");
                            }
                            break;
                    }

                    if ((m_read_data[0] == m_SYNC)
                        && (m_read_data[2] == m_SUCCESS)
                        && (m_read_data[3] == BLFLUSH))
                    {
                        result = true;
                        display_status_string(false, Color.Blue, "Bootloader.Flush successful");
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in Bootloader.Flush");
                        string temp_str = "";
                        for (int i = 0; i < 4; i++)
                        {
                            string two_byte_str = String.Format("[{0:X2}]", m_read_data[i]);
                            temp_str = temp_str + two_byte_str;
                        }
                        display_error_string("Sent: " + send_str);
                        display_error_string("Response: " + temp_str);
                    }
                }
                else
                {
                    display_error_string("Error: sending data in Bootloader.Flush");
                }

                return result;
            } // End of method


            /// <summary>
            ///  Read_AR1100_FW_Version(). Reads the AR1100 firmware version and the mode
            ///  it is currently running in.
            /// </summary>
            public static bool Read_AR1100_FW_Version(ref string p_version, ref byte p_mode)
            {
                // Unlike the event-driven requests in this class, this one sends through SendData
                // and reads an 8-byte reply through ReadData. Because of that it does not use
                // m_read_data or the 200 ms event wait.
                bool result = false;

                byte[] read_data = new byte[48];
                string send_str = "";
                string read_data_str = "";

                byte[] read_cmd = new byte[8];
                read_cmd[0] = m_SYNC;
                read_cmd[1] = 1;
                read_cmd[2] = READ_AR1100_FW_CMD;

                // Touch is turned off before the request and back on at the end, and the enable
                // runs even when sending or reading failed.
                EnableDisableTouch(false);

                if (SendData(3, ref read_cmd, ref send_str))
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    if (ReadData(8, ref read_data, ref read_data_str, true))
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == READ_AR1100_FW_CMD))
                        {
                            // Yeah!
                            result = true;

                            p_version = String.Format("{0}.{1}.{2}.{3}", read_data[4], read_data[5], read_data[6], read_data[7]);
                            p_mode = read_data[7];
                        }
                    }
                }

                EnableDisableTouch(true);
                return result;
            } // End of method


            /// <summary>
            /// Writes the mode byte that tells the AR1100 which mode to run in.
            /// </summary>
            public static bool Write_Mode(byte p_mode)
            {
                // Sends the mode in a 7-byte BLWRITE_MODE packet whose three address bytes are
                // zero. It then waits for the 4-byte header reply and checks the echoed code, as
                // Init does.
                bool result = false;
                string send_str = "";

                byte[] read_cmd = new byte[8];

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 5;
                read_cmd[2] = BLWRITE_MODE;
                read_cmd[3] = 00;
                read_cmd[4] = 00;
                read_cmd[5] = 00;
                // The mode byte sits where Read puts its byte count, after the three zero address
                // bytes.
                read_cmd[6] = p_mode;

                display_status_string(false, Color.Blue, "Bootloader.Write_Mode cmd sent");

                clear_read_buffer();
                m_expected_byte_count = 4; // Sync,byte count,Success/error,command byte
                m_data_is_ready.Reset();

                if (SendData(7, ref read_cmd, ref send_str))
                {
                    switch (m_CommMode)
                    {
                        case COMM_MODE.USB:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Write_Mode");
                            }
                            break;
                        case COMM_MODE.RS232USART:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.Write_Mode");
                            }
                            break;
                    }

                    if ((m_read_data[0] == m_SYNC)
                        && (m_read_data[2] == m_SUCCESS)
                        && (m_read_data[3] == BLWRITE_MODE))
                    {
                        result = true;
                        display_status_string(false, Color.Blue, "Bootloader.Write_Mode successful");
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in Bootloader.Write_Mode");
                        string temp_str = "";
                        for (int i = 0; i < 4; i++)
                        {
                            string two_byte_str = String.Format("[{0:X2}]", m_read_data[i]);
                            temp_str = temp_str + two_byte_str;
                        }
                        display_error_string("Sent: " + send_str);
                        display_error_string("Response: " + temp_str);
                    }
                }
                else
                {
                    display_error_string("Error: sending data in Bootloader.Write_Mode");
                }

                return result;
            } // End of method



            /// <summary>
            ///  BL_Cmd_Key(). Sends a 32 bit key to the bootloader, most significant byte first.
            /// </summary>
            internal static bool BL_Cmd_Key(uint p_key)
            {
                // Follows the same receive sequence as the other bootloader requests, with a
                // 7-byte packet carrying the key and a 4-byte reply that must echo BLBOOT_CMD.
                bool result = false;
                string send_str = "";

                byte[] read_cmd = new byte[8];

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 5;
                read_cmd[2] = BLBOOT_CMD;
                // For example, a key of 0xA1B2C3D4 goes out as A1 B2 C3 D4 in bytes [3] to [6].
                read_cmd[3] = (byte)(p_key >> 0x18);
                read_cmd[4] = (byte)(p_key >> 0x10);
                read_cmd[5] = (byte)(p_key >> 0x08);
                read_cmd[6] = (byte)(p_key);

                display_status_string(false, Color.Blue, "Bootloader.BL_Cmd_Key cmd sent");

                clear_read_buffer();
                m_expected_byte_count = 4; // sync,byte count,Success/Error,Cmd
                m_data_is_ready.Reset();

                if (SendData(7, ref read_cmd, ref send_str))
                {
                    switch (m_CommMode)
                    {
                        case COMM_MODE.USB:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.BL_Cmd_Key");
                            }
                            break;
                        case COMM_MODE.RS232USART:
                            if (m_data_is_ready.WaitOne(200, false) == false)
                            {
                                display_error_string("Error: timed out waiting for response in Bootloader.BL_Cmd_Key");
                            }
                            break;
                    }

                    if ((m_read_data[0] == m_SYNC)
                        && (m_read_data[2] == m_SUCCESS)
                        && (m_read_data[3] == BLBOOT_CMD))
                    {
                        result = true;
                        display_status_string(false, Color.Blue, "Bootloader.BL_Cmd_Key successful");
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in Bootloader.BL_Cmd_Key");
                        string temp_str = "";
                        for (int i = 0; i < 4; i++)
                        {
                            string two_byte_str = String.Format("[{0:X2}]", m_read_data[i]);
                            temp_str = temp_str + two_byte_str;
                        }
                        display_error_string("Sent: " + send_str);
                        display_error_string("Response: " + temp_str);
                    }
                }
                else
                {
                    display_error_string("Error: sending data in Bootloader.Write_Mode");
                }

                return result;
            } // End of method
            #endregion //MEMBER_FUNCTIONS
        } // End of class
        #endregion

        #region - - - - - - - - MEMBER VARIABLES - - - - - - - - 
        /// <summary>
        /// Selects the link in every mode switch of this class. As an unset static enum it starts
        /// at 0, which is USART, until some code assigns it.
        /// </summary>
        public static COMM_MODE m_CommMode;

        // These are just used to disable displays to the screen, but the printed values
        // will still appear in a debugger even if we disable them
        public static bool m_display_status_messages = true;       // for special cases, like reading i2c address
        public static bool m_display_error_messages = true;       // for special cases, like reading i2c address
        
        // Just holder variable: dont write/read directly.  Use Get/Set functions
        static byte m_RAMOffset = 0;
        /// <summary>
        /// Only ReadFWVersion writes this, and it zeroes it before each attempt. After a failed
        /// read GetFWVersion returns 0, which makes EEPROM_Is_Clear take its branch for firmware
        /// below 0x1004.
        /// </summary>
        static ushort m_AR1000_FW_VER = 0;

        // Cmd variables
        #region BYTE constants only used in this file
        static byte m_SYNC = 0x55;
        /// <summary>
        /// Every reply must carry m_SUCCESS in status byte [2], so any nonzero status fails the
        /// command.
        /// </summary>
        static byte m_SUCCESS = 0x00;
        /// <summary>
        /// This is the I2C write address. Reads use it plus one, 0x9B, the same address the I2C
        /// report macro in turn_on_read_report_script_macro receives from.
        /// </summary>
        static byte m_I2CSlaveAddr = 0x9A;
        #endregion

        // Bools for speeding up I2C ops, so we dont read/write the bufer
        // when dont have too
        static bool m_RAMOffset_Read = false;

        public static int            m_forced_syncs = 0;           // v5.10: for read operations, keep track of forced svncs so we can record how many needed to force.
        public static int            m_forced_syncs_attempts = 0;  // v5.10: for read operations, keep track of forced svncs so we can record how many needed to force.
        
        /// <summary>
        /// EnterCalibrationMode sets this on success. ExitCalibrationMode clears it before sending
        /// anything, so it is cleared even when the exit request fails.
        /// </summary>
        public static bool m_we_are_in_cal_mode = false;

        //SPI
        public static int m_SPI_counter = 20;

        // Voltage of PKSA
        public static double m_pksa_voltage = 5.0;

        #endregion
        
        #region - - - - - - - - METHODS - - - - - - - - 
        // Format a string with the time for displaying to a window, etc.  
        public static void format_time(ref string p_time_str)
        {
            // Produces the local long time followed by two spaces. Both display methods put this
            // prefix in front of every message.
            DateTime current_time = DateTime.Now;

            p_time_str = current_time.ToLongTimeString();
            p_time_str = p_time_str + "  ";
        }


        // Opens PICkitSerial and changes to the current communications mode
        public static bool Setup_PICkit_Serial()
        {
            // Initializes the PICkitS connection and then applies the current m_CommMode through
            // change_PKSA_Comm_Mode. Each failure is reported with its own message. An exception
            // from either step is caught, reported with the generic message, and returns false.
            bool result = false;
        
            try
            {
                if (Device.Initialize_PICkitSerial() == true)
                {
                    if (change_PKSA_Comm_Mode() == true)
                    {
                        result = true;
                    }
                    else
                    {
                        display_error_string("Error: Configuring PICkit Serial in Setup_PICkit_Serial");
                    }
                }
                else
                {
                    display_error_string("Error: Initializing PICkit Serial in Setup_PICkit_Serial");
                }
            }
            catch
            {
                display_generic_pksa_comm_error_msg();
            }
            
            return result;
        } // End of method
        
        
        // This function toggles the power of the PKSA so that the device sees a power-up cycle.
        // Pass in whether we should force the voltage to 5V if it would otherwise be set to something else.
        public static bool Toggle_Power(bool p_force_5V)
        {
            // Power-cycles the PKSA so the controller sees a power-up. Every mode other than
            // RS232USART and USB goes through the PKSA, which must first report its source
            // voltage. Without that report nothing is changed and false is returned.
            double source_voltage = 0;
            bool external_voltage_source = false;
            
            // USB and RS232 use their own power source, so there is no need to toggle them
            // on and off.
            if ((m_CommMode == COMM_MODE.RS232USART) || (m_CommMode == COMM_MODE.USB))
            {
                // These two modes report success without touching the PKSA, so callers such as
                // ExitCalibrationMode can call this in any mode.
                return true;
            }
            
            try
            {
                // The voltage reading also fills external_voltage_source, which decides below
                // whether m_pksa_voltage is applied.
                if (USART.Get_Source_Voltage(ref source_voltage, ref external_voltage_source) == true)
                {
                    // Set the Power for the desired communication channel
                    USART.Tell_PKSA_To_Use_External_Voltage_Source();
                    System.Threading.Thread.Sleep(250); // Give it a moment
            
                    // Forcing wins. With p_force_5V the supply is set to 5.0 V. Otherwise
                    // m_pksa_voltage is applied only when the PKSA reported
                    // external_voltage_source, and no voltage is set when it did not.
                    if (p_force_5V == true)
                    {
                        USART.Set_Source_Voltage(5.0);
                    }
                    else if (external_voltage_source == true)
                    {
                        USART.Set_Source_Voltage(m_pksa_voltage);
                    }
            
                    display_status_string(false, Color.Blue, "PKSA voltage toggled");
                    System.Threading.Thread.Sleep(250); // Give it a moment
                    
                    // In I2C mode the PKSA is also reset and HammerI2C sends ten dummy
                    // start-address exchanges after the voltage change.
                    if (m_CommMode == COMM_MODE.I2C)
                    {
                        Reset_PKSA();
                        HammerI2C();    // Just in case, send a packet
                    }
            
                    return true;    
                }
                else // Could not read the PKSA voltage
                {
                    display_error_string("Error: could not read PKSA voltage");
                }
            }
            catch
            {
                display_generic_pksa_comm_error_msg();
            }
            
            return false;
        } // End of method
        
        
        // Configures the PKSA for the current communications mode.
        public static bool change_PKSA_Comm_Mode()
        {
            // Configures the PKSA for I2C, SPI or USART. Each is followed by a 250 ms pause,
            // buffer flush settings, script timeouts turned off and a forced 5 V power toggle. USB
            // and RS232USART need nothing and succeed at once. Any other mode leaves result false
            // and is reported as an error. On success the read-report macro is started.
            bool result = false;
            try
            {
                switch (m_CommMode)
                {
                    case COMM_MODE.I2C:
                        // Configure the PK for I2C Master operation with the internal pullups enabled.
                        if (I2CM.Configure_PICkitSerial_For_I2CMaster(false, false, true, true, true, 5.0) == true)
                        {
                            // This settle time and the steps after it apply only when the library
                            // call reports success; a failed configure leaves result false.
                            Thread.Sleep(250); // give it a sec

                            // Set Buffer Flushing Parameters
                            Device.Set_Buffer_Flush_Parameters(true, true, 10, 100.0);

                            // Script Timeouts
                            Device.Set_Script_Timeout_Option(false);  

                            // Toggle power on PKSA to make sure the device is seeing a power-up cycle.  
                            Toggle_Power(true);

                            display_status_string(false, Color.Blue, "PICkit Serial correctly configured for I2C operation");
                            result = true;
                        }
                        break;
                    case COMM_MODE.SPI:
                        // Configure PK for SPI Master operation at m_SPI_bit_rate kbps.
                        if (SPIM.Configure_PICkitSerial_For_SPIMaster(true, false, false, true, false, true, true, true, m_SPI_bit_rate) == true)
                        {
                            Thread.Sleep(250); // give it a sec
                            
                            // Set Buffer Flushing Parameters
                            Device.Set_Buffer_Flush_Parameters(true, true, 10, 100.0);

                            // Script Timeouts
                            Device.Set_Script_Timeout_Option(false);  

                            // Toggle power on PKSA to make sure the device is seeing a power-up cycle.  
                            Toggle_Power(true);

                            display_status_string(false, Color.Blue, "PICkit Serial correctly configured for SPI operation");
                            result = true;
                        }
                        break;
                    case COMM_MODE.USART:
                        // Configure PKSA for USART protocol at 9600 baud.
                        if (USART.Configure_PICkitSerial_For_USARTAsync(false, false, true, true, false, false, false, 5d) == true)
                        {
                            // USART counts as configured only when both the format setup and the
                            // baud setting succeed.
                            if (USART.Set_Baud_Rate(9600) == true)
                            {
                                Thread.Sleep(250); // give it a sec

                                //Set Buffer Flushing Parameters
                                Device.Set_Buffer_Flush_Parameters(true, true, 10, 100.0);

                                //Script Timeouts
                                Device.Set_Script_Timeout_Option(false);  

                                // Toggle power on PKSA to make sure the device is seeing a power-up cycle.  
                                Toggle_Power(true);

                                display_status_string(false, Color.Blue, "PICkit Serial correctly configured for USART operation");
                                result = true;
                            }
                        }
                        break;
                    case COMM_MODE.USB:
                        // Nothing to configure for this mode
                        result = true;
                        break;
                    case COMM_MODE.RS232USART:
                        // Nothing-- COMM detect handles setting the port parameters
                        // Here to make compatible UI for all communications modes.
                        result = true;
                        break;
                }
                // Send out the message that the comm mode has changed so we can change the displayed message.
                if (Form1.m_connections_is_displayed == true)
                {
                    // The connection view is refreshed whether or not configuration worked, as
                    // long as it is shown.
                    Connections.m_thread_display_correct_connection.Invoke();
                }

                 // Failure is reported once here for every mode. Success starts the read-report
                 // macro that touch reporting depends on.
                 if (result == false)
                {
                    display_error_string("Error: Initializing PICkit Serial in change_PKSA_Comm_Mode");
                }
                else
                {
                    turn_on_read_report_script_macro();
                }
            }
            catch
            {
                display_generic_pksa_comm_error_msg();
            }

            return result;
        } // End of method
        
        
        public static void turn_on_read_report_script_macro()
        {
            // Clears Form1's listen flag while the PKSA is reset and the macro started. The flag
            // is set back to true afterwards even when an exception was caught.
            Form1.m_listen_for_event_driven_data = false;

            try
            {
                Reset_PKSA();
                switch (m_CommMode)
                {
                    // Starts the library's Aux2 receive macro for 5 bytes at read address 0x9B,
                    // which is m_I2CSlaveAddr + 1.
                    case COMM_MODE.I2C:
                        I2CM.Send_I2C_Wait_Aux2_Receive_Macro(0x9B, 5);
                        break;
                    // SPI uses the library's Aux1 data-in macro for 5 bytes, with no address.
                    case COMM_MODE.SPI:
                        SPIM.Send_SPI_Wait_Aux1_DataIn_Macro(5);
                        break;
                    case COMM_MODE.USART: // This mode is handled with events
                        break;
                    case COMM_MODE.USB: // This mode is handled with events
                        break;
                    case COMM_MODE.RS232USART: // This mode is handled with events
                        break;

                }
            }
            catch
            {
                display_generic_pksa_comm_error_msg();
            }

            // Setting the flag back to true is what lets event-driven data flow again after every
            // EnableDisableTouch(true).
            Form1.m_listen_for_event_driven_data = true;
        } // End of method
        
        
        #region VALIDATION_METHODS
        // Sends a packet to the device to see whether the device responds.  When the device responds, we
        // know that we have basic communications with the device.
        public static void Check_Communication()
        {
            // Clears the listen flag first. In the PKSA, RS232USART and USB branches a later touch
            // enable restarts the report macro, which sets the flag again; the default branch
            // leaves it false.
            Form1.m_listen_for_event_driven_data = false;
            ushort fw_version = 0;
            string fw_version_str = "";
            bool bool_ret = false;

            switch (m_CommMode)
            {
                case COMM_MODE.USART:
                case COMM_MODE.I2C:
                case COMM_MODE.SPI:
                    try
                    {
                        // The PKSA modes test two links in turn. Reading the PKSA firmware version
                        // shows the PKSA answers, and a touch enable round trip then shows the
                        // controller behind it answers too.
                        if (Device.Get_PKSA_FW_Version(ref fw_version, ref fw_version_str) == true)
                        {
                            string temp_string = String.Format("PKSA FW Ver: {0:X4}", fw_version);
                            if (EnableDisableTouch(true) == true)
                            {
                                display_status_string(false, Color.Blue, temp_string);
                                display_status_string(false, Color.Blue, "Communication with PICkit Serial Analyzer verified.");
                                display_status_string(false, Color.Blue, "Communication with AR1000 series controller verified.");
                            }
                            else
                            {
                                display_status_string(false, Color.Blue, temp_string);
                                display_status_string(false, Color.Blue, "Communication with PICkit Serial Analyzer verified.");
                                display_error_string("Error: Could not communicate with AR1000 series controller- Communication test failed.");
                            }
                        }
                        else
                        {
                            display_error_string("Error: Could not establish communication with PICkit Serial Analyzer");
                        }
                    }
                    catch
                    {
                        display_generic_pksa_comm_error_msg();
                    }
                    break;
                case COMM_MODE.RS232USART:
                    
                    bool_ret = false;
                    // BeginInvoke starts the port setup without waiting for it to finish, and
                    // bool_ret is not read back here.
                    Form1.m_thread_setup_commport.BeginInvoke(ref bool_ret, null, null);    // Re-initialize port, if we lose connection with device
                    if (EnableDisableTouch(true))
                    {
                        display_status_string(false, Color.Blue, "Communication with AR1100 verified.");
                    }
                    else
                    {
                        display_error_string("Error: Could not communicate with AR1100 - Communication test failed.");
                    }
                    break;
                case COMM_MODE.USB:
                    // USB mode checks the link by reading all RAM registers, which also refreshes
                    // the register view and the verbose calibration flag.
                    if (ReadRamRegisters() == true)
                    {
                        display_status_string(false, Color.Blue, "Communication with AR1100 verified.");
                        display_status_string(false, Color.Blue, "Please note Window's operations are not supported in this mode");
                    }
                    else
                    {
                        display_error_string("Error: Could not communicate with AR1100 - Communication test failed.");
                    }
                    break;
                // DIGITIZER, MOUSE, NONE and the other values cannot be checked, and only the
                // message is shown.
                default:
                    display_error_string("Cannot perform communications check in this mode.  Reconfigure AR1100 as an HID-Generic device first.");
                    break;
            } // end of switch (m_CommMode) 
        } // End of method
        
        public static void display_generic_pksa_comm_error_msg()
        {
            // Shown in place of the specific error whenever a PICkitS or port call throws, so the
            // cause itself is not displayed.
            display_error_string("Communication error with controller.\n\nIf using USB, try unplugging the controller from the USB connector, waiting five seconds, and plugging back in.");
        } // End of method
        #endregion
        
        #region REPORTING_METHODS
        // Function to output information.  Appends time of output.
        public static void display_error_string(string p_err_str)
        {
            // The message is shown in red only while at least one transaction form is open and
            // m_display_error_messages is true. Otherwise it is dropped, though the time prefix is
            // still built.
            String display_out_str = "";

            format_time(ref display_out_str);
            p_err_str = display_out_str + p_err_str;

            // ExitCalibrationMode clears m_display_error_messages around its exchange, so errors
            // raised inside SendData and ReadData during that time never reach the form.
            if ((Form1.m_num_trans_forms > 0) && (m_display_error_messages == true))
            {
                Transactions.m_thread_update_trans_form.Invoke(false, p_err_str, Color.Red, true, false);
            }
        } // End of method


        // Function to output information.  Appends time of output.
        public static void display_status_string(bool p_touch_report, Color p_color, string p_status_str)
        {
            // Uses the same gating as display_error_string, but on m_display_status_messages.
            // p_touch_report and p_color are passed straight through to the transaction form.
            String display_out_str = "";

            format_time(ref display_out_str);
            p_status_str = display_out_str + p_status_str;

            // With no transaction form open, status messages are discarded silently.
            if ((Form1.m_num_trans_forms > 0) && (m_display_status_messages == true))
            {
                Transactions.m_thread_update_trans_form.Invoke(p_touch_report, p_status_str, p_color, true, false);
            }
        } // End of method
        #endregion
        #region SENDREAD_METHODS
        // Resets the PICkitSerial interface.
        public static void Reset_PKSA()
        {
            // Nothing to reset for USB and RS232
            if (m_CommMode == COMM_MODE.RS232USART || m_CommMode == COMM_MODE.USB)
            {
                // Both non-PKSA modes only drop the listen flag, because no PKSA stands between
                // the program and the controller.
                Form1.m_listen_for_event_driven_data = false;
                return;
            }

            try
            {
                // USART gets a warm reset, while I2C, SPI and any other mode get
                // Device.Clear_Comm_Errors.
                if (m_CommMode == COMM_MODE.USART)
                {
                    USBWrite.Send_Warm_Reset_Cmd();
                }
                else
                {
                    Device.Clear_Comm_Errors();
                }
                // The flag is cleared only after the reset call returns. If the call throws, the
                // generic message is shown and the flag keeps its value.
                Form1.m_listen_for_event_driven_data = false;
            }
            catch
            {
                display_generic_pksa_comm_error_msg();
            }
        } // end of method

        
        // The standard send function for all communication modes.
        public static bool SendData(byte p_byte_count, ref byte [] p_data, ref string p_str)
        {
            // Sends the first p_byte_count bytes of p_data over the active link and fills p_str
            // with a text form of what was sent. Any failure is followed by Reset_PKSA. An
            // exception is reported with the generic message and returns false without a reset.
            // The "Sent:" line is logged on success and failure alike.
            bool result = false;
            try
            {
                switch (m_CommMode)
                {
                    case COMM_MODE.USART:
                        // The PICkitS receive arrays are cleared before sending so bytes left from
                        // an earlier exchange are not taken as this request's reply.
                        USBRead.Clear_Data_Array(0);
                        USBRead.Clear_Raw_Data_Array();
                        if (USART.Send_Data(p_byte_count, ref p_data, ref p_str) == true)
                        {
                            result = true;
                        }
                        else
                        {
                            display_error_string("Error: sending USART data in SendData");
                        }
                        break;
                    case COMM_MODE.I2C:
                        // The I2C write goes to m_I2CSlaveAddr. The reply is collected later by
                        // ReadData at the read address one higher.
                        if (I2CM.Write(m_I2CSlaveAddr, 0x00, p_byte_count, ref p_data, ref p_str) == true)
                        {
                            result = true;
                        }
                        else
                        {
                            display_error_string("Error: sending I2C data in SendData");
                        }
                        break;
                    case COMM_MODE.SPI:
                        // For SPI the library itself fills p_str, as it does for USART and I2C.
                        if (SPIM.Send_Data(p_byte_count, ref p_data, true, false, ref p_str) == true)
                        {
                            result = true;
                        }
                        else
                        {
                            display_error_string("Error: sending SPI data in SendData");
                        }
                        break;
                    case COMM_MODE.RS232USART:
                        // Convert the array of bytes to a string to display in GUI
                        p_str = " ";
                        // The text form is a leading space and one [XX] per byte; for example "
                        // [55][01][12]" is the touch enable request, since 0x12 is 18.
                        for (int i = 0; i < p_byte_count; i++)
                        {
                            String two_byte_str = String.Format("[{0:X2}]", p_data[i]);
                            p_str = p_str + two_byte_str;
                        }

                        // Don't allow async Firmware reads to be seen as data
                        Form1.ClearCommPortDataArray(true);

                        // Success is assumed as soon as Write returns. A Write that throws lands
                        // in the catch and yields false.
                        Form1.m_serialPort.Write(p_data, 0, p_byte_count);
                        result = true;
                        break;
                    case COMM_MODE.USB:
                        // Convert the array of bytes to a string to display in GUI
                        p_str = " ";
                        for (int i = 0; i < p_byte_count; i++)
                        {
                            String two_byte_str = String.Format("[{0:X2}]", p_data[i]);
                            p_str = p_str + two_byte_str;
                        }

                        // Don't allow async Firmware reads to be seen as data
                        Tub.USBRead.Clear_Read_FIFO();
                        // In USB mode the read FIFO is emptied just before this write, so only
                        // bytes that arrive after the request are read back.
                        if (Tub.USBWrite.write_N_bytes_to_device(ref p_data, (uint)p_byte_count))
                        {
                            result = true;
                        }
                        else
                        {
                            display_error_string("Error: sending USB data in SendData");
                        }
                        break;
                }

                // A failed send resets the link so the next command starts from a clean state.
                if (result == false)
                {
                    Reset_PKSA();
                }

                // This checks only Bootloader.m_OK_to_display_data, so the "Sent:" line also
                // appears after a failed send.
                if (Bootloader.m_OK_to_display_data == true)
                {
                    string temp_string = "Sent: ";
                    temp_string += p_str;
                    display_status_string(false, Color.RoyalBlue, temp_string);
                }
            }
            catch
            {
                // An exception skips both the reset and the "Sent:" line.
                display_generic_pksa_comm_error_msg();
            }
            return result;
        } // End of method
        

        // Sends a burst of packets over I2C to clear out the I2C bus.
        private static void HammerI2C()
        {
            // Sends 55 01 22, the same start-address request GetRamOffset uses (0x22 is
            // REG_START_ADDR_REQ = 34), ten times. After each write that succeeds it receives 5
            // bytes. All results are ignored.
            string temp_str = "";
            byte[] temp_data = new byte[8];
            byte[] temp_read = new byte[8];

            // Only the first 3 of the 8 bytes are sent; the length byte 0x01 counts the single
            // command byte after it.
            temp_data[0] = m_SYNC;
            temp_data[1] = 0x01;
            temp_data[2] = 0x22;

            // clear out the I2C bus
            for (int i = 0; i < 10; i++)
            {
                // Reads use the address one above the write address, 0x9B, matching ReadData's I2C
                // branch.
                if (I2CM.Write(m_I2CSlaveAddr, 0x00, 3, ref temp_data, ref temp_str))
                {
                    I2CM.Receive((byte)(m_I2CSlaveAddr + 1), 5, ref temp_read, ref temp_str);
                }
            }
        } // End of method


        // The standard read function.
        // This will return after a timeout or when the correct number of bytes are
        // received, whichever comes first.
        public static bool ReadData(byte p_byte_count, ref byte[] p_data, ref string p_data_str, bool p_display_data)
        {
            // Waits according to the mode, then reads exactly p_byte_count bytes into p_data and
            // builds p_data_str as [XX] pairs. On failure it raises the scripts' loop error flag,
            // resets the link and shows p_data_str, which then holds either an error text or what
            // the link left there. On success with p_display_data it logs the bytes as
            // "Received:".
            bool result = false;

            bool is_a_tx_remaining = false; 
            bool is_a_tx_complete = false; 
            bool byte_dir_ctl_line = false;
            bool aux_ctl_line = false;
            bool dput_line = false;
            bool spsr_line = false;
            bool rx_idle_line = false;
            bool script_correctly_terminated = false;
            bool aux1_line = false;
            bool aux2_line = false;

            uint byte_count = 0;
            int wait_counter = 0;

            try
            {
                switch (m_CommMode)
                {
                    case COMM_MODE.USART:
                        // Wait for up to a second for something back from the PKSA
                        byte_count = USART.Retrieve_Data_Byte_Count();
                        // Polls every 50 ms up to 20 times, about one second, and stops early once
                        // enough bytes are counted.
                        while ((byte_count < p_byte_count) && (wait_counter < 20))
                        {
                            Thread.Sleep(50);
                            wait_counter += 1;
                            byte_count = USART.Retrieve_Data_Byte_Count();
                        }

                        // Any nonzero count goes on to Retrieve_Data for the full p_byte_count, so
                        // a short count is left to that library call to reject. Only a count of
                        // zero produces the mismatch text.
                        if (byte_count != 0)
                        {
                            // Retrieve the data and decide what to do with it.

                            p_data_str = "";
                            // The full requested count is asked for, not the byte_count seen, so
                            // p_data must have room for p_byte_count bytes.
                            if (USART.Retrieve_Data((uint)p_byte_count, ref p_data) == true)
                            {
                                String two_byte_str = "";
                                for (int i = 0; i < p_byte_count; i++)
                                {
                                    two_byte_str = String.Format("[{0:X2}]", p_data[i]);
                                    p_data_str = p_data_str + two_byte_str;
                                }

                                result = true;
                            }
                            else
                            {
                                display_error_string("Error: retrieving USART data in ReadData");
                            }
                        }
                        else
                        {
                            // With nothing received, this text becomes the error shown at the end
                            // of the method.
                            p_data_str = String.Format("Error: USART byte count mismatch: expected {0}, received {1} in ReadData.", p_byte_count, byte_count);
                        }

                        break;
                    case COMM_MODE.I2C:
                        // Wait for the DPUT line to go high as a way of sensing that data is back
                        I2CM.Get_Aux_Status(ref aux_ctl_line, ref dput_line, ref spsr_line, ref rx_idle_line);
                        // Polls up to 20 times, 10 ms apart, about 200 ms, for the DPUT line.
                        while ((dput_line == false) && (wait_counter < 20))
                        {
                            I2CM.Get_Aux_Status(ref aux_ctl_line, ref dput_line, ref spsr_line, ref rx_idle_line);
                            wait_counter++;
                            System.Threading.Thread.Sleep(10);
                        }

                        // We could not sync up, bail out
                        if (wait_counter >= 20)
                        {
                            // A timeout returns false straight away. It shows its own message and
                            // sets the loop error flag, but skips the reset done at the end of the
                            // method.
                            display_error_string("Error: Aux2 line never went high in ReadData");
                            Scripts.m_signal_script_loop_error_occured = true;
                            return false;
                        }

                        // Read the response
                        if (I2CM.Receive((byte)(m_I2CSlaveAddr + 1), p_byte_count, ref p_data, ref p_data_str) == true)
                        {
                            // Receive may fill p_data_str itself. It is rebuilt here so every mode
                            // logs the same [XX] format.
                            p_data_str = "";
                            String two_byte_str = "";
                            for (int i = 0; i < p_byte_count; i++)
                            {
                                two_byte_str = String.Format("[{0:X2}]", p_data[i]);
                                p_data_str = p_data_str + two_byte_str;
                            }
                            
                            result = true;
                        }
                        else
                        {
                            display_error_string("Error: reading I2C data in ReadData");
                        }

                        break;
                    case COMM_MODE.SPI:
                        // Wait for the DPUT line to go high as a way of sensing that data is back
                        SPIM.Get_SPI_Status(ref is_a_tx_remaining, ref is_a_tx_complete, ref byte_dir_ctl_line, ref aux_ctl_line, ref aux1_line, ref aux2_line, ref script_correctly_terminated, ref dput_line);
                        // m_SPI_counter sets the SPI wait: the default of 20 polls is about 200
                        // ms. Unlike I2C, the receive is attempted even when DPUT never rises.
                        while ((dput_line == false) && (wait_counter < m_SPI_counter))
                        {
                            SPIM.Get_SPI_Status(ref is_a_tx_remaining, ref is_a_tx_complete, ref byte_dir_ctl_line, ref aux_ctl_line, ref aux1_line, ref aux2_line, ref script_correctly_terminated, ref dput_line);
                            wait_counter++;
                            System.Threading.Thread.Sleep(10);
                        }

                        // Read the response
                        if (SPIM.Receive_Data(p_byte_count, ref p_data, false, false, ref p_data_str) == true)
                        {
                            // p_data_str is not cleared first, so the [XX] pairs are appended
                            // after whatever Receive_Data put there.
                            String two_byte_str = "";
                            for (int i = 0; i < p_byte_count; i++)
                            {
                                two_byte_str = String.Format("[{0:X2}]", p_data[i]);
                                p_data_str = p_data_str + two_byte_str;
                            }

                            SPIM.Get_SPI_Status(ref is_a_tx_remaining, ref is_a_tx_complete, ref byte_dir_ctl_line, ref aux_ctl_line, ref aux1_line, ref aux2_line, ref script_correctly_terminated, ref dput_line);
                            result = true;
                        }
                        else
                        {
                            display_error_string("Error: the PICkit Serial Analyzer has stopped responding.  Please unplug it from the USB cable, then plug it back in to reset it.");
                        }
                        break;
                    case COMM_MODE.RS232USART:
                        // Wait for up to a second or for all bytes to be in the buffer to queue up the read function
                        byte_count = (uint)Form1.m_serialPort.BytesToRead;
                        // This mirrors the USART wait: up to 20 polls of 50 ms on the serial
                        // port's pending count.
                        while ((byte_count < p_byte_count) && (wait_counter < 20))
                        {
                            Thread.Sleep(50);
                            wait_counter += 1;
                            byte_count = (uint)Form1.m_serialPort.BytesToRead;
                        }

                        // With at least one byte pending, the read runs. Bytes read are formatted
                        // even when fewer than p_byte_count were pending.
                        if (byte_count != 0)
                        {
                            p_data_str = "";
                            Form1.m_serialPort.Read(p_data, 0, p_byte_count);

                            String two_byte_str = "";
                            for (int i = 0; i < p_byte_count; i++)
                            {
                                two_byte_str = String.Format("[{0:X2}]", p_data[i]);
                                p_data_str = p_data_str + two_byte_str;
                            }
                            // True only when the pending count reached the request. Otherwise the
                            // formatted bytes in p_data_str are replaced by the mismatch text
                            // shown below.
                            if (byte_count >= (uint)p_byte_count)
                            {
                                result = true;
                            }
                            else
                            {
                                p_data_str = String.Format("Error: serial port byte count mismatch: expected {0}, received {1} in ReadData.", p_byte_count, byte_count);
                                result = false;
                            }
                        }
                        else
                        {
                            p_data_str = String.Format("Error: serial port byte count mismatch: expected {0}, received {1} in ReadData.", p_byte_count, byte_count);
                        }
                        break;
                    case COMM_MODE.USB:
                        // Wait for up to a second for something back from the device
                        byte_count = Tub.USBRead.Retrieve_Read_FIFO_Byte_Count();
                        // USB uses the same one-second wait, counting the Tub read FIFO.
                        while ((byte_count < p_byte_count) && (wait_counter < 20))
                        {
                            Thread.Sleep(50);
                            wait_counter += 1;
                            byte_count = Tub.USBRead.Retrieve_Read_FIFO_Byte_Count();
                        }

                        // USB demands the full count. For example, a 4-byte read that finds only 3
                        // bytes after a second reports a mismatch and retrieves nothing.
                        if (byte_count != 0 && byte_count >= p_byte_count)
                        {
                            // Retrieve the data and decide what to do with it.
                            p_data_str = "";
                            if (Tub.USBRead.Retrieve_FIFO_Data(ref p_data, (uint)p_byte_count))
                            {
                                String two_byte_str = "";
                                for (int i = 0; i < p_byte_count; i++)
                                {
                                    two_byte_str = String.Format("[{0:X2}]", p_data[i]);
                                    p_data_str = p_data_str + two_byte_str;
                                }
                                result = true;
                            }
                            else
                            {
                                display_error_string("Error: retrieving USB data in ReadData");
                            }
                        }
                        else
                        {
                            p_data_str = String.Format("Error: USB byte count mismatch: expected {0}, received {1} in ReadData.", p_byte_count, byte_count);
                        }

                        // Flush whatever is left in the read FIFO.
                        Tub.USBRead.Clear_Read_FIFO();
                        break;
                }

                // The scripts' loop error flag lets a running script loop see the failure. It is
                // set here but never cleared in this class.
                if (result == false)
                {
                    Scripts.m_signal_script_loop_error_occured = true;
                    Reset_PKSA();
                    display_error_string(p_data_str);
                }
                else if (p_display_data == true)
                {
                    // The "Received:" prefix and brown color set these lines apart from "Sent:"
                    // lines in the log.
                    string temp_str2 = "Received: ";
                    temp_str2 += p_data_str;
                    display_status_string(false, Color.SaddleBrown, temp_str2);
                }
            }
            // Display communication error boilerplate.
            catch
            {
                display_generic_pksa_comm_error_msg();
            }

            return result;
        } // End of method


        // Same as ReadData, but failures are not reported to the user.  Some cmds can
        // have an ambiguous response from the device, so failing reads here are not errors.
        public static bool ReadDataDontDisplayErrors(byte p_byte_count, ref byte[] p_data, ref string p_data_str, bool p_display_data, bool p_clear_USB_Buffer)
        {
            // Uses the same waits and reads as ReadData, with these differences: bytes are shown
            // as " XX" pairs, failures set the loop error flag and reset without any message,
            // success is logged in maroon with no prefix, and in USB mode the FIFO is cleared only
            // when p_clear_USB_Buffer is true.
            bool result = false;

            bool is_a_tx_remaining = false;
            bool is_a_tx_complete = false;
            bool byte_dir_ctl_line = false;
            bool aux_ctl_line = false;
            bool dput_line = false;
            bool spsr_line = false;
            bool rx_idle_line = false;
            bool script_correctly_terminated = false;
            bool aux1_line = false;
            bool aux2_line = false;

            uint byte_count = 0;
            int wait_counter = 0;

            try
            {
                switch (m_CommMode)
                {
                    case COMM_MODE.USART:
                        // Wait for up to a second for something back from the PKSA
                        byte_count = USART.Retrieve_Data_Byte_Count();
                        // The wait is the same one second as ReadData, but what counts as success
                        // differs below.
                        while ((byte_count < p_byte_count) && (wait_counter < 20))
                        {
                            Thread.Sleep(50);
                            wait_counter += 1;
                            byte_count = USART.Retrieve_Data_Byte_Count();
                        }

                        if (byte_count != 0)
                        {
                            // Retrieve the data and decide what to do with it.
                            p_data_str = "";
                            // In USART mode every byte that arrived is retrieved, not just
                            // p_byte_count. The read succeeds only when the two counts match
                            // exactly, so 7 bytes for a 6-byte request fail.
                            if (USART.Retrieve_Data(byte_count, ref p_data) == true)
                            {
                                String two_byte_str = "";
                                for (int i = 0; i < byte_count; i++)
                                {
                                    two_byte_str = String.Format(" {0:X2}", p_data[i]);
                                    p_data_str = p_data_str + two_byte_str;
                                }

                                // A count mismatch still leaves the bytes in p_data and
                                // p_data_str, which a caller may inspect.
                                if (byte_count == p_byte_count)
                                {
                                    result = true;
                                }
                                else
                                {
                                    // Don't display error messages during this operation.
                                    result = false;
                                }
                            }
                        }

                        break;
                    case COMM_MODE.I2C:
                        // Wait for the DPUT line to go high as a way of sensing that data is back
                        I2CM.Get_Aux_Status(ref aux_ctl_line, ref dput_line, ref spsr_line, ref rx_idle_line);
                        // I2C allows only 10 polls, about 100 ms, half of ReadData's wait.
                        while ((dput_line == false) && (wait_counter < 10))
                        {
                            I2CM.Get_Aux_Status(ref aux_ctl_line, ref dput_line, ref spsr_line, ref rx_idle_line);
                            wait_counter++;
                            System.Threading.Thread.Sleep(10);
                        }

                        // We could not sync up, bail out
                        if (wait_counter >= 10)
                        {
                            Scripts.m_signal_script_loop_error_occured = true;
                            return false;
                        }

                        // Read the response
                        if (I2CM.Receive((byte)(m_I2CSlaveAddr + 1), p_byte_count, ref p_data, ref p_data_str) == true)
                        {
                            p_data_str = "";
                            String two_byte_str = "";
                            for (int i = 0; i < p_byte_count; i++)
                            {
                                two_byte_str = String.Format(" {0:X2}", p_data[i]);
                                p_data_str = p_data_str + two_byte_str;
                            }
                            
                            result = true;
                        }
                        break;
                    case COMM_MODE.SPI:
                        // Wait for the DPUT line to go high as a way of sensing that data is back
                        SPIM.Get_SPI_Status(ref is_a_tx_remaining, ref is_a_tx_complete, ref byte_dir_ctl_line, ref aux_ctl_line, ref aux1_line, ref aux2_line, ref script_correctly_terminated, ref dput_line);
                        while ((dput_line == false) && (wait_counter < m_SPI_counter))
                        {
                            SPIM.Get_SPI_Status(ref is_a_tx_remaining, ref is_a_tx_complete, ref byte_dir_ctl_line, ref aux_ctl_line, ref aux1_line, ref aux2_line, ref script_correctly_terminated, ref dput_line);
                            wait_counter++;
                            System.Threading.Thread.Sleep(10);
                        }

                        // We could not sync up, bail out
                        if (wait_counter >= m_SPI_counter)
                        {
                            // Unlike ReadData, SPI gives up on timeout here and returns false
                            // without the reset.
                            Scripts.m_signal_script_loop_error_occured = true;
                            return false;
                        }

                        // Read the response
                        if (SPIM.Receive_Data(p_byte_count, ref p_data, false, false, ref p_data_str) == true)
                        {
                            String two_byte_str = "";
                            for (int i = 0; i < p_byte_count; i++)
                            {
                                two_byte_str = String.Format(" {0:X2}", p_data[i]);
                                p_data_str = p_data_str + two_byte_str;
                            }

                            SPIM.Get_SPI_Status(ref is_a_tx_remaining, ref is_a_tx_complete, ref byte_dir_ctl_line, ref aux_ctl_line, ref aux1_line, ref aux2_line, ref script_correctly_terminated, ref dput_line);

                            result = true;
                        }
                        break;
                    case COMM_MODE.RS232USART:
                        // Wait for up to a second or for all bytes to be in the buffer to queue up the read function
                        byte_count = (uint)Form1.m_serialPort.BytesToRead;
                        // RS232USART behaves as in ReadData, except that a short count gives false
                        // with no replacement text.
                        while ((byte_count < p_byte_count) && (wait_counter < 20))
                        {
                            Thread.Sleep(50);
                            wait_counter += 1;
                            byte_count = (uint)Form1.m_serialPort.BytesToRead;
                        }

                        if (byte_count != 0)
                        {
                            p_data_str = "";
                            Form1.m_serialPort.Read(p_data, 0, p_byte_count);

                            String two_byte_str = "";
                            for (int i = 0; i < p_byte_count; i++)
                            {
                                two_byte_str = String.Format(" {0:X2}", p_data[i]);
                                p_data_str = p_data_str + two_byte_str;
                            }
                            if (byte_count >= (uint)p_byte_count)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        break;
                    case COMM_MODE.USB:
                        // Wait for up to a second for something back from the device
                        byte_count = Tub.USBRead.Retrieve_Read_FIFO_Byte_Count();
                        while ((byte_count < p_byte_count) && (wait_counter < 20))
                        {
                            Thread.Sleep(50);
                            wait_counter += 1;
                            byte_count = Tub.USBRead.Retrieve_Read_FIFO_Byte_Count();
                        }

                        // Without p_clear_USB_Buffer, bytes beyond p_byte_count stay in the FIFO
                        // for the next read. TouchCheck's first pass leaves them in place this
                        // way.
                        if (byte_count != 0 && byte_count >= p_byte_count)
                        {
                            // Retrieve the data and decide what to do with it.
                            p_data_str = "";
                            if (Tub.USBRead.Retrieve_FIFO_Data(ref p_data, (uint)p_byte_count))
                            {
                                String two_byte_str = "";
                                for (int i = 0; i < p_byte_count; i++)
                                {
                                    two_byte_str = String.Format(" {0:X2}", p_data[i]);
                                    p_data_str = p_data_str + two_byte_str;
                                }
                                result = true;
                            }
                        }

                        // When asked, dump whatever is left of the packet.
                        if (p_clear_USB_Buffer == true)
                        {
                            Tub.USBRead.Clear_Read_FIFO();
                        }
                        break;
                }

                // Failure still resets the link, and in the PKSA modes this clears comm errors
                // before the next attempt.
                if (result == false)
                {
                    Scripts.m_signal_script_loop_error_occured = true;
                    Reset_PKSA();
                }
                else
                {
                    if (p_display_data == true)
                    {
                        // Success is logged only with the raw bytes, so these lines carry no
                        // "Received:" prefix.
                        display_status_string(false, Color.Maroon, p_data_str);
                    }
                }
            }
            // Display communication error boilerplate.
            catch
            {
                display_generic_pksa_comm_error_msg();
            }
            return result;
        } // End of method
        #endregion

        #region COMMAND_METHODS - ALL DIRECT SYNCRONOUS REQUESTS TO THE FIRMWARE
        // Returns a pre-defined RAM offset defined in the firmware that allows
        // the SW to locate the correct data locations when reading and writing
        // registers.
        public static bool GetRamOffset()
        {
            // The cached flag is cleared up front. If this call fails, every register method calls
            // GetRamOffset again on its next use.
            m_RAMOffset_Read = false;
            bool result = false;

            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];
            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x01;
            // The request carries no address: sync, length 1 and the command code.
            read_cmd[2] = REG_START_ADDR_REQ; 

            if (EnableDisableTouch(false) == true)
            {
                display_status_string(false, Color.Blue, "Start Address cmd sent");

                if (SendData(3, ref read_cmd, ref send_str))
                {
                    // The reply is five bytes: the 4-byte header plus the offset in [4].
                    if (ReadData(5, ref read_data, ref read_data_str, true))
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_START_ADDR_REQ))
                        {
                            // Register addresses are built from this byte. For example, with an
                            // offset of 0x60, TouchOptions (13) is at 0x6D.
                            m_RAMOffset = read_data[4];
                            m_RAMOffset_Read = true;
                            result = true;

                            String temp_str = String.Format("Start Address of 0x{0:X2} read.", m_RAMOffset);
                            display_status_string(false, Color.Blue, temp_str);
                        }
                        else
                        {
                            display_error_string("Error: data mismatch in GetStartAddress");
                        }
                    }
                    else
                    {
                        display_error_string("Error: reading data in GetStartAddress");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in GetStartAddress");
                }
            }
            else
            {
                display_error_string("Error: disabling touch in GetStartAddress");
            }

            // Touch is re-enabled even when disabling failed. Each touch-bracketed command below
            // does the same, so touch always ends enabled.
            EnableDisableTouch(true);
            return result;
        } // End of Method

      
        // This cmd writes the current registers to the EEPROM
        public static bool WriteRegToEEPROM()
        {
            // Sends a 3-byte request and expects a 4-byte reply holding only the header. Like the
            // register commands, it runs with touch turned off, but it needs no RAM offset.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];
            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x01;
            read_cmd[2] = WRITE_REG_TO_EEPROM_REQ;

            if (EnableDisableTouch(false) == true)
            {
                display_status_string(false, Color.Blue, "WriteRegToEEPROM cmd sent");

                if (SendData(3, ref read_cmd, ref send_str))
                {
                    // Only the header is checked, so success means the controller acknowledged the
                    // request.
                    if (ReadData(4, ref read_data, ref read_data_str, true))
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == WRITE_REG_TO_EEPROM_REQ))
                        {
                            result = true;
                            display_status_string(false, Color.Blue, "Registers written to EEPROM");
                        }
                        else
                        {
                            display_error_string("Error: data mismatch in WriteRegToEEPROM");
                        }
                    }
                    else
                    {
                        display_error_string("Error: reading data in WriteRegToEEPROM");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in WriteRegToEEPROM");
                }
            }
            else
            {
                display_error_string("Error: disabling touch in WriteRegToEEPROM");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method
        

        // Writes a value to a pre-defined RAM offset.  Updates the RAM.  Does not update the EEPROM.
        public static bool WriteRegister(byte p_register, byte p_value)
        {
            // Fetches the RAM offset once if it is not yet known, then turns touch off. It sends a
            // 7-byte write of one value to m_RAMOffset + p_register and expects a 4-byte reply
            // echoing REG_WRITE_REQ. The new value goes to RAM only; WriteRegToEEPROM is the
            // separate step that stores it.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";
            byte[] read_cmd = new byte[8];

            // Without a known offset the address cannot be formed, so a failed GetRamOffset ends
            // the call before touch is disabled.
            if (m_RAMOffset_Read == false)
            {
                if (GetRamOffset() == false)
                {
                    display_error_string("Error: Could not read Start Address in WriteRegister");
                    return false;
                }
            }

            if (EnableDisableTouch(false))
            {
                // Send this general message to the GUI
                String temp_str = String.Format("WriteRegister cmd sent to {0} with a value of {1}", name_of_register(p_register), p_value);
                display_status_string(false, Color.Blue, temp_str);

                // Then display to the GUI the specific action taken by this register
                if ((p_register == AR1000_SLEEPDELAY) && (p_value == 0))
                {
                    // Only the log changes for a SleepDelay of 0; the value is sent exactly as
                    // given.
                    string temp_str2 = "Sleep has a value of 0, sleep delay has been disabled";
                    display_status_string(false, Color.Blue, temp_str2);
                }

                // Then finish up the reg write process
                read_cmd[0] = m_SYNC;
                // The layout is length 5, command, a zero byte, the address, a count of 1 and the
                // value.
                read_cmd[1] = 0x05;
                read_cmd[2] = REG_WRITE_REQ;
                read_cmd[3] = 0x00;
                // The sum is cast to byte, so an offset plus register above 255 wraps around; for
                // example, 0xF8 + 13 addresses 0x05.
                read_cmd[4] = (byte)(m_RAMOffset + p_register);  
                read_cmd[5] = 0x01;
                read_cmd[6] = p_value;

                if (SendData(7, ref read_cmd, ref send_str) == true)
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    // The buffer is cleared so a read that fails part way cannot match the header
                    // from old data.
                    if (ReadData(4, ref read_data, ref read_data_str, true) == true)
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_WRITE_REQ))
                        {
                            result = true;
                        }
                        else
                        {
                            display_error_string("Error: data mismatch in WriteRegister");
                        }
                    }
                    else
                    {
                        display_error_string("Error: ReadData error in WriteRegister");
                    }
                }
                else
                {
                    display_error_string("Error: SendData error in WriteRegister");
                }
            }
            else
            {
                display_error_string("Error: Disable Touch cmd error in WriteRegister");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method
        
        
        // Writes a value to a pre-defined RAM offset without disabling/enabling touch.
        // Updates the RAM.  Does not update the EEPROM.
        public static bool WriteRegisterNoEnableDisable(byte p_register, byte p_value)
        {
            // Sends the same packet and checks as WriteRegister, but leaves touch as it is. It is
            // meant for callers that already turned touch off, such as UpdateNumWiresBit between
            // its read and its write.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";
            byte[] read_cmd = new byte[8];

            if (m_RAMOffset_Read == false)
            {
                if (GetRamOffset() == false)
                {
                    display_error_string("Error: Could not read Start Address in WriteRegisterNoEnableDisable");
                    return false;
                }
            }

            // Send this general message to the GUI
            String temp_str = String.Format("WriteRegister cmd sent to {0} with a value of {1}", name_of_register(p_register), p_value);
            display_status_string(false, Color.Blue, temp_str);

            // Then finish up the reg write process
            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x05;
            read_cmd[2] = REG_WRITE_REQ;
            read_cmd[3] = 0x00;
            read_cmd[4] = (byte)(m_RAMOffset + p_register);
            read_cmd[5] = 0x01;
            read_cmd[6] = p_value;

            if (SendData(7, ref read_cmd, ref send_str) == true)
            {
                Array.Clear(read_data, 0, read_data.Length);
                if (ReadData(4, ref read_data, ref read_data_str, true) == true)
                {
                    if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_WRITE_REQ))
                    {
                        result = true;
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in WriteRegisterNoEnableDisable");
                    }
                }
                else
                {
                    display_error_string("Error: ReadData error in WriteRegisterNoEnableDisable");
                }
            }
            else
            {
                display_error_string("Error: SendData error in WriteRegisterNoEnableDisable");
            }

            return result;
        } // End of method


        // Writes up to 8 bytes to the EEPROM starting at the given address
        public static bool WriteEEPROM(byte p_register, byte p_num_bytes, ref byte[] p_value_array)
        {
            // Writes to EEPROM address p_register directly, with no RAM offset added and no touch
            // bracketing, so callers take care of disabling touch. The reply is the 4-byte header
            // echoing EEPROM_WRITE_REQ.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";
            byte[] read_cmd = new byte[48];

            // Up to 8 bytes fit the controller request. The 48-byte packet array itself would hold
            // more.
            if (p_num_bytes > 8)
            {
                display_error_string("Error: Cannot write more than 8 bytes at a time.");
                return false;
            }

            // Send this general message to the GUI
            String temp_str = String.Format("WriteEEPROM cmd sent.");
            display_status_string(false, Color.Blue, temp_str);

            // Then finish up the reg write process
            read_cmd[0] = m_SYNC;
            // For 8 bytes the length byte is 12 and 14 bytes go out. With 0 bytes a 6-byte packet
            // with length 4 is sent.
            read_cmd[1] = (byte)(0x04 + p_num_bytes);
            read_cmd[2] = EEPROM_WRITE_REQ;
            read_cmd[3] = 0x00;
            // This byte is the EEPROM address itself, so chunked callers pass 0, 8, 16 and so on.
            read_cmd[4] = p_register; 
            read_cmd[5] = p_num_bytes;

            for (int i = 0; i < p_num_bytes; i++)
            {
                read_cmd[6+i] = p_value_array[i];
            }

            if (SendData((byte)(0x06 + p_num_bytes), ref read_cmd, ref send_str) == true)
            {
                Array.Clear(read_data, 0, read_data.Length);
                System.Threading.Thread.Sleep(75);	// Give the controller time to write the EEPROM
                if (ReadData(4, ref read_data, ref read_data_str, true) == true)
                {
                    if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == EEPROM_WRITE_REQ))
                    {
                        result = true;
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in WriteEEPROM");
                    }
                }
                else
                {
                    display_error_string("Error: ReadData error in WriteEEPROM");
                }
            }
            else
            {
                display_error_string("Error: SendData error in WriteEEPROM");
            }

            return result;
        } // End of method


        // Returns the last firmware version read
        public static ushort GetFWVersion()
        {
            // Returns the cached value without talking to the controller. It is 0 until
            // ReadFWVersion succeeds.
            return m_AR1000_FW_VER;
        } // End of method


        // Reads the FW version
        public static bool ReadFWVersion()
        {
            bool result = false;

            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];
            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x01;
            read_cmd[2] = READ_FW_CMD;

            // The version is zeroed before the exchange, so a failure leaves 0 rather than the
            // previous version.
            m_AR1000_FW_VER = 0x00;

            if (EnableDisableTouch(false))
            {
                display_status_string(false, Color.Blue, "ReadAR1000 Firmware Version cmd sent");

                if (SendData(3, ref read_cmd, ref send_str))
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    // Seven bytes are read, though only [4] and [5] are used.
                    if (ReadData(7, ref read_data, ref read_data_str, true))
                    {
                        // The version is big-endian in the reply: [4]=0x10 and [5]=0x04 give
                        // 0x1004, the threshold EEPROM_Is_Clear compares against.
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == READ_FW_CMD))
                        {
                            // Yeah!
                            m_AR1000_FW_VER = (ushort)((read_data[4] << 8) + read_data[5]);
                            result = true;

                            String temp_str = String.Format("AR1000 Series Controller Firmware Version: {0:X4} read.", m_AR1000_FW_VER);
                            display_status_string(false, Color.Blue, temp_str);
                        }
                        else
                        {
                            display_error_string("Error: data mismatch in ReadFWVersion");
                        }
                    }
                    else
                    {
                        display_error_string("Error: reading data in ReadFWVersion");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in ReadFWVersion");
                }
            }
            else
            {
                display_error_string("Error: disabling touch in ReadFWVersion");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method


        // Tell the controller to exit calibration mode and go into normal operation.
        public static bool ExitCalibrationMode()
        {
            // Resets the link and sends the plain touch enable code as the exit request.
            // Calibration state is cleared before sending, so it stays cleared even when the
            // controller does not answer.
            Reset_PKSA();
            bool result = false;

            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];
            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x01;
            // ENABLE_TOUCH_CMD is the same code EnableDisableTouch(true) sends.
            read_cmd[2] = ENABLE_TOUCH_CMD; 

            display_status_string(false, Color.Blue, "Calibration aborted . . .");

            // Clearing Form1's touch count here resets calibration progress in the form as well.
            m_we_are_in_cal_mode = false;
            Form1.m_num_calibration_touches = 0;

            display_status_string(false,Color.Blue,"Sending command to exit calibration mode");

            // While the flag is off, the error messages below and those inside SendData and
            // ReadData are dropped too, until the flag is restored at the end.
            m_display_error_messages = false; // turn off COMM error reporting
            if (SendData(3, ref read_cmd, ref send_str) == true)
            {
                if (ReadData(4, ref read_data, ref read_data_str, true) == true)
                {
                    // Only the sync byte is checked here, not the status or the echoed code.
                    if (read_data[0] == m_SYNC)
                    {
                        result = true;
                        display_status_string(false, Color.Blue, "Calibration mode successfully exited.");
                        // On success the PKSA is also power-cycled without forcing 5 V. In
                        // RS232USART and USB, Toggle_Power returns at once.
                        Toggle_Power(false);
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in ExitCalibrationMode");
                    }
                }
                else
                {
                    display_error_string("Error: reading data in ExitCalibrationMode");
                }
            }
            else
            {
                display_error_string("Error: sending data in ExitCalibrationMode");
            }

            // A second enable follows in every case, and it restarts the report macro.
            EnableDisableTouch(true);
            m_display_error_messages = true; // turn on COMM error reporting

            return result;
        } // End of method

        
        // Enters calibration mode- default is to collect 4 points
        public static bool EnterCalibrationMode(byte p_num_cal_points)
        {
            // Sends a 4-byte calibration request and treats a reply echoing CALIBRATION_CMD as
            // entry. On success it sets m_we_are_in_cal_mode and restarts the report macro. Touch
            // is enabled, not disabled, before the request.
            bool result = false;

            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];

            // The number of reply bytes read is 9 when Form1.m_verbose_cal_mode is set and 4
            // otherwise. ReadRamRegisters sets that flag from the USB_DIGITIZER bit of
            // TouchOptions.
            byte num_cal_points_workaround_for_a_weird_effing_issue = 4;
            if (Form1.m_verbose_cal_mode == true)
            {
                num_cal_points_workaround_for_a_weird_effing_issue = 9;
            }

            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x02;
            read_cmd[2] = CALIBRATION_CMD; 
            read_cmd[3] = p_num_cal_points;

            // Make sure we are using the right num cal points.
            if (m_CommMode == COMM_MODE.RS232USART || m_CommMode == COMM_MODE.USB)
            {
                // RS232USART and USB translate the point count into a code. Four points become 1
                // when the FourPtCalInterpret setting is on and 4 otherwise, 9 become 2, and 25
                // become 3. Any other count is sent unchanged, as it is in the PKSA modes.
                if (ARConfigurationUtility.Properties.Settings.Default.FourPtCalInterpret == true && p_num_cal_points == 4)
                {
                    read_cmd[3] = 0x01;
                }
                else if (p_num_cal_points == 4)
                {
                    read_cmd[3] = 0x04;
                }
                else if (p_num_cal_points == 9)
                {
                    read_cmd[3] = 0x02;
                }
                else if (p_num_cal_points == 25)
                {
                    read_cmd[3] = 0x03;
                }

                // Offset 21 is AR1000_DEBUG, so this zeroes the Debug register before the request.
                // WriteRegister does its own touch disable and enable around the write.
                WriteRegister(21, 0x00);
            }
            // The reset here and the second one after enabling both come before the calibration
            // request, so no leftover data sits ahead of its reply.
            Reset_PKSA();

            Form1.m_listen_for_event_driven_data = false;

            // The reset and the listen flag clear are repeated after this, because enabling touch
            // restarts the report macro and sets the flag back to true.
            if (EnableDisableTouch(true) == true)
            {
                Reset_PKSA();
                Form1.m_listen_for_event_driven_data = false;

                display_status_string(false, Color.Blue, "Enter Calibration Mode cmd sent");

                if (SendData(4, ref read_cmd, ref send_str))
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    // The ReadData result is ignored. read_data was cleared, so a failed read
                    // still fails the sync check below.
                    ReadData(num_cal_points_workaround_for_a_weird_effing_issue, ref read_data, ref read_data_str, true);
                    if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == CALIBRATION_CMD))
                    {
                        result = true;
                        m_we_are_in_cal_mode = true;
                        String temp_str = String.Format("Calibration Mode Successfully Entered.");
                        display_status_string(false, Color.Blue, temp_str);

                        // Restarting the macro sets the listen flag true again, which happens only
                        // on success. After a failure the flag stays false.
                        turn_on_read_report_script_macro();
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in EnterCalibrationMode");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in EnterCalibrationMode");
                }
            }
            else
            {
                display_error_string("Error: enabling touch in EnterCalibrationMode");
            }

            return result;
        } // End of method

        
        // Writes the default value to the Calibration Inset register.
        public static bool ForceCalInsetRegisterToDefault()
        {
            // The PKSA modes get CALINSET_DEFAULT (25), while USB, RS232USART, DIGITIZER and MOUSE
            // get 0x40.
            byte cal_inset_value = (byte)CALINSET_DEFAULT;
            if (m_CommMode == COMM_MODE.USB || m_CommMode == COMM_MODE.RS232USART || m_CommMode == COMM_MODE.DIGITIZER || m_CommMode == COMM_MODE.MOUSE)
            {
                cal_inset_value = AR1100USB_CAL_CMD_BIT; // The default for the AR1100 is AR1100USB_CAL_CMD_BIT
            }

            // The write goes through WriteRegister, so it fetches the offset if needed and turns
            // touch off around the write.
            if (WriteRegister(AR1000_CAL_INSET, (byte)cal_inset_value) == true)
            {
                return true;
            }
            else
            {
                display_error_string("Error: writing register in ForceCalInsetRegisterToDefault");
                return false;
            }
        } // End of method

        
        // Sets or clears the 8 wire bit in the Touch Options register.
        public static bool UpdateNumWiresBit(int p_num_wires)
        {
            // Performs a read-modify-write of TouchOptions. It reads the byte at m_RAMOffset + 13,
            // changes only bit 0x02, and writes it back through WriteRegisterNoEnableDisable while
            // touch stays off for both steps. Any failed step ends the call with a message, and
            // touch is re-enabled at the end.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";
            byte[] read_cmd = new byte[8];

            if (m_RAMOffset_Read == false)
            {
                if (GetRamOffset() == false)
                {
                    display_error_string("Error: Could not read Start Address in UpdateNumWiresBit");
                    return false;
                }
            }

            if (EnableDisableTouch(false) == true)
            {
                display_status_string(false, Color.Blue, "UpdateNumWiresBit cmd sent");

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 0x04;
                read_cmd[2] = REG_READ_REQ;
                read_cmd[3] = 0x00;
                // A count of 1 reads only TouchOptions, so the reply is the 4-byte header plus one
                // byte.
                read_cmd[4] = (byte)(m_RAMOffset + AR1000_TOUCHOPTIONS);
                read_cmd[5] = 0x01;

                if (SendData(6, ref read_cmd, ref send_str) == true)
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    if (ReadData(5, ref read_data, ref read_data_str, true) == true)
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_READ_REQ))
                        {
                            // Bits other than 0x02 are carried over unchanged from this read.
                            byte temp_TOUCHOPTIONS_VALUE = read_data[4];
                            // do some bitwise
                            if ((m_CommMode == COMM_MODE.RS232USART) || (m_CommMode == COMM_MODE.USB) || (m_CommMode == COMM_MODE.DIGITIZER) || (m_CommMode == COMM_MODE.MOUSE))
                            {
                                // Both branches give the same result: the bit is set for 8 wires
                                // and cleared for any other count. For example, 0x43 becomes 0x41
                                // for 4 wires and stays 0x43 for 8.
                                temp_TOUCHOPTIONS_VALUE = (byte)(temp_TOUCHOPTIONS_VALUE & ~CAL_WIRES_REQ); // 8 wire calibration off
                                if (p_num_wires == 8)
                                {
                                    temp_TOUCHOPTIONS_VALUE = (byte)(temp_TOUCHOPTIONS_VALUE | CAL_WIRES_REQ);
                                }
                            }
                            else
                            {
                                if (p_num_wires == 8)
                                {
                                    temp_TOUCHOPTIONS_VALUE = (byte)(temp_TOUCHOPTIONS_VALUE | CAL_WIRES_REQ);
                                }
                                else
                                {
                                    temp_TOUCHOPTIONS_VALUE = (byte)(temp_TOUCHOPTIONS_VALUE & ~CAL_WIRES_REQ); // 8 wire calibration off
                                }
                            }
                            // The value goes to RAM only and is not stored in EEPROM here.
                            if (WriteRegisterNoEnableDisable(AR1000_TOUCHOPTIONS, temp_TOUCHOPTIONS_VALUE) == true)
                            {
                                display_status_string(false, Color.Blue, "Num Wires bit in Touch Options register updated");
                                result = true;
                            }
                            else
                            {
                                display_error_string("Error: writing register in UpdateNumWiresBit");
                            }
                        }
                        else
                        {
                            display_error_string("Error: data mismatch in UpdateNumWiresBit");
                        }
                    }
                    else
                    {
                        display_error_string("Error: reading data in UpdateNumWiresBit");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in UpdateNumWiresBit");
                }
            }
            else
            {
                display_error_string("Error: disabling touch in UpdateNumWiresBit");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method
        
        
        // Reads all of the RAM registers in three reads (8 + 8 + 6 bytes) starting at
        // the RAM offset and stores them in Form1.m_RAM_Registers.
        public static bool ReadRamRegisters()
        {
            // Reads three blocks at offsets 0, 8 and 16, of 8, 8 and 6 bytes, each reply being the
            // 4-byte header plus data (12, 12 and 10 bytes). Each stage runs only if the previous
            // one matched. A failure part way leaves the earlier blocks already stored in
            // Form1.m_RAM_Registers and the later ones unchanged, and then the view refresh and
            // verbose flag update do not run.
            bool result = false;

            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];

            if (m_RAMOffset_Read == false)
            {
                if (GetRamOffset() == false)
                {
                    display_error_string("Error: Could not read Start Address in ReadRamRegisters");
                    return false;
                }
            }

            if (EnableDisableTouch(false) == true)
            {
                display_status_string(false, Color.Blue, "ReadRamRegisters cmd sent");

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 0x04;
                read_cmd[2] = REG_READ_REQ;
                read_cmd[3] = 0x00;
                // The first block is offsets 0 to 7, stored in order from read_data[4].
                read_cmd[4] = m_RAMOffset;
                read_cmd[5] = 0x08;

                if (SendData(6, ref read_cmd, ref send_str) == true)
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    if (ReadData(12, ref read_data, ref read_data_str, true) == true)
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_READ_REQ))
                        {
                            // Yeah!
                            Form1.m_RAM_Registers.capthreshold = read_data[4];
                            Form1.m_RAM_Registers.quickchargerisetime = read_data[5];
                            Form1.m_RAM_Registers.touchthreshold = read_data[6];
                            Form1.m_RAM_Registers.sensitivityfilter = read_data[7];
                            Form1.m_RAM_Registers.samplingfast = read_data[8];
                            Form1.m_RAM_Registers.samplingslow = read_data[9];
                            Form1.m_RAM_Registers.accuracyfilterfast = read_data[10];
                            Form1.m_RAM_Registers.accuracyfilterslow = read_data[11];

                            // Only the address changes between requests. The rest of the packet,
                            // including the count of 8, is reused.
                            read_cmd[4] = (byte)(m_RAMOffset + 8);
                            read_cmd[5] = 0x08;

                            if (SendData(6, ref read_cmd, ref send_str) == true)
                            {
                                Array.Clear(read_data, 0, read_data.Length);
                                if (ReadData(12, ref read_data, ref read_data_str, true) == true)
                                {
                                    if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_READ_REQ))
                                    {
                                        // Yeah!
                                        Form1.m_RAM_Registers.speedthreshold = read_data[4];
                                        Form1.m_RAM_Registers.dither = read_data[5];
                                        Form1.m_RAM_Registers.sleepdelay = read_data[6];
                                        Form1.m_RAM_Registers.penupdelay = read_data[7];
                                        Form1.m_RAM_Registers.touchmode = read_data[8];
                                        Form1.m_RAM_Registers.touchoptions = read_data[9];
                                        Form1.m_RAM_Registers.calibrationinset = read_data[10];
                                        Form1.m_RAM_Registers.penstatereportdelay = read_data[11];

                                        // The last block covers offsets 16 to 21. read_data[4],
                                        // offset 16, is not stored, and [5] to [9] match the
                                        // constants for offsets 17 to 21.
                                        read_cmd[4] = (byte)(m_RAMOffset + 16);
                                        read_cmd[5] = 0x06;

                                        if (SendData(6, ref read_cmd, ref send_str) == true)
                                        {
                                            Array.Clear(read_data, 0, read_data.Length);
                                            if (ReadData(10, ref read_data, ref read_data_str, true) == true)
                                            {
                                                if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_READ_REQ))
                                                {
                                                    // Yeah!
                                                    Form1.m_RAM_Registers.touchreportdelay = read_data[5];
                                                    // Bytes [6] to [9] are rise time default, rise time
                                                    // modify, status and debug, at offsets 18 to 21.
                                                    Form1.m_RAM_Registers.risetimedefault = read_data[6];
                                                    Form1.m_RAM_Registers.risetimemodify = read_data[7];
                                                    Form1.m_RAM_Registers.status = read_data[8];
                                                    Form1.m_RAM_Registers.debug = read_data[9];
                                                    result = true;

                                                    // BeginInvoke starts the register view refresh
                                                    // without waiting for it to finish.
                                                    Form1.m_thread_update_ram_registers.BeginInvoke(null, null);

                                                    // Bit 0x40 of TouchOptions selects the 9-byte
                                                    // calibration reply in EnterCalibrationMode. For
                                                    // example, TouchOptions 0x42 turns verbose mode on
                                                    // and 0x02 turns it off.
                                                    if ((Form1.m_RAM_Registers.touchoptions & USB_DIGITIZER) == USB_DIGITIZER)
                                                    {
                                                        Form1.m_verbose_cal_mode = true;
                                                    }
                                                    else
                                                    {
                                                        Form1.m_verbose_cal_mode = false;
                                                    }
                                                }
                                                else
                                                {
                                                    display_error_string("Error: data mismatch in ReadRamRegisters");
                                                }
                                            }
                                            else
                                            {
                                                display_error_string("Error: reading data in ReadRamRegisters");
                                            }
                                        }
                                        else
                                        {
                                            display_error_string("Error: sending data in ReadRamRegisters");
                                        }
                                    }
                                    else
                                    {
                                        display_error_string("Error: data mismatch in ReadRamRegisters");
                                    }
                                }
                                else
                                {
                                    display_error_string("Error: reading data in ReadRamRegisters");
                                }
                            }
                            else
                            {
                                display_error_string("Error: sending data in ReadRamRegisters");
                            }
                        }
                        else
                        {
                            display_error_string("Error: data mismatch in ReadRamRegisters");
                        }
                    }
                    else
                    {
                        display_error_string("Error: reading data in ReadRamRegisters");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in ReadRamRegisters");
                }
            }
            else
            {
                display_error_string("Error: disabling touch in ReadRamRegisters");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method



        // Reads a single register at an offset
        public static bool ReadRegister(byte p_offset, ref byte p_value)
        {
            // Reads one byte at m_RAMOffset + p_offset, with touch off around it and a 5-byte
            // reply. p_value is left unchanged on failure.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];

            if (m_RAMOffset_Read == false)
            {
                if (GetRamOffset() == false)
                {
                    display_error_string("Error: Could not read Start Address in ReadRamRegisters");
                    return false;
                }
            }

            if (EnableDisableTouch(false) == true)
            {
                display_status_string(false, Color.Blue, "ReadRegister cmd sent");

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 0x04;
                read_cmd[2] = REG_READ_REQ;
                read_cmd[3] = 0x00;
                // The byte cast wraps an address above 255, as in WriteRegister.
                read_cmd[4] = (byte)(m_RAMOffset + p_offset);
                read_cmd[5] = 0x01;

                if (SendData(6, ref read_cmd, ref send_str) == true)
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    if (ReadData(5, ref read_data, ref read_data_str, true) == true)
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_READ_REQ))
                        {
                            p_value = read_data[4];
                            result = true;

                            String temp_str = String.Format("Register offset {0:X2} read.", p_offset);
                            display_status_string(false, Color.Blue, temp_str);
                        }
                        else
                        {
                            display_error_string("Error: data mismatch in ReadRegister");
                        }
                    }
                    else
                    {
                        display_error_string("Error: reading data in ReadRegister");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in ReadRegister");
                }
            }
            else
            {
                display_error_string("Error: disabling touch in ReadRegister");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method


        // Reads a single register at an offset without disabling/enabling touch
        public static bool ReadRegisterNoEnableDisable(byte p_offset, ref byte p_value)
        {
            // Sends the same request and checks as ReadRegister, but without touch bracketing, for
            // callers that already turned touch off. Its error messages name this method, except
            // the offset lookup message.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];

            if (m_RAMOffset_Read == false)
            {
                if (GetRamOffset() == false)
                {
                    display_error_string("Error: Could not read Start Address in ReadRamRegisters");
                    return false;
                }
            }

            display_status_string(false, Color.Blue, "ReadRegister cmd sent");

            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x04;
            read_cmd[2] = REG_READ_REQ;
            read_cmd[3] = 0x00;
            read_cmd[4] = (byte)(m_RAMOffset + p_offset);
            read_cmd[5] = 0x01;

            if (SendData(6, ref read_cmd, ref send_str) == true)
            {
                Array.Clear(read_data, 0, read_data.Length);
                if (ReadData(5, ref read_data, ref read_data_str, true) == true)
                {
                    if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == REG_READ_REQ))
                    {
                        p_value = read_data[4];
                        result = true;

                        String temp_str = String.Format("Register offset {0:X2} read.", p_offset);
                        display_status_string(false, Color.Blue, temp_str);
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in ReadRegisterNoEnableDisable");
                    }
                }
                else
                {
                    display_error_string("Error: reading data in ReadRegisterNoEnableDisable");
                }
            }
            else
            {
                display_error_string("Error: sending data in ReadRegisterNoEnableDisable");
            }

            return result;
        } // End of method




        // Checks the first EEPROM byte.
        // 1 == EEPROM cleared, 2 == EEPROM not cleared, 3 == the check could not be completed.
        public static int EEPROM_Is_Clear()
        {
            // Returns 3 unless a reply with the right header arrives. After that it returns 1 when
            // the byte read equals the sync value 0x55 and 2 for anything else. A reply with a
            // wrong header also returns 3, and no mismatch message is shown.
            int result = 3;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";
            byte[] read_cmd = new byte[8];

            if (EnableDisableTouch(false))
            {
                display_status_string(false, Color.Blue, "EEPROM_Is_Clear cmd sent");

                // Firmware below 0x1004 reads EEPROM address 0, and newer firmware reads address
                // 1. This includes the 0 left when no version has been read, so those cases read
                // address 0.
                if (GetFWVersion() < 0x1004)
                {
                    read_cmd[0] = m_SYNC;
                    read_cmd[1] = 0x04;
                    read_cmd[2] = EEPROM_READ_REQ;
                    read_cmd[3] = 0x00;
                    read_cmd[4] = 0x00;
                    read_cmd[5] = 0x01;
                }
                else
                {
                    read_cmd[0] = m_SYNC;
                    read_cmd[1] = 0x04;
                    read_cmd[2] = EEPROM_READ_REQ;
                    read_cmd[3] = 0x00;
                    read_cmd[4] = 0x01;
                    read_cmd[5] = 0x01;
                }

                if (SendData(6, ref read_cmd, ref send_str) == true)
                {
                    Array.Clear(read_data, 0, read_data.Length);
                    if (ReadData(5, ref read_data, ref read_data_str, true))
                    {
                        if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == EEPROM_READ_REQ))
                        {
                            // The byte is compared with m_SYNC, so only 0x55 at that address
                            // counts as cleared.
                            if (read_data[4] == m_SYNC)
                            {
                                result = 1;
                            }
                            else
                            {
                                result = 2;
                            }
                        }
                    }
                    else
                    {
                        display_error_string("Error: reading data in EEPROM_Is_Clear");
                    }
                }
                else
                {
                    display_error_string("Error: sending data in EEPROM_Is_Clear");
                }
            }
            else
            {
                display_error_string("Error: disabling touch in EEPROM_Is_Clear");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method


        // Reads the entire EEPROM
        public static bool ReadEEPROM()
        {
            // Reads 256 bytes into Form1.m_EEPROM_ARRAY as 32 requests of 8 and stops at the first
            // failure. The result is true only once index 255 has been stored, so a partial read
            // returns false but keeps the bytes already read.
            bool result = false;
            bool extended_byte_count = false;
            byte temp_extended_byte_count = 0;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];

            if (EnableDisableTouch(false))
            {
                display_status_string(false, Color.Blue, "ReadEEPROM cmd sent");

                // 256 / 8 gives 32 requests, each covering 8 consecutive addresses.
                uint reps = MAX_REG_OFFSET / (uint)0x08; // overall 256 bytes
                temp_extended_byte_count = 00;
                if (temp_extended_byte_count != 0)
                {
                    reps = reps + 1;
                    extended_byte_count = true;
                }

                read_cmd[0] = m_SYNC;
                read_cmd[1] = 0x04;
                read_cmd[2] = EEPROM_READ_REQ;
                read_cmd[3] = 0x00;
                read_cmd[4] = 0x00;
                read_cmd[5] = 0x08;

                for (int loop = 0; loop < reps; loop++)
                {
                    // In the last loop, if the size is not an exact multiple of the packet size,
                    // we must use the extended byte count.
                    if (loop == (reps - 1))
                    {
                        if (extended_byte_count == true)
                        {
                            read_cmd[5] = temp_extended_byte_count;
                        }
                    }

                    if (SendData(6, ref read_cmd, ref send_str))
                    {
                        Array.Clear(read_data, 0, read_data.Length);
                        // The reply size is the requested count plus the 4-byte header, 12 bytes
                        // for each chunk.
                        if (ReadData((byte)(read_cmd[5] + 0x04), ref read_data, ref read_data_str, true))
                        {
                            // Yeah!
                            if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == EEPROM_READ_REQ))
                            {
                                for (int read_byte_count = 0; read_byte_count < read_cmd[5]; read_byte_count++)
                                {
                                    // Each chunk lands at loop * 8; for example, chunk 3 fills
                                    // indices 24 to 31. The next request address is then set to
                                    // (loop + 1) * 8.
                                    Form1.m_EEPROM_ARRAY[read_byte_count+(loop * 8)] = read_data[read_byte_count + 4];
                                    // Index 255 is reached only in the last chunk, so this is the
                                    // one place the result becomes true.
                                    if ((read_byte_count+(loop * 8)) == 255)
                                    {
                                        result = true;
                                    }
                                }
                                // Increment the EEPROM read address
                                read_cmd[4] = (byte)((loop + 1) * 8);
                            }
                            else
                            {
                                display_error_string("Error: data mismatch in ReadEEPROM");
                                break;
                            }
                        }
                        else
                        {
                            display_error_string("Error: reading data in ReadEEPROM");
                            break;
                        }
                    }
                    else
                    {
                        display_error_string("Error: sending data in ReadEEPROM");
                        break;
                    }
                } // for loop
            }
            else
            {
                display_error_string("Error: disabling touch in ReadEEPROM");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method


        // Write the entire PKSA EEPROM array to the AR1100- 256
        public static bool WriteEntireEEPROM()
        {
            // Sends Form1.m_EEPROM_ARRAY to EEPROM as 32 WriteEEPROM calls of 8 bytes at addresses
            // 0, 8, ... 248. Touch is off for the whole run and back on at the end, and each chunk
            // also waits the 75 ms inside WriteEEPROM.
            bool result = false;
            bool extended_byte_count = false;
            byte temp_extended_byte_count = 0;
            byte[] write_data = new byte[48];
            byte num_byte_count = DEFAULT_EEPROM_WRITE_CHUNK_SIZE;

            if (EnableDisableTouch(false))
            {
                display_status_string(false, Color.Blue, "WriteEntireEEPROM cmd sent");

                // Calculate the number of times we are going to write the default byte count in the
                // PKSA EEPROM array
                uint reps = MAX_REG_OFFSET / DEFAULT_EEPROM_WRITE_CHUNK_SIZE; // overall 256 bytes

                // If the PKSA file is not an integer multiple of the default packet size, we need to write an extended
                // packet (Extended Byte Count) the last time through so we complete writing the buffer
                temp_extended_byte_count = 00;
                if (temp_extended_byte_count != 0)
                {
                    reps = reps + 1;
                    extended_byte_count = true;
                }

                // Chunk addresses are loop * 8, and the address is cast to byte. The largest one,
                // 248, still fits.
                for (int loop = 0; loop < reps; loop++)
                {
                    // If we need to write an extended packet, configure the
                    // write cmd's packet length appropriately.
                    if (loop == (reps - 1))
                    {
                        if (extended_byte_count == true)
                        {
                            num_byte_count = temp_extended_byte_count;
                        }
                    }

                    for (int write_byte_count = 0; write_byte_count < num_byte_count; write_byte_count++)
                    {
                        // The array is copied into the 8-byte chunk before each write, because
                        // WriteEEPROM takes its data from the start of an array.
                        write_data[write_byte_count] = Form1.m_EEPROM_ARRAY[write_byte_count + (loop * 8)];
                    }

                    // Success needs the final chunk, where 8 + 31 * 8 = 256. Earlier chunks that
                    // succeed leave result false.
                    if (WriteEEPROM((byte)(loop * 0x08), num_byte_count, ref write_data) == true)
                    {
                        // Only rely on success message after final 8 byte write cmd.
                        if ((num_byte_count + (loop * 8)) == MAX_REG_OFFSET)
                        {
                            // Yeah!
                            result = true;
                        }
                    }
                    else
                    {
                        // Setting loop to reps ends the loop after this pass, so a failed chunk
                        // stops the run and the remaining chunks are not written.
                        result = false;
                        loop = (int)reps;
                    }
                } // for loop
            }
            else
            {
                display_error_string("Error: disabling touch in ReadEEPROM");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method


        // Write the first 128 bytes of the PKSA EEPROM array to the AR1100- some devices only have 128 bytes
        public static bool WriteFirstHalfOfEEPROM()
        {
            // Does the same as WriteEntireEEPROM over the first 128 bytes: 16 chunks at addresses
            // 0 to 120. Success comes at 8 + 15 * 8 = 128, and any failed chunk stops the run.
            bool result = false;
            bool extended_byte_count = false;
            byte temp_extended_byte_count = 0;
            byte[] write_data = new byte[48];
            byte num_byte_count = DEFAULT_EEPROM_WRITE_CHUNK_SIZE;

            if (EnableDisableTouch(false))
            {
                display_status_string(false, Color.Blue, "WriteFirstHalfOfEEPROM cmd sent");

                // Calculate the number of times we are going to write the default byte count in the
                // PKSA EEPROM array
                uint reps = MAX_REG_OFFSET_1K_EEPROM / DEFAULT_EEPROM_WRITE_CHUNK_SIZE; // overall 128 bytes

                // If the PKSA file is not an integer multiple of the default packet size, we need to write an extended
                // packet (Extended Byte Count) the last time through so we complete writing the buffer
                temp_extended_byte_count = 00;
                if (temp_extended_byte_count != 0)
                {
                    reps = reps + 1;
                    extended_byte_count = true;
                }

                for (int loop = 0; loop < reps; loop++)
                {
                    // If we need to write an extended packet, configure the
                    // write cmd's packet length appropriately.
                    if (loop == (reps - 1))
                    {
                        if (extended_byte_count == true)
                        {
                            num_byte_count = temp_extended_byte_count;
                        }
                    }

                    for (int write_byte_count = 0; write_byte_count < num_byte_count; write_byte_count++)
                    {
                        write_data[write_byte_count] = Form1.m_EEPROM_ARRAY[write_byte_count + (loop * 8)];
                    }

                    // Addresses stop at 120, so bytes 128 to 255 of the array are never sent by
                    // this method.
                    if (WriteEEPROM((byte)(loop * 0x08), num_byte_count, ref write_data) == true)
                    {
                        // Only rely on success message after final 8 byte write cmd.
                        if ((num_byte_count + (loop * 8)) == MAX_REG_OFFSET_1K_EEPROM)
                        {
                            // Yeah!
                            result = true;
                        }
                    }
                    else
                    {
                        result = false;
                        loop = (int)reps;
                    }
                } // for loop
            }
            else
            {
                display_error_string("Error: disabling touch in WriteFirstHalfOfEEPROM");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method
        

        // write the first 128 locations of the EEPROM to FFh
        public static bool EraseFirstHalfEEPROM()
        {
            // Writes 0xFF over addresses 0 to 127 in 16 chunks of 8. result starts true and is
            // cleared only by a failed chunk, which also ends the loop.
            bool result = true;
            byte[] write_data = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

            if (EnableDisableTouch(false))
            {
                display_status_string(false, Color.Blue, "EraseFirstHalfEEPROM cmd sent");

                // 128 / 8 gives 16 chunks, matching WriteFirstHalfOfEEPROM's address range.
                uint reps = MAX_REG_OFFSET_1K_EEPROM / DEFAULT_EEPROM_WRITE_CHUNK_SIZE; 

                for (int loop = 0; loop < reps; loop++)
                {
                    if (WriteEEPROM((byte)(loop * 0x08), 0x08, ref write_data) == false)
                    {
                        result = false;
                        loop = (int)reps;
                    }
                } // for loop
            }
            else
            {
                display_error_string("Error: disabling touch in EraseFirstHalfEEPROM");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method


        // Write the upperhalf of the eeprom memory to the FFh
        public static bool EraseUpperHalfEEPROM()
        {
            // Writes 0xFF from address 96 to 253: 19 chunks of 8 at 96, 104, ... 240, and then 6
            // bytes at 248 for the 20th chunk.
            bool result = true;
            byte[] write_data = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

            if (EnableDisableTouch(false))
            {
                display_status_string(false, Color.Blue, "EraseUpperHalfEEPROM cmd sent");

                // The chunks start at 96, so addresses 96 to 127 are also covered by
                // EraseFirstHalfEEPROM, and 254 and 255 are not written.
                uint reps = 20;

                for (int loop = 0; loop < reps; loop++)
                {
                    byte byte_count = 0x08;
                    if (loop == 19)
                    {
                        byte_count = 0x06;
                    }
                    // For loop 19 the address is 19 * 8 + 96 = 248 and the count is 6, so that
                    // write ends at 253.
                    if (WriteEEPROM((byte)(loop * 0x08 + 96), byte_count, ref write_data) == false)
                    {
                        result = false;
                        loop = (int)reps;
                    }
                } // for loop
            }
            else
            {
                display_error_string("Error: disabling touch in EraseUpperHalfEEPROM");
            }

            EnableDisableTouch(true);
            return result;
        } // End of method


        // Enables or disables touch reporting on the controller.
        public static bool EnableDisableTouch(bool p_enable)
        {
            // Every touch-bracketed command goes through here. It drops the listen flag, resets
            // the link, sends code 18 to enable or 19 to disable, and expects that code echoed in
            // the 4-byte reply.
            bool result = false;
            byte[] read_data = new byte[48];
            string send_str = "";
            string read_data_str = "";

            byte[] read_cmd = new byte[8];
            read_cmd[0] = m_SYNC;
            read_cmd[1] = 0x01;

            // The link is reset before the request so a running report macro or leftover data does
            // not get mixed into the reply.
            Form1.m_listen_for_event_driven_data = false;
            Reset_PKSA();

            if (p_enable == true)
            {
                read_cmd[2] = ENABLE_TOUCH_CMD;
                display_status_string(false, Color.Blue, "Touch Enable cmd sent");
            }
            else
            {
                read_cmd[2] = DISABLE_TOUCH_CMD;
                display_status_string(false, Color.Blue, "Touch Disable cmd sent");
            }

            if (SendData(3, ref read_cmd, ref send_str))
            {
                if (ReadData(4, ref read_data, ref read_data_str, true))
                {
                    // The echo is compared with the code just sent, so a reply to the opposite
                    // request fails.
                    if ((read_data[0] == m_SYNC) && (read_data[2] == m_SUCCESS) && (read_data[3] == read_cmd[2]))
                    {
                        // Yeah!
                        result = true;
                    }
                    else
                    {
                        display_error_string("Error: data mismatch in EnableDisableTouch");
                    }
                }
                else
                {
                    display_error_string("Error: reading data in EnableDisableTouch");
                }
            }
            else
            {
                display_error_string("Error: sending data in EnableDisableTouch");
            }

            // The follow-up depends only on the request, not on its outcome. Enabling restarts the
            // report macro, which sets the listen flag back to true. Disabling waits 200 ms before
            // the caller's next request.
            if (read_cmd[2] == ENABLE_TOUCH_CMD)
            {
                turn_on_read_report_script_macro();
            }
            else
            {
                Thread.Sleep(200);
            }

            return result;
        } // End of method
        
        #endregion
        
        #region UTILITY_METHODS - FUNCTIONS ORBITING THE CMD METHODS
        // Returns the name of the corresponding AR1000 register.
        public static string name_of_register(byte p_address)
        {
            // Maps offsets 1 to 15 and 17 to 21 to display names. Offsets 0 and 16, and any value
            // not listed, give an empty string, which WriteRegister then logs as a blank name.
            string reg_name = "";

            switch (p_address)
            {
                case AR1000_APF: reg_name = "AccuracyFilterFast"; break;
                case AR1000_ASF: reg_name = "AccuracyFilterSlow"; break;
                case AR1000_CAL_INSET: reg_name = "CalibrationInset"; break;
                case AR1000_PENDELAY: reg_name = "PenStateReportDelay"; break;
                case AR1000_PENUPDELAY: reg_name = "PenUpDelay"; break;
                case AR1000_SAMPLINGFAST: reg_name = "SamplingFast"; break;
                case AR1000_SAMPLINGSLOW: reg_name = "SamplingSlow"; break;
                case AR1000_SF: reg_name = "SensitivityFilter"; break;
                case AR1000_SLEEPDELAY: reg_name = "SleepDelay"; break;
                case AR1000_SPEEDTHRESHOLD: reg_name = "SpeedThreshold"; break;
                case AR1000_TOUCHMODE: reg_name = "TouchMode"; break;
                case AR1000_TOUCHOPTIONS: reg_name = "TouchOptions"; break;
                case AR1000_TOUCHREPORTDELAY: reg_name = "TouchReportDelay"; break;
                case AR1000_TOUCHTHRESHOLD: reg_name = "TouchThreshold"; break;
                case AR1000_QUANTIZE: reg_name = "QuickChargeRiseTime"; break;
                case AR1000_RISETIMEMODIFY: reg_name = "RiseTimeModify"; break;
                case AR1000_RISETIMEDEFAULT: reg_name = "RiseTimeDefault"; break;
                case AR1000_DITHER: reg_name = "Dither"; break;
                case AR1000_STATUS: reg_name = "Status"; break;
                case AR1000_DEBUG: reg_name = "Debug"; break;
            }

            // Callers get the empty string rather than null for an unknown offset.
            return reg_name;
        } // End of method


        // Reads the firmware version from the PICkit status packet.
        public static bool return_fw_version(ref ushort p_version, ref string p_str_fw_ver)
        {
            // Takes the version from the PICkitS status packet, little-endian in bytes [3] and
            // [4]. For example, [3]=0x02 and [4]=0x01 give 0x0102 and the text "0x0102". Both refs
            // stay unchanged when the packet cannot be read.
            bool result = false;
            byte[] read_data = new byte[65];
            try
            {
                // The 65-byte buffer is passed to Basic.Get_Status_Packet to be filled.
                if (Basic.Get_Status_Packet(ref read_data) == true)
                {
                    // Yeah!
                    p_version = (ushort)((read_data[4] << 8) + (read_data[3]));
                    p_str_fw_ver = String.Format("0x{0:X4}", p_version);
                    result = true;
                }
            }
            catch // Display communication error boilerplate.
            {
                display_generic_pksa_comm_error_msg();
            }

            return result;
        } // End of method
        #endregion

        #region MISC_METHODS - MAKES LIFE EASIER

        // Reads the PICkitS.dll file's version info fields. Returns false if the file doesn't exist.
        public static bool get_PickitS_info(ref string p_version, ref FileVersionInfo p_fversioninfo)
        {
            // Looks for PICkitS.dll in the application's startup folder. If the file is missing,
            // both refs are left unchanged and false is returned without a message.
            bool result = false;

            try
            {
                FileVersionInfo myFileVersionInfo;
                string tempString = Application.StartupPath;
                tempString = Path.Combine(tempString, "PICkitS.dll");
                // Only the file's presence is checked before reading its version resource.
                if (File.Exists(tempString) == true)
                {
                    result = true;
                    myFileVersionInfo = FileVersionInfo.GetVersionInfo(tempString);
                    p_fversioninfo = myFileVersionInfo;
                    p_version = myFileVersionInfo.FileVersion;
                    myFileVersionInfo = null;
                }
            }
            catch
            {
                display_error_string("Error: trying to read PICkitS.dll information.");
            }

            return result;
        } // End of method


        // Reads the Tub.dll file's version info fields.
        public static bool get_TUBDll_info(ref string p_version, ref FileVersionInfo p_fversioninfo)
        {
            // Uses the same lookup and results as get_PickitS_info, for Tub.dll.
            bool result = false;

            try
            {
                FileVersionInfo myFileVersionInfo;
                string tempString = Application.StartupPath;
                tempString = Path.Combine(tempString, "Tub.dll");
                if (File.Exists(tempString) == true)
                {
                    result = true;
                    myFileVersionInfo = FileVersionInfo.GetVersionInfo(tempString);
                    p_fversioninfo = myFileVersionInfo;
                    p_version = myFileVersionInfo.FileVersion;
                    myFileVersionInfo = null;
                }
            }
            catch
            {
                display_error_string("Error: trying to read Tub.dll information.");
            }

            return result;
        } // End of method
        
        
        // Reads the GUI file's version info fields
        public static bool get_GUI_info(ref string p_version)
        {
            // Uses the same lookup for ARConfigurationUtility.exe and returns only the version
            // text.
            bool result = false;

            try
            {
                FileVersionInfo myFileVersionInfo;
                string tempString = Application.StartupPath;
                tempString = Path.Combine(tempString, "ARConfigurationUtility.exe");
                if (File.Exists(tempString) == true)
                {
                    result = true;
                    myFileVersionInfo = FileVersionInfo.GetVersionInfo(tempString);
                    p_version = myFileVersionInfo.FileVersion;
                    myFileVersionInfo = null;
                }
            }
            catch
            {
                display_error_string("Error: trying to read AR1000 information.");
            }

            return result;
        } // End of method


        // parse_file_into_eeprom_array - Attempts to open a PKSA EEPROM file and read the bytes into the in-application EEPROM byte buffer.
        public static bool parse_file_into_eeprom_array(string p_file_name)
        {
            // Fills Form1.m_EEPROM_ARRAY from a text file of hex byte tokens separated by spaces,
            // commas or tabs, over any number of lines. For example, the line "FF, 0A\t1" stores
            // 0xFF, 0x0A and 0x01 at the next three indices. A missing file returns false without
            // a message.
            string tempstring = "";
            int line_data_index = 0;
            int tmp_index_EEPROM = 0;
            bool result = false;

            if (File.Exists(p_file_name) == true)
            {
                // These characters may be used in our file for delimitation.
                string delimitation_chars = " ,\t";
                // Splitting with RemoveEmptyEntries turns repeated separators, such as ", "
                // between values, into a single break.
                char[] delimitation_chars_a = delimitation_chars.ToCharArray();

                try
                {
                    StreamReader reader = File.OpenText(p_file_name);

                    while (reader.Peek() >= 0)
                    {
                        tempstring = reader.ReadLine();
                        line_data_index = 0;
                        // Clean the strings up a bit
                        string[] ebooty_array = tempstring.Split(delimitation_chars_a, StringSplitOptions.RemoveEmptyEntries);

                        while (line_data_index < ebooty_array.Length)
                        {
                            // Tokens past the 256th are skipped. Entries the file does not reach
                            // keep their previous values.
                            if ((ebooty_array[line_data_index] != "") && (tmp_index_EEPROM < 256))
                            {
                                // Each token is read as base 16. A token above FF or with a
                                // non-hex character throws and ends the parse.
                                Form1.m_EEPROM_ARRAY[tmp_index_EEPROM++] = Convert.ToByte(ebooty_array[line_data_index], 16);
                            }
                            line_data_index += 1;
                        }

                    }
                    reader.Close();
                    // true means the whole file was read, not that 256 bytes were found.
                    result = true;
                }
                catch (Exception e)
                {
                    // The bytes stored before a bad token stay in the array, so a failed parse can
                    // leave it partly overwritten.
                    tempstring = String.Format("Error: '{0}' trying to open file '{1}'.", e, p_file_name);
                    display_error_string(tempstring);
                }
            }

            return result;
        } // End of method
        #endregion

        #endregion
    } // End of class
} // End of namespace
