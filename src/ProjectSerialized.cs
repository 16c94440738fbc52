/*
 * Defines plain serializable snapshots of a project: devices with their variables, faceplates, tag
 * groups with tags, dashboard objects and screens. All of them are gathered under
 * ProjectSerialized, together with its counters and start-up settings. Each class has only public
 * fields or properties and an empty constructor. When a project file is read,
 * ProjectSerializationBinder maps each stored type name to one of a fixed set of types and rejects
 * the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace DashSett
{
    [Serializable]
    public class DeviceVarSerialized
    {
        /// <summary>
        /// Untyped parameter values of one device variable, ordered by position.
        /// </summary>
        public List<object> ParametrValue = new List<object>();

        public DeviceVarSerialized()
        {

        }
    }

    /// <summary>
    /// Connection settings for a field device: its protocol, port and address, the registers
    /// polled (start address and count) and the polling interval.
    /// </summary>
    [Serializable]
    public class IODeviceSerialized
    {
        public PROTOCOLTYPE ProtocolType;
        public List<DeviceVarSerialized> DeviceVarList = new List<DeviceVarSerialized>();
        public string DeviceName = "";
        public string DeviceComPort = "";
        public int Baudrate = 0;
        public string DeviceAddress = "";
        public string Command = "";
        public ushort StartAddress;
        public ushort NumOfRegisters;
        public int PullInterval;
        public bool PullOnePack;

        public IODeviceSerialized()
        {

        }
    }


    [Serializable]
    public class FaceplateSerialized
    {
        /// <summary>
        /// The binder admits Bitmap as its only image class, so this field can be read back only
        /// when it held a Bitmap or null.
        /// </summary>
        public Image PreviewImage;
        public List<object> FaceplateParametrValue = new List<object>();
        public Color BackgroundColor = new Color();

        public FaceplateSerialized()
        {

        }
    }

    [Serializable]
    public class TagSerialized
    {
        public int TypeTag;
        public List<object> TagParametrValue = new List<object>();
        public int NumOfTagParamtrs = 0;

        public TagSerialized()
        {

        }
    }

    [Serializable]
    public class TagGroupSerialized
    {
        public string TagGroupName;
        public int TagIndex;
        public List<TagSerialized> TagList = new List<TagSerialized>();

        public TagGroupSerialized()
        {

        }
    }

    [Serializable]
    public class DashObjSerialized
    {
        public int TypeObject;
        /// <summary>
        /// Untyped lists that hold a dashboard object's general, extra and colour parameters by
        /// position; only types the binder allows can be read back from them.
        /// </summary>
        public List<object> ParametrValue = new List<object>();
        public List<object> ExtraParametrValue = new List<object>();
        public List<Color> ColorParametrValue = new List<Color>();
        public int ObjectIndex = 0;
        public int NumOfExtraParamtrs = 0;
        public int NumOfColorParamtrs = 0;
        public bool TagUses = false;
        public bool TagSelected = false;
        public int TagID = 0;
        public int FaceplateIndex = 0;
        public int ScreenIndex = 0;
        public bool OnFaceplate = false;

        public DashObjSerialized()
        {

        }
    }
    [Serializable]
    public class ScreenSerialized
    {
        public Image PreviewImage;
        public List<object> ParametrValue = new List<object>();
        public Color BackgroundColor = new Color();

        public ScreenSerialized()
        {

        }
    }

    [Serializable]
    public class ProjectSerialized
    {
        public string ProjectName;
        public string ProjectVersion = "v.2.0.0";
        public List<DashObjSerialized> DashObjSerialized = new List<DashObjSerialized>();
        public List<ScreenSerialized> ScreenSerialized = new List<ScreenSerialized>();
        public List<TagGroupSerialized> TagGroupSerialized = new List<TagGroupSerialized>();
        public List<FaceplateSerialized> FaceplateSerialized = new List<FaceplateSerialized>();
        public List<IODeviceSerialized> IODeviceSerialized = new List<IODeviceSerialized>();

        public int DashObjIndex { get; set; }
        public int ScreenIndex { get; set; }
        public int TagGroupIndex { get; set; }
        public int AllTagID { get; set; }
        public int FaceplateIndex { get; set; }
        public bool StartFullscreen;
        public bool AutoConnect;
        public bool CreateStartIcon;
        public string SelectedCom;
        public string SelectedBaudrate;
        public string StartIconFolder;
        public string StartIconName;
        public int StartScreenN { get; set; }


        public ProjectSerialized()
        {

        }
    }

    /// <summary>
    /// Lets a project file name only the snapshot types above and the framework types that they
    /// hold (colours, images, lists of these), found by name, so that opening a file loads and
    /// builds no other type.
    /// </summary>
    public class ProjectSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// object is in the list so that the untyped parameter lists, stored as List&lt;object&gt;,
        /// resolve.
        /// </summary>
        private static readonly Type[] ProjectTypes = { typeof(ProjectSerialized), typeof(DashObjSerialized), typeof(ScreenSerialized), typeof(TagGroupSerialized), typeof(TagSerialized),
            typeof(FaceplateSerialized), typeof(IODeviceSerialized), typeof(DeviceVarSerialized), typeof(PROTOCOLTYPE), typeof(Color), typeof(Bitmap), typeof(object) };

        /// <summary>
        /// assemblyName is ignored, so a type matches whatever assembly the file records for it.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type type in ProjectTypes)
            {
                if (typeName == type.FullName) { return type; }
                // A generic list's stored name is the List`1 name followed by the element's full
                // name and its assembly, so List<Color> arrives as
                // System.Collections.Generic.List`1[[System.Drawing.Color, System.Drawing, ...]]
                // and matches the prefix built here, which ends at the comma.
                if (typeName.StartsWith("System.Collections.Generic.List`1[[" + type.FullName + ",")) { return typeof(List<>).MakeGenericType(type); }
            }
            // Any other name stops the whole load with this exception.
            throw new SerializationException("A project file does not hold " + typeName);
        }
    }
}
