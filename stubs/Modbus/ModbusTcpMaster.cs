// Replaces a Modbus library that can't be had here (no Modbus package is served): Modbus TCP
// framing, written from the protocol (MBAP header: transaction id, protocol 0, length, unit id).
using System;
using System.IO;
using System.Net.Sockets;

namespace Modbus.Device
{
    /// <summary>
    /// Each request gets the next transaction id, and the answer must carry it back. The client's
    /// ReceiveTimeout bounds each wait; running out raises TimeoutException.
    /// </summary>
    public class ModbusTcpMaster : ModbusMaster
    {
        private readonly TcpClient Client;
        private ushort TransactionId;

        public ModbusTcpMaster(TcpClient client)
        {
            Client = client;
        }

        protected override byte[] Transact(byte slaveAddress, byte[] request, int answerLength)
        {
            NetworkStream stream = Client.GetStream();
            TransactionId++;

            byte[] frame = new byte[7 + request.Length];
            frame[0] = (byte)(TransactionId >> 8);
            frame[1] = (byte)TransactionId;
            // Bytes 2-3: protocol id 0. Bytes 4-5: length of what follows (unit id and PDU).
            frame[4] = (byte)((request.Length + 1) >> 8);
            frame[5] = (byte)(request.Length + 1);
            frame[6] = slaveAddress;
            Array.Copy(request, 0, frame, 7, request.Length);
            stream.Write(frame, 0, frame.Length);

            byte[] header = new byte[7];
            ReadExactly(stream, header);
            int length = (header[4] << 8) | header[5];
            if (((header[0] << 8) | header[1]) != TransactionId || header[2] != 0 || header[3] != 0
                || length < 2 || length > 254)
            {
                throw new IOException("Unexpected Modbus TCP header");
            }
            byte[] pdu = new byte[length - 1];
            ReadExactly(stream, pdu);
            return pdu;
        }

        public override void Dispose()
        {
            Client.Close();
        }

        private static void ReadExactly(NetworkStream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read;
                try
                {
                    read = stream.Read(buffer, offset, buffer.Length - offset);
                }
                catch (IOException e)
                {
                    SocketException socketError = e.InnerException as SocketException;
                    if (socketError != null && socketError.SocketErrorCode == SocketError.TimedOut)
                    {
                        throw new TimeoutException("No Modbus TCP answer", e);
                    }
                    throw;
                }
                if (read == 0) { throw new IOException("Modbus TCP connection closed"); }
                offset += read;
            }
        }
    }
}
