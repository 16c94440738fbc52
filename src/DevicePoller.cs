using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using Modbus.Device;

namespace DashSett
{
    /// <summary>
    /// Polls one IODevice over Modbus: values read from the device go to their tags through
    /// TagValueRead, and output variables send their tags' current values to the device.
    /// </summary>
    internal class DevicePoller
    {
        /// <summary>
        /// False until a poll succeeds, and false again after any failure.
        /// </summary>
        public volatile bool Connected;

        private readonly IODevice Device;
        private readonly List<TagHandler> TagHandlerList;
        private readonly Action<int, string> TagValueRead;

        private readonly object SyncRoot = new object();
        private readonly ManualResetEvent StopSignal = new ManualResetEvent(false);
        private Thread PollThread;
        private ModbusMaster Master;
        private byte SlaveAddress;

        /// <summary>
        /// TagValueRead(tagID, valueString) is called on the polling thread; marshalling onto the
        /// UI thread is the caller's business.
        /// </summary>
        public DevicePoller(IODevice Device, List<TagHandler> TagHandlerList, Action<int, string> TagValueRead)
        {
            this.Device = Device;
            this.TagHandlerList = TagHandlerList;
            this.TagValueRead = TagValueRead;
        }


        /// <summary>
        /// One polling cycle. Connects first if needed; any failure (no connection, a time-out, an
        /// exception answer) closes the connection and leaves Connected false, and the next call
        /// tries again. Nothing is thrown.
        /// </summary>
        public void PollOnce()
        {
            lock (SyncRoot)
            {
                try
                {
                    if (Master == null)
                    {
                        Connect();
                    }
                    if (Device.PullOnePack)
                    {
                        PollPack();
                    }
                    else
                    {
                        PollEachVar();
                    }
                    Connected = true;
                }
                catch (Exception)
                {
                    Connected = false;
                    Disconnect();
                }
            }
        }


        /// <summary>
        /// Starts a background thread calling PollOnce every Device.PullInterval ms until Stop.
        /// </summary>
        public void Start()
        {
            if (PollThread != null)
            {
                return;
            }
            StopSignal.Reset();
            PollThread = new Thread(PollLoop);
            PollThread.IsBackground = true;
            PollThread.Name = "DevicePoller " + Device.DeviceName;
            PollThread.Start();
        }


        /// <summary>
        /// Ends the polling thread, if started, and closes the connection.
        /// </summary>
        public void Stop()
        {
            Thread thread = PollThread;
            if (thread != null)
            {
                PollThread = null;
                StopSignal.Set();
                // A cycle is bounded by the connect and read time-outs, so this wait is short.
                thread.Join(3000);
            }
            lock (SyncRoot)
            {
                Disconnect();
                Connected = false;
            }
        }


        private void PollLoop()
        {
            do
            {
                PollOnce();
            }
            while (!StopSignal.WaitOne(Device.PullInterval > 0 ? Device.PullInterval : 100));
        }


        /// <summary>
        /// RTU: the serial port at 8N1 with 500 ms time-outs, slave address from DeviceAddress.
        /// TCP: DeviceAddress port 502 with a 1 s connect time-out, unit id 1.
        /// </summary>
        private void Connect()
        {
            if (Device.ProtocolType == PROTOCOLTYPE.MODBUSRTU)
            {
                byte slave = byte.Parse(Device.DeviceAddress.Trim());
                SerialPort port = new SerialPort(Device.DeviceComPort, Device.Baudrate, Parity.None, 8, StopBits.One);
                port.ReadTimeout = 500;
                port.WriteTimeout = 500;
                try
                {
                    port.Open();
                }
                catch
                {
                    port.Dispose();
                    throw;
                }
                SlaveAddress = slave;
                Master = new ModbusRtuMaster(port);
            }
            else
            {
                TcpClient client = new TcpClient();
                try
                {
                    if (!client.ConnectAsync(Device.DeviceAddress.Trim(), 502).Wait(1000))
                    {
                        throw new TimeoutException("No connection to " + Device.DeviceAddress);
                    }
                    client.ReceiveTimeout = 1000;
                    client.SendTimeout = 1000;
                    client.NoDelay = true;
                }
                catch
                {
                    client.Close();
                    throw;
                }
                SlaveAddress = 1;
                Master = new ModbusTcpMaster(client);
            }
        }


        private void Disconnect()
        {
            if (Master != null)
            {
                try
                {
                    Master.Dispose();
                }
                catch
                {
                }
                Master = null;
            }
        }


        /// <summary>
        /// Each variable on its own at StartAddress plus its register number: an input is read
        /// from holding register(s) or a coil, an output is written the same way.
        /// </summary>
        private void PollEachVar()
        {
            for (int i = 0; i < Device.DeviceVarList.Count; i++)
            {
                VarSpec spec = VarSpec.Parse(Device.DeviceVarList[i]);
                if (spec == null)
                {
                    continue;
                }
                ushort address = (ushort)(Device.StartAddress + spec.Register);
                if (spec.Output)
                {
                    ushort[] words = OutputWords(spec);
                    if (words == null)
                    {
                        continue;
                    }
                    if (spec.IsBit)
                    {
                        Master.WriteSingleCoil(SlaveAddress, address, words[0] != 0);
                    }
                    else if (words.Length == 1)
                    {
                        Master.WriteSingleRegister(SlaveAddress, address, words[0]);
                    }
                    else
                    {
                        Master.WriteMultipleRegisters(SlaveAddress, address, words);
                    }
                }
                else
                {
                    ushort[] items;
                    if (spec.IsBit)
                    {
                        items = new ushort[] { Master.ReadCoils(SlaveAddress, address, 1)[0] ? (ushort)1 : (ushort)0 };
                    }
                    else
                    {
                        items = Master.ReadHoldingRegisters(SlaveAddress, address, (ushort)spec.Words);
                    }
                    Deliver(spec, items, 0);
                }
            }
        }


        /// <summary>
        /// One request with Device.Command for NumOfRegisters items from StartAddress. Coils are
        /// handled as items 0/1, so every variable works on a plain block of 16-bit items.
        /// </summary>
        private void PollPack()
        {
            ushort start = Device.StartAddress;
            ushort count = Device.NumOfRegisters;
            ushort[] items;
            switch (Device.Command)
            {
                case "(0x01) Read Coil Status":
                    items = BitsToItems(Master.ReadCoils(SlaveAddress, start, count));
                    break;
                case "(0x02) Read Input Status":
                    items = BitsToItems(Master.ReadInputs(SlaveAddress, start, count));
                    break;
                case "(0x03) Read Holding Registers":
                    items = Master.ReadHoldingRegisters(SlaveAddress, start, count);
                    break;
                case "(0x04) Read Input Registers":
                    items = Master.ReadInputRegisters(SlaveAddress, start, count);
                    break;
                case "(0x05) Write Single Coil":
                    Master.WriteSingleCoil(SlaveAddress, start, BuildBlock(1)[0] != 0);
                    return;
                case "(0x06) Write Single Register":
                    Master.WriteSingleRegister(SlaveAddress, start, BuildBlock(1)[0]);
                    return;
                case "(0x0F) Write Multiple Coils":
                    Master.WriteMultipleCoils(SlaveAddress, start, ItemsToBits(BuildBlock(count)));
                    return;
                case "(0x10) Write Multiple Registers":
                    Master.WriteMultipleRegisters(SlaveAddress, start, BuildBlock(count));
                    return;
                default:
                    throw new InvalidOperationException("Unknown Modbus command " + Device.Command);
            }

            for (int i = 0; i < Device.DeviceVarList.Count; i++)
            {
                VarSpec spec = VarSpec.Parse(Device.DeviceVarList[i]);
                if (spec != null && spec.Register >= 0 && spec.Register + spec.Words <= items.Length)
                {
                    Deliver(spec, items, spec.Register);
                }
            }
        }


        /// <summary>
        /// A block of Length items (at least one) holding each chained variable's tag value at its
        /// register number; items no variable covers stay 0.
        /// </summary>
        private ushort[] BuildBlock(int Length)
        {
            ushort[] block = new ushort[Math.Max(Length, 1)];
            for (int i = 0; i < Device.DeviceVarList.Count; i++)
            {
                VarSpec spec = VarSpec.Parse(Device.DeviceVarList[i]);
                if (spec == null || spec.Register < 0 || spec.Register + spec.Words > block.Length)
                {
                    continue;
                }
                ushort[] words = OutputWords(spec);
                if (words != null)
                {
                    Array.Copy(words, 0, block, spec.Register, words.Length);
                }
            }
            return block;
        }


        private static ushort[] BitsToItems(bool[] Bits)
        {
            ushort[] items = new ushort[Bits.Length];
            for (int i = 0; i < Bits.Length; i++)
            {
                items[i] = Bits[i] ? (ushort)1 : (ushort)0;
            }
            return items;
        }


        private static bool[] ItemsToBits(ushort[] Items)
        {
            bool[] bits = new bool[Items.Length];
            for (int i = 0; i < Items.Length; i++)
            {
                bits[i] = Items[i] != 0;
            }
            return bits;
        }


        /// <summary>
        /// Decodes the variable's item(s) at Index, scales to the tag range and passes the text
        /// the tag's type wants to TagValueRead.
        /// </summary>
        private void Deliver(VarSpec Spec, ushort[] Items, int Index)
        {
            double value = Spec.ToTag(Spec.Decode(Items, Index));
            TagHandler handler = FindHandler(Spec.TagID);
            string text = TagText(value, Spec, handler == null ? TypeTagEn.String : handler.CurrentTag.TypeTag);
            if (TagValueRead != null)
            {
                // A failing receiver is not a device failure, so it doesn't drop the connection.
                try
                {
                    TagValueRead(Spec.TagID, text);
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// The register words for an output variable from its tag's CurrentValue, or null when the
        /// tag isn't found or its value isn't a number.
        /// </summary>
        private ushort[] OutputWords(VarSpec Spec)
        {
            TagHandler handler = FindHandler(Spec.TagID);
            double value;
            if (handler == null || !ParseNumber(handler.CurrentValue, out value))
            {
                return null;
            }
            return Spec.Encode(Spec.ToRaw(value));
        }


        private TagHandler FindHandler(int TagID)
        {
            string id = TagID.ToString(CultureInfo.InvariantCulture);
            for (int i = 0; i < TagHandlerList.Count; i++)
            {
                TagHandler handler = TagHandlerList[i];
                if (handler != null && handler.CurrentTag != null && handler.CurrentTag.TagParametrValue.Count > 0
                    && handler.CurrentTag.TagParametrValue[0].ToString() == id)
                {
                    return handler;
                }
            }
            return null;
        }


        /// <summary>
        /// Bool "1"/"0" (non-zero is "1"), Int a rounded whole number, Float in invariant culture,
        /// String the number's text. A float representation keeps single precision in the text,
        /// so 12.3 reads as "12.3" rather than its double expansion.
        /// </summary>
        private static string TagText(double Value, VarSpec Spec, TypeTagEn TypeTag)
        {
            switch (TypeTag)
            {
                case TypeTagEn.Bool:
                    return Value != 0 && !double.IsNaN(Value) ? "1" : "0";
                case TypeTagEn.Int:
                    return ((long)Clamp(Math.Round(Value, MidpointRounding.AwayFromZero), long.MinValue, long.MaxValue)).ToString(CultureInfo.InvariantCulture);
                case TypeTagEn.Float:
                    return ((float)Value).ToString(CultureInfo.InvariantCulture);
                default:
                    if (Spec.Representation == "float [32]")
                    {
                        return ((float)Value).ToString(CultureInfo.InvariantCulture);
                    }
                    return Value.ToString(CultureInfo.InvariantCulture);
            }
        }


        /// <summary>
        /// Invariant culture, with a decimal comma taken as a point; "true"/"false" read as 1/0.
        /// Text such as "1,2*10^(−38)" is not a number.
        /// </summary>
        private static bool ParseNumber(object Text, out double Value)
        {
            Value = 0;
            if (Text == null)
            {
                return false;
            }
            string text = Text.ToString().Trim();
            if (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase))
            {
                Value = 1;
                return true;
            }
            if (string.Equals(text, "false", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out Value);
        }


        /// <summary>
        /// NaN becomes 0.
        /// </summary>
        private static double Clamp(double Value, double Min, double Max)
        {
            if (double.IsNaN(Value))
            {
                return 0;
            }
            return Math.Max(Min, Math.Min(Max, Value));
        }


        /// <summary>
        /// A chained variable's settings parsed from DeviceVar.ParametrValue: 0 tag ID, 1 register
        /// number, 3 IO type, 4 representation, 5 byte order, 6-7 raw range, 8-9 tag range.
        /// </summary>
        private class VarSpec
        {
            public int TagID;
            public int Register;
            public bool Output;
            public string Representation;
            public bool IsBit;
            /// <summary>
            /// Registers taken: 2 for 32-bit representations, else 1.
            /// </summary>
            public int Words;
            /// <summary>
            /// For each wire byte (register n high, n low, n+1 high, n+1 low) its significance,
            /// 0 for A (the most significant).
            /// </summary>
            public int[] Significance;
            public double RawMin, RawMax, TagMin, TagMax;
            public bool Scaled;

            /// <summary>
            /// Null when the tag ID, register number or representation is unusable; such a
            /// variable is skipped.
            /// </summary>
            public static VarSpec Parse(DeviceVar Var)
            {
                try
                {
                    VarSpec spec = new VarSpec();
                    spec.TagID = int.Parse(Var.ParametrValue[0].ToString());
                    spec.Register = int.Parse(Var.ParametrValue[1].ToString());
                    spec.Output = Var.ParametrValue[3].ToString() == "Output";
                    spec.Representation = Var.ParametrValue[4].ToString();
                    switch (spec.Representation)
                    {
                        case "bit [1]":
                            spec.IsBit = true;
                            spec.Words = 1;
                            break;
                        case "uint [16]":
                        case "int [16]":
                            spec.Words = 1;
                            break;
                        case "uint [32]":
                        case "int [32]":
                        case "float [32]":
                            spec.Words = 2;
                            break;
                        default:
                            return null;
                    }
                    spec.Significance = ParseByteOrder(Var.ParametrValue[5].ToString(), spec.Words * 2);
                    spec.Scaled = ParseNumber(Var.ParametrValue[6], out spec.RawMin)
                        & ParseNumber(Var.ParametrValue[7], out spec.RawMax)
                        & ParseNumber(Var.ParametrValue[8], out spec.TagMin)
                        & ParseNumber(Var.ParametrValue[9], out spec.TagMax);
                    return spec;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            /// <summary>
            /// "B:A" gives {1, 0}: the register's high byte is the less significant one. An order
            /// that doesn't fit the size (or is missing) falls back to A first.
            /// </summary>
            private static int[] ParseByteOrder(string Order, int Bytes)
            {
                string letters = Order.Replace(":", "").Trim();
                int[] significance = new int[Bytes];
                bool[] seen = new bool[Bytes];
                bool valid = letters.Length == Bytes;
                for (int i = 0; valid && i < Bytes; i++)
                {
                    int s = letters[i] - 'A';
                    valid = s >= 0 && s < Bytes && !seen[s];
                    if (valid)
                    {
                        seen[s] = true;
                        significance[i] = s;
                    }
                }
                for (int i = 0; !valid && i < Bytes; i++)
                {
                    significance[i] = i;
                }
                return significance;
            }

            /// <summary>
            /// Raw range to tag range, linearly; unscaled when a range isn't numeric or is empty.
            /// </summary>
            public double ToTag(double Raw)
            {
                if (!Scaled || RawMax == RawMin)
                {
                    return Raw;
                }
                return TagMin + (Raw - RawMin) * (TagMax - TagMin) / (RawMax - RawMin);
            }

            public double ToRaw(double Value)
            {
                if (!Scaled || TagMax == TagMin)
                {
                    return Value;
                }
                return RawMin + (Value - TagMin) * (RawMax - RawMin) / (TagMax - TagMin);
            }

            /// <summary>
            /// The raw number held by the item(s) at Index, the bytes put together by the byte
            /// order.
            /// </summary>
            public double Decode(ushort[] Items, int Index)
            {
                if (IsBit)
                {
                    return Items[Index] != 0 ? 1 : 0;
                }
                int bytes = Words * 2;
                uint bits = 0;
                for (int i = 0; i < bytes; i++)
                {
                    ushort item = Items[Index + i / 2];
                    uint wireByte = (uint)(i % 2 == 0 ? item >> 8 : item & 0xFF);
                    bits |= wireByte << (8 * (bytes - 1 - Significance[i]));
                }
                switch (Representation)
                {
                    case "int [16]":
                        return (short)(ushort)bits;
                    case "int [32]":
                        return unchecked((int)bits);
                    case "float [32]":
                        return BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
                    default:
                        return bits;
                }
            }

            /// <summary>
            /// The raw number rounded and clamped into the representation, split into register
            /// words by the byte order.
            /// </summary>
            public ushort[] Encode(double Raw)
            {
                if (IsBit)
                {
                    return new ushort[] { Clamp(Raw, double.MinValue, double.MaxValue) != 0 ? (ushort)1 : (ushort)0 };
                }
                double whole = Math.Round(Raw, MidpointRounding.AwayFromZero);
                uint bits;
                switch (Representation)
                {
                    case "uint [16]":
                        bits = (uint)Clamp(whole, 0, ushort.MaxValue);
                        break;
                    case "int [16]":
                        bits = (ushort)(short)Clamp(whole, short.MinValue, short.MaxValue);
                        break;
                    case "uint [32]":
                        bits = (uint)Clamp(whole, 0, uint.MaxValue);
                        break;
                    case "int [32]":
                        bits = unchecked((uint)(int)Clamp(whole, int.MinValue, int.MaxValue));
                        break;
                    default:
                        bits = BitConverter.ToUInt32(BitConverter.GetBytes((float)Raw), 0);
                        break;
                }
                int bytes = Words * 2;
                ushort[] words = new ushort[Words];
                for (int i = 0; i < bytes; i++)
                {
                    uint wireByte = (bits >> (8 * (bytes - 1 - Significance[i]))) & 0xFF;
                    words[i / 2] |= (ushort)(i % 2 == 0 ? wireByte << 8 : wireByte);
                }
                return words;
            }
        }
    }
}
