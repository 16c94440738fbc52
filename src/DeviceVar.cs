/*
 * Holds the default values of one device variable in an untyped list indexed by position.
 */
using System.Collections.Generic;

namespace DashSett
{
    class DeviceVar
    {
        public List<object> ParametrValue = new List<object>();
        /// <summary>
        /// Equals the number of values the constructor adds.
        /// </summary>
        public int NumOfParamtrs = 10;

        public DeviceVar()
        {
            ParametrValue.Add(0);
            ParametrValue.Add(0);
            ParametrValue.Add(0);
            ParametrValue.Add("Input");
            ParametrValue.Add("uint [16]");
            ParametrValue.Add("B:A");
            ParametrValue.Add(0);
            ParametrValue.Add(65535);
            ParametrValue.Add(0);
            ParametrValue.Add(100);
        }
    }
}
