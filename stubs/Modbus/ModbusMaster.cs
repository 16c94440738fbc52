// Replaces a Modbus library that can't be had here (no Modbus package is served), so this small
// master was written from the Modbus application protocol: the request/answer PDUs of functions
// 01-06, 0F and 10. The transports (RTU framing, TCP MBAP header) are in the two files beside it.
using System;
using System.IO;

namespace Modbus.Device
{
    /// <summary>
    /// An exception answer from a slave: the function code came back with 0x80 set, followed by
    /// an exception code (1 illegal function, 2 illegal data address, 3 illegal data value, ...).
    /// </summary>
    public class ModbusException : Exception
    {
        public readonly byte FunctionCode;
        public readonly byte ExceptionCode;

        public ModbusException(byte functionCode, byte exceptionCode)
            : base("Modbus exception answer to function 0x" + functionCode.ToString("X2") + ": code " + exceptionCode)
        {
            FunctionCode = functionCode;
            ExceptionCode = exceptionCode;
        }
    }

    /// <summary>
    /// Builds the request PDU (function code and data) for each function, hands it to the
    /// transport, and decodes the answer PDU. Disposing closes the transport's port or connection.
    /// </summary>
    public abstract class ModbusMaster : IDisposable
    {
        /// <summary>
        /// Sends one request PDU to a slave and returns the answer PDU (function code first).
        /// answerLength is the length of a normal answer PDU; an exception answer is 2 bytes.
        /// </summary>
        protected abstract byte[] Transact(byte slaveAddress, byte[] request, int answerLength);

        public abstract void Dispose();

        public bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(0x01, slaveAddress, startAddress, numberOfPoints);
        }

        public bool[] ReadInputs(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(0x02, slaveAddress, startAddress, numberOfPoints);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadWords(0x03, slaveAddress, startAddress, numberOfPoints);
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadWords(0x04, slaveAddress, startAddress, numberOfPoints);
        }

        public void WriteSingleCoil(byte slaveAddress, ushort coilAddress, bool value)
        {
            // A coil is switched on by 0xFF00 and off by 0x0000; the answer echoes the request.
            Call(slaveAddress, Request(0x05, coilAddress, value ? (ushort)0xFF00 : (ushort)0x0000, 0), 5);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Call(slaveAddress, Request(0x06, registerAddress, value, 0), 5);
        }

        public void WriteMultipleCoils(byte slaveAddress, ushort startAddress, bool[] data)
        {
            CheckCount(data.Length, 1968);
            int byteCount = (data.Length + 7) / 8;
            byte[] request = Request(0x0F, startAddress, (ushort)data.Length, 1 + byteCount);
            request[5] = (byte)byteCount;
            // Bits are packed least significant first: coil startAddress is bit 0 of byte 0.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i]) { request[6 + i / 8] |= (byte)(1 << (i % 8)); }
            }
            Call(slaveAddress, request, 5);
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            CheckCount(data.Length, 123);
            byte[] request = Request(0x10, startAddress, (ushort)data.Length, 1 + data.Length * 2);
            request[5] = (byte)(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                request[6 + i * 2] = (byte)(data[i] >> 8);
                request[7 + i * 2] = (byte)data[i];
            }
            Call(slaveAddress, request, 5);
        }

        private bool[] ReadBits(byte function, byte slaveAddress, ushort startAddress, ushort count)
        {
            CheckCount(count, 2000);
            int byteCount = (count + 7) / 8;
            byte[] answer = Call(slaveAddress, Request(function, startAddress, count, 0), 2 + byteCount);
            bool[] bits = new bool[count];
            for (int i = 0; i < count; i++)
            {
                bits[i] = (answer[2 + i / 8] & (1 << (i % 8))) != 0;
            }
            return bits;
        }

        private ushort[] ReadWords(byte function, byte slaveAddress, ushort startAddress, ushort count)
        {
            CheckCount(count, 125);
            byte[] answer = Call(slaveAddress, Request(function, startAddress, count, 0), 2 + count * 2);
            ushort[] words = new ushort[count];
            for (int i = 0; i < count; i++)
            {
                words[i] = (ushort)((answer[2 + i * 2] << 8) | answer[3 + i * 2]);
            }
            return words;
        }

        /// <summary>
        /// Function code, two big-endian 16-bit fields, then extra zeroed bytes for the caller.
        /// </summary>
        private static byte[] Request(byte function, ushort first, ushort second, int extra)
        {
            byte[] request = new byte[5 + extra];
            request[0] = function;
            request[1] = (byte)(first >> 8);
            request[2] = (byte)first;
            request[3] = (byte)(second >> 8);
            request[4] = (byte)second;
            return request;
        }

        private byte[] Call(byte slaveAddress, byte[] request, int answerLength)
        {
            byte[] answer = Transact(slaveAddress, request, answerLength);
            if (answer.Length == 2 && answer[0] == (request[0] | 0x80))
            {
                throw new ModbusException(request[0], answer[1]);
            }
            if (answer.Length != answerLength || answer[0] != request[0])
            {
                throw new IOException("Unexpected Modbus answer to function 0x" + request[0].ToString("X2"));
            }
            // A read answer's byte count must match what was asked for.
            if (request[0] <= 0x04 && answer[1] != answerLength - 2)
            {
                throw new IOException("Wrong byte count in Modbus answer");
            }
            return answer;
        }

        private static void CheckCount(int count, int max)
        {
            if (count < 1 || count > max)
            {
                throw new ArgumentOutOfRangeException("count", "Modbus allows 1 to " + max + " items here");
            }
        }
    }
}
