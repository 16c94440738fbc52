// A stand-in for a Modbus field device, for running the player here.
// Usage: ModbusDevice.exe [--tcp PORT] [--rtu SERIALPATH] [--baud N] [--reg N=V]... [--coil N=0|1]...
// With neither --tcp nor --rtu it serves Modbus TCP on 127.0.0.1:502.
using System;
using System.Threading;

namespace ModbusDevice
{
    /// <summary>
    /// Reads the arguments as option and value pairs and stores the --reg and --coil entries in the
    /// server's tables before Start. It then serves until Ctrl+C, which is cancelled so that Stop
    /// runs. It returns 2 for a bad argument and 1 when Start throws.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            int tcpPort = 0;
            string serialPath = null;
            int baudrate = 38400;
            ModbusDeviceServer server = new ModbusDeviceServer(0);
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string option = args[i];
                    string value = i + 1 < args.Length ? args[++i] : null;
                    if (value == null) { throw new ArgumentException(option + " needs a value"); }
                    switch (option)
                    {
                        case "--tcp": tcpPort = int.Parse(value); break;
                        case "--rtu": serialPath = value; break;
                        case "--baud": baudrate = int.Parse(value); break;
                        case "--reg":
                            {
                                string[] pair = value.Split('=');
                                int number = int.Parse(pair[1]);
                                if (number < -32768 || number > 65535) { throw new ArgumentException(value + ": not a 16-bit value"); }
                                // A negative value is stored as its 16-bit two's complement.
                                server.Registers[ushort.Parse(pair[0])] = (ushort)number;
                                break;
                            }
                        case "--coil":
                            {
                                string[] pair = value.Split('=');
                                server.Coils[ushort.Parse(pair[0])] = pair[1] != "0";
                                break;
                            }
                        default: throw new ArgumentException("unknown option " + option);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: ModbusDevice.exe [--tcp PORT] [--rtu SERIALPATH] [--baud N] [--reg N=V]... [--coil N=0|1]...");
                return 2;
            }
            if (tcpPort == 0 && serialPath == null) { tcpPort = 502; }

            server.TcpPort = tcpPort;
            server.SerialPath = serialPath;
            server.Baudrate = baudrate;
            try
            {
                server.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("can't serve: " + e.Message);
                return 1;
            }
            if (tcpPort != 0) { Console.WriteLine("serving Modbus TCP on 127.0.0.1:" + tcpPort); }
            if (serialPath != null) { Console.WriteLine("serving Modbus RTU on " + serialPath + " at " + baudrate + " baud"); }

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
