/*
 * Runs DevicePoller against an in-process Modbus TCP server and checks what one poll cycle reads
 * into tags or writes to registers. A class fixture starts the server once and every test shares
 * it, so registers set by one test stay set for the others. Each test builds an IODevice with
 * DeviceVars and adds a TagHandler whose id matches each var. It then polls, and values read
 * arrive through a callback that fills Read by tag id.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using DashSett;
using ModbusDevice;
using Xunit;

namespace ASCADA.Tests
{
    /// <summary>
    /// The device stand-in, served in-process on 127.0.0.1:502 (the port DevicePoller uses for
    /// Modbus TCP) for all of ModbusTests; each test uses its own registers.
    /// </summary>
    public class ModbusDeviceFixture : IDisposable
    {
        public readonly ModbusDeviceServer Server = new ModbusDeviceServer(502) { Log = null };

        public ModbusDeviceFixture()
        {
            // Another test run on this machine may hold the port for a moment.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    // Start is tried up to 51 times, 200 ms apart, which is about ten seconds of
                    // waiting. After that the last SocketException is rethrown and every test in
                    // the class fails.
                    Server.Start();
                    return;
                }
                catch (SocketException)
                {
                    // The server is stopped after a failed start so the next attempt begins from a
                    // stopped state.
                    Server.Stop();
                    if (attempt == 50) { throw; }
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    public class ModbusTests : IClassFixture<ModbusDeviceFixture>
    {
        private readonly ModbusDeviceServer Server;
        /// <summary>
        /// xUnit builds a new ModbusTests for each test, so Handlers and Read start empty every
        /// time while Server stays shared.
        /// </summary>
        private readonly List<TagHandler> Handlers = new List<TagHandler>();
        private readonly Dictionary<int, string> Read = new Dictionary<int, string>();

        public ModbusTests(ModbusDeviceFixture fixture)
        {
            Server = fixture.Server;
        }

        private static IODevice Device(string address, ushort start)
        {
            return new IODevice { ProtocolType = PROTOCOLTYPE.MODBUSTCP, DeviceAddress = address, StartAddress = start };
        }

        private static DeviceVar Var(int tagID, int register, string io, string representation, string order, object rawMin, object rawMax, object tagMin, object tagMax)
        {
            DeviceVar var = new DeviceVar();
            // These positions become ParametrValue slots 0 to 9: tag id, register offset from
            // StartAddress, a slot always 0 here, direction, representation, byte order, then the
            // raw and tag ranges.
            object[] values = { tagID, register, 0, io, representation, order, rawMin, rawMax, tagMin, tagMax };
            for (int i = 0; i < values.Length; i++) { var.ParametrValue[i] = values[i]; }
            return var;
        }

        private void Tag(int id, TypeTagEn type, string value)
        {
            TagHandler handler = new TagHandler { CurrentValue = value };
            // Slot 0 holds the id that is matched against the DeviceVar's tag id.
            handler.CurrentTag.TagParametrValue[0] = id;
            handler.CurrentTag.TypeTag = type;
            Handlers.Add(handler);
        }

        /// <summary>
        /// One cycle, then the connection is closed; returns Connected as the cycle left it.
        /// </summary>
        private bool Poll(IODevice device)
        {
            DevicePoller poller = new DevicePoller(device, Handlers, (id, value) => Read[id] = value);
            poller.PollOnce();
            bool connected = poller.Connected;
            poller.Stop();
            return connected;
        }

        [Fact]
        public void HoldingRegisterIsScaledIntoFloatTag()
        {
            // StartAddress 100 plus offset 0 is the register read, and 505 in the raw range 0–1000
            // scales to 50.5 in the tag range 0–100.
            Server.Registers[100] = 505;
            IODevice device = Device("127.0.0.1", 100);
            device.DeviceVarList.Add(Var(1, 0, "Input", "uint [16]", "A:B", 0, 1000, 0, 100));
            Tag(1, TypeTagEn.Float, "0");

            Assert.True(Poll(device));
            Assert.Equal("50.5", Read[1]);
        }

        [Fact]
        public void OutputTagIsScaledAndWrittenToDevice()
        {
            IODevice device = Device("127.0.0.1", 110);
            // The ranges are given as strings here, and the factor is 1000 / 100 = 10. The value
            // lands in register 110 + 1 = 111.
            device.DeviceVarList.Add(Var(2, 1, "Output", "int [16]", "A:B", "0", "1000", "0", "100"));
            Tag(2, TypeTagEn.Float, "-12.3");

            Assert.True(Poll(device));
            // -12.3 maps to -123 raw, 0xFF85 as a signed 16-bit register.
            Assert.Equal(0xFF85, Server.Registers[111]);
        }

        [Fact]
        public void FloatInReversedByteOrderIsReadFromOnePack()
        {
            // 3.14159f is 0x40490FD0, so A=40 B=49 C=0F D=D0; "D:C:B:A" puts D and C in the first
            // register.
            Server.Registers[122] = 0xD00F;
            Server.Registers[123] = 0x4940;
            IODevice device = Device("127.0.0.1", 120);
            // With PullOnePack, registers 120–123 come in one request, and the var at offset 2
            // takes 122 and 123 from that block.
            device.PullOnePack = true;
            device.Command = "(0x03) Read Holding Registers";
            device.NumOfRegisters = 4;
            device.DeviceVarList.Add(Var(3, 2, "Input", "float [32]", "D:C:B:A", "1,2*10^(−38)", "3,4*10^(38)", "0", "1"));
            Tag(3, TypeTagEn.Float, "0");

            Assert.True(Poll(device));
            Assert.Equal("3.14159", Read[3]);
        }

        [Fact]
        public void UnreachableDeviceLeavesPollerDisconnected()
        {
            IODevice device = Device("127.0.0.2", 0);
            device.DeviceVarList.Add(Var(4, 0, "Input", "uint [16]", "A:B", 0, 65535, 0, 65535));
            Tag(4, TypeTagEn.Int, "0");
            DevicePoller poller = new DevicePoller(device, Handlers, (id, value) => Read[id] = value);

            poller.PollOnce();

            Assert.False(poller.Connected);
            Assert.Empty(Read);
        }
    }
}
