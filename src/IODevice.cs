/*
 * Describes one polled Modbus device: RTU or TCP, the first register and how many registers to
 * read, a poll interval, whether to read them all in one request, its variables and its connection
 * fields. The constructor sets a default RTU device at 38400 baud, address "0", reading one
 * holding register from 0 every 100 units.
 */
using System.Collections.Generic;

namespace DashSett
{
    public enum PROTOCOLTYPE
    {
        MODBUSRTU,
        MODBUSTCP
    };
    class IODevice
    {
        //Параметры IODevice
        public PROTOCOLTYPE ProtocolType;
        public ushort StartAddress;
        public ushort NumOfRegisters;
        public int PullInterval;    //Период опроса на каждой итерации
        /// <summary>
        /// When false, registers are requested separately instead of in one batch.
        /// </summary>
        public bool PullOnePack;   // Опрашивать все регистры одной посылкой

        public List<DeviceVar> DeviceVarList = new List<DeviceVar>();    // список переменных для устройства


        public string DeviceName = "";
        public string DeviceComPort = "";
        public int Baudrate = 0;
        public string DeviceAddress = "";
        public string Command = "";


        public IODevice()
        {
            DeviceName = "Default Device";
            ProtocolType = PROTOCOLTYPE.MODBUSRTU;
            Baudrate = 38400;
            DeviceAddress = "0";
            StartAddress = 0;
            NumOfRegisters = 1;
            PullInterval = 100;
            PullOnePack = false;
            Command = "(0x03) Read Holding Registers";
        }


    }
}
