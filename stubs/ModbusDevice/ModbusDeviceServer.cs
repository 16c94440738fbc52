// A stand-in for a Modbus field device, for running the player here: it answers Modbus TCP and
// Modbus RTU requests for functions 01-06, 0F and 10 from 65536 coils and 65536 holding
// registers kept in memory. Written from the protocol; it is not a full slave implementation.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ModbusDevice
{
    /// <summary>
    /// Serves one memory image on TCP (127.0.0.1:TcpPort, when TcpPort is not 0) and/or RTU
    /// (the serial device SerialPath, when set), answering any slave/unit address. Input status
    /// (02) mirrors the coils and input registers (04) mirror the holding registers.
    /// </summary>
    public class ModbusDeviceServer
    {
        public readonly bool[] Coils = new bool[65536];
        public readonly ushort[] Registers = new ushort[65536];

        public int TcpPort;
        public string SerialPath;
        public int Baudrate = 38400;
        /// <summary>
        /// Where each write is reported ("write register 3 = 1234"); null keeps it quiet.
        /// </summary>
        public TextWriter Log = Console.Out;

        private volatile bool Running;
        private TcpListener Listener;
        private SerialPort Port;
        private Stream SerialIn;
        private Stream SerialOut;
        private readonly BlockingCollection<byte> SerialBytes = new BlockingCollection<byte>();
        private readonly List<TcpClient> Clients = new List<TcpClient>();
        private readonly List<Thread> Threads = new List<Thread>();

        public ModbusDeviceServer(int tcpPort = 502, string serialPath = null)
        {
            TcpPort = tcpPort;
            SerialPath = serialPath;
        }

        public void Start()
        {
            Running = true;
            if (TcpPort != 0)
            {
                Listener = new TcpListener(IPAddress.Loopback, TcpPort);
                Listener.Start();
                Spawn(AcceptLoop);
            }
            if (SerialPath != null)
            {
                OpenSerial();
                Spawn(SerialReader);
                Spawn(SerialLoop);
            }
        }

        public void Stop()
        {
            Running = false;
            if (Listener != null) { Listener.Stop(); Listener = null; }
            lock (Clients)
            {
                foreach (TcpClient client in Clients) { client.Close(); }
                Clients.Clear();
            }
            if (Port != null) { Port.Close(); Port = null; }
            if (SerialIn != null) { SerialIn.Dispose(); SerialOut.Dispose(); SerialIn = SerialOut = null; }
            foreach (Thread thread in Threads) { thread.Join(2000); }
            Threads.Clear();
        }

        private void Spawn(ThreadStart work)
        {
            Thread thread = new Thread(work);
            thread.IsBackground = true;
            thread.Start();
            Threads.Add(thread);
        }

        // ---- TCP: MBAP header (transaction id, protocol 0, length, unit id), then the PDU ----

        private void AcceptLoop()
        {
            TcpListener listener = Listener;
            while (Running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (Clients) { Clients.Add(client); }
                Thread thread = new Thread(() => ServeClient(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void ServeClient(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] header = new byte[7];
                while (Running && ReadAll(stream, header))
                {
                    int length = (header[4] << 8) | header[5];
                    if (header[2] != 0 || header[3] != 0 || length < 2 || length > 254) { break; }
                    byte[] pdu = new byte[length - 1];
                    if (!ReadAll(stream, pdu)) { break; }
                    byte[] answer = Answer(pdu);
                    byte[] frame = new byte[7 + answer.Length];
                    Array.Copy(header, frame, 4);
                    frame[4] = (byte)((answer.Length + 1) >> 8);
                    frame[5] = (byte)(answer.Length + 1);
                    frame[6] = header[6];
                    Array.Copy(answer, 0, frame, 7, answer.Length);
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception)
            {
            }
            lock (Clients) { Clients.Remove(client); }
            client.Close();
        }

        private static bool ReadAll(Stream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0) { return false; }
                offset += read;
            }
            return true;
        }

        // ---- RTU: slave address, PDU, CRC-16/Modbus (low byte first) ----

        /// <summary>
        /// SerialPort first. Mono's SerialPort won't open a pseudo-terminal (its modem-line ioctl
        /// fails with "Inappropriate ioctl for device"), so a path it refuses is opened as a plain
        /// file instead, which is all a socat pty needs.
        /// </summary>
        private void OpenSerial()
        {
            try
            {
                Port = new SerialPort(SerialPath, Baudrate, Parity.None, 8, StopBits.One);
                Port.ReadTimeout = 200;
                Port.Open();
                SerialIn = SerialOut = Port.BaseStream;
            }
            catch (IOException)
            {
                Port.Dispose();
                Port = null;
                SerialIn = new FileStream(SerialPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                SerialOut = new FileStream(SerialPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            }
        }

        /// <summary>
        /// Moves incoming bytes into SerialBytes, so the frame reader can wait with a time-out
        /// whatever the stream is.
        /// </summary>
        private void SerialReader()
        {
            byte[] buffer = new byte[256];
            while (Running)
            {
                try
                {
                    int read = SerialIn.Read(buffer, 0, buffer.Length);
                    if (read <= 0) { Thread.Sleep(20); continue; }
                    for (int i = 0; i < read; i++) { SerialBytes.Add(buffer[i]); }
                }
                catch (TimeoutException)
                {
                }
                catch (Exception e)
                {
                    if (!Running) { return; }
                    Report("serial error: " + e.Message);
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Frames are delimited by their function's known length; a frame cut short by a pause
        /// longer than 200 ms is dropped.
        /// </summary>
        private void SerialLoop()
        {
            List<byte> frame = new List<byte>();
            while (Running)
            {
                frame.Clear();
                if (!ReadSerial(frame, 2)) { continue; }
                byte function = frame[1];
                bool complete;
                if (function >= 0x01 && function <= 0x06)
                {
                    complete = ReadSerial(frame, 4 + 2);
                }
                else if (function == 0x0F || function == 0x10)
                {
                    complete = ReadSerial(frame, 5) && ReadSerial(frame, frame[6] + 2);
                }
                else
                {
                    // The length of an unknown function's frame isn't known: take what comes
                    // until the line goes quiet.
                    while (ReadSerial(frame, 1)) { }
                    complete = true;
                }
                byte[] bytes = frame.ToArray();
                if (!complete || bytes.Length < 4) { continue; }
                ushort crc = Crc16(bytes, bytes.Length - 2);
                if (bytes[bytes.Length - 2] != (byte)crc || bytes[bytes.Length - 1] != (byte)(crc >> 8))
                {
                    // A slave stays silent on a damaged frame; what follows it is dropped too.
                    byte dropped;
                    while (SerialBytes.TryTake(out dropped, 50)) { }
                    continue;
                }
                byte[] pdu = new byte[bytes.Length - 3];
                Array.Copy(bytes, 1, pdu, 0, pdu.Length);
                byte[] answer = Answer(pdu);
                byte[] reply = new byte[answer.Length + 3];
                reply[0] = bytes[0];
                Array.Copy(answer, 0, reply, 1, answer.Length);
                ushort replyCrc = Crc16(reply, reply.Length - 2);
                reply[reply.Length - 2] = (byte)replyCrc;
                reply[reply.Length - 1] = (byte)(replyCrc >> 8);
                try
                {
                    SerialOut.Write(reply, 0, reply.Length);
                    SerialOut.Flush();
                }
                catch (Exception e)
                {
                    if (!Running) { return; }
                    Report("serial error: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Appends count bytes; false when the line stays quiet for 200 ms first.
        /// </summary>
        private bool ReadSerial(List<byte> frame, int count)
        {
            for (int i = 0; i < count; i++)
            {
                byte next;
                if (!SerialBytes.TryTake(out next, 200)) { return false; }
                frame.Add(next);
            }
            return true;
        }

        private static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        // ---- The PDU itself ----

        /// <summary>
        /// The answer PDU to a request PDU: data for a read, an echo of address and value or
        /// quantity for a write, or function|0x80 and an exception code (1 illegal function,
        /// 2 illegal data address, 3 illegal data value).
        /// </summary>
        public byte[] Answer(byte[] pdu)
        {
            byte function = pdu[0];
            if (function != 0x01 && function != 0x02 && function != 0x03 && function != 0x04
                && function != 0x05 && function != 0x06 && function != 0x0F && function != 0x10)
            {
                return Error(function, 1);
            }
            if (pdu.Length < 5) { return Error(function, 3); }
            int start = (pdu[1] << 8) | pdu[2];
            int value = (pdu[3] << 8) | pdu[4];

            lock (Registers)
            {
                switch (function)
                {
                    case 0x01:
                    case 0x02:
                        {
                            if (value < 1 || value > 2000) { return Error(function, 3); }
                            if (start + value > 65536) { return Error(function, 2); }
                            byte[] answer = new byte[2 + (value + 7) / 8];
                            answer[0] = function;
                            answer[1] = (byte)(answer.Length - 2);
                            for (int i = 0; i < value; i++)
                            {
                                if (Coils[start + i]) { answer[2 + i / 8] |= (byte)(1 << (i % 8)); }
                            }
                            return answer;
                        }
                    case 0x03:
                    case 0x04:
                        {
                            if (value < 1 || value > 125) { return Error(function, 3); }
                            if (start + value > 65536) { return Error(function, 2); }
                            byte[] answer = new byte[2 + value * 2];
                            answer[0] = function;
                            answer[1] = (byte)(value * 2);
                            for (int i = 0; i < value; i++)
                            {
                                answer[2 + i * 2] = (byte)(Registers[start + i] >> 8);
                                answer[3 + i * 2] = (byte)Registers[start + i];
                            }
                            return answer;
                        }
                    case 0x05:
                        if (value != 0xFF00 && value != 0x0000) { return Error(function, 3); }
                        Coils[start] = value == 0xFF00;
                        Report("write coil " + start + " = " + (Coils[start] ? 1 : 0));
                        return Echo(pdu);
                    case 0x06:
                        Registers[start] = (ushort)value;
                        Report("write register " + start + " = " + value);
                        return Echo(pdu);
                    case 0x0F:
                        {
                            if (value < 1 || value > 1968 || pdu.Length < 6 || pdu[5] != (value + 7) / 8
                                || pdu.Length < 6 + pdu[5]) { return Error(function, 3); }
                            if (start + value > 65536) { return Error(function, 2); }
                            for (int i = 0; i < value; i++)
                            {
                                Coils[start + i] = (pdu[6 + i / 8] & (1 << (i % 8))) != 0;
                                Report("write coil " + (start + i) + " = " + (Coils[start + i] ? 1 : 0));
                            }
                            return Echo(pdu);
                        }
                    default: // 0x10
                        {
                            if (value < 1 || value > 123 || pdu.Length < 6 || pdu[5] != value * 2
                                || pdu.Length < 6 + pdu[5]) { return Error(function, 3); }
                            if (start + value > 65536) { return Error(function, 2); }
                            for (int i = 0; i < value; i++)
                            {
                                Registers[start + i] = (ushort)((pdu[6 + i * 2] << 8) | pdu[7 + i * 2]);
                                Report("write register " + (start + i) + " = " + Registers[start + i]);
                            }
                            return Echo(pdu);
                        }
                }
            }
        }

        /// <summary>
        /// The first five bytes of the request: function, address, value or quantity.
        /// </summary>
        private static byte[] Echo(byte[] pdu)
        {
            byte[] answer = new byte[5];
            Array.Copy(pdu, answer, 5);
            return answer;
        }

        private static byte[] Error(byte function, byte code)
        {
            return new byte[] { (byte)(function | 0x80), code };
        }

        private void Report(string line)
        {
            if (Log != null) { Log.WriteLine(line); }
        }
    }
}
