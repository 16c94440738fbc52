using System;
using System.Collections.Generic;

namespace DashSett
{
    [Serializable()]
    public class BufferSerialization
    {
       /// <summary>
       /// Position in the undo list, exposed as ActionCounter.
       /// </summary>
       private int q;  //internal Level of clicks
       

        /// <summary>
        /// One entry per user action, each holding a snapshot of the screen's objects.
        /// </summary>
        public List<ProjectSerialized> ProjectSerializedList = new List<ProjectSerialized>();

        public int ActionCounter
        {
            get
            {
                 return q;
            }
            set
            {
                q = value;
            }
        }


        public BufferSerialization()
        {
        }
    }

    //There's BufferSerialzation object for ONE ACTION (one click) - one item of ProjSerializedList = massive with DashObj<i> items in it
}
