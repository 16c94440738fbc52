/*
 * Holds project-wide state: file paths, project details, form size and position, player options,
 * an action buffer, the faceplate list and the IO device list. WriteSettings serializes the whole
 * object to SettXMLFilePath. ReadSettings reads back two text files, the settings file and then
 * ConfigFilePath. Each is split into records on a space, comma and line break, and each record
 * into key and values on ':'. Keys are found by substring. The config file is read second, so its
 * player flags override those from the settings file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace DashSett
{
    class GUIFormSettings
    {
        public string ConfigFilePath;
        public string ConfigFilePathXML;
        public string SettXMLFilePath;
        public string ProjectName;
        public string ProjectDescr;
        public string ProjectAuthor;
        public string ProjectOrganization;
        /// <summary>
        /// Design-area size; a record "ObjMnDim:1024:768" splits into three parts, giving width
        /// 1024 and height 768.
        /// </summary>
        public Size ObjMnDim = new Size(800, 600);   //Default values, must be less or equal of New proj values
        public Point LocationForm = new Point(0, 0);
        public bool PlayerFullscreen;
        public bool PlayerAdmin;
        public string PlayerAdminPassword;
        public bool PlayerResizebleform;

        public BufferSerialization PBS = new BufferSerialization();
        
        public List<Faceplate> FaceplateArray = new List<Faceplate>();
        public int FPSampleCounter=0;                       //Change it by GUIForm.cs!!!

        public List<IODevice> IODeviceList = new List<IODevice>();    // список устройств



        public GUIFormSettings()
        {
            

        }

        /// <summary>
        /// The whole object, including faceplates and devices, goes to the file through
        /// SettingsSerMethods.
        /// </summary>
        public void WriteSettings()
        {
                SettingsSerMethods SSM = new SettingsSerMethods();


                string SettingsLocalString = SSM.SerializeObject(this);
                SSM.WritingAnObjectToFile(SettingsLocalString, SettXMLFilePath);
        }

        public void ReadSettings()
        {
                SettingsSerMethods SSM = new SettingsSerMethods();

                string SettingsLocalString = SSM.ReadingObjectFromFile(SettXMLFilePath).ToString();


                try
                {
                    // The separator is a verbatim string holding a real line break.
                    string[] RecordsArray = SettingsLocalString.Split(new string[] { @" ,
" }, StringSplitOptions.None);


                    try
                    {
                        // Record 0 is skipped; only the text after the first separator is parsed.
                        for (int i = 1; i < RecordsArray.Length; i++)
                        {
                            // Values are split on ':' as well, so a project description containing
                            // a colon keeps only the text before it.
                            string[] SettingsPartsArray = RecordsArray[i].Split(new string[] { @":" }, StringSplitOptions.None);

                            // Keys are matched by substring; "PlayerAdminPassword" is kept out of
                            // the "PlayerAdmin" flag.
                            if (SettingsPartsArray[0].IndexOf("ProjectName") >= 0) { ProjectName = Convert.ToString(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("ProjectDescr") >= 0) { ProjectDescr = Convert.ToString(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("ProjectAuthor") >= 0) { ProjectAuthor = Convert.ToString(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("ProjectOrganization") >= 0) { ProjectOrganization = Convert.ToString(SettingsPartsArray[1]); }
                            // Convert.ToInt32 throws on a non-number, and a missing second value
                            // throws an index error. Either lands in the catch below, which ends
                            // the loop, so later records are not read and earlier ones stay
                            // applied.
                            if (SettingsPartsArray[0].IndexOf("ObjMnDim") >= 0) { ObjMnDim = new Size(Convert.ToInt32(SettingsPartsArray[1]), Convert.ToInt32(SettingsPartsArray[2])); }

                            if (SettingsPartsArray[0].IndexOf("LocationForm") >= 0) { LocationForm = new Point(Convert.ToInt32(SettingsPartsArray[1]), Convert.ToInt32(SettingsPartsArray[2])); }

                            // Convert.ToBoolean accepts only "True" or "False" in any letter case.
                            if (SettingsPartsArray[0].IndexOf("PlayerFullscreen") >= 0) { PlayerFullscreen = Convert.ToBoolean(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("PlayerAdmin") >= 0 && SettingsPartsArray[0].IndexOf("PlayerAdminPassword") < 0) { PlayerAdmin = Convert.ToBoolean(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("PlayerAdminPassword") >= 0) { PlayerAdminPassword = Convert.ToString(SettingsPartsArray[1]); }

                            
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot read an BranevikSettings file!");
                    }

                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("INCORRET SETTINGS FILE!!");
                }


            // Runs whether or not the settings file parsed, and uses the same helper instance.
            string ConfigLocalString = SSM.ReadingObjectFromFile(ConfigFilePath).ToString();

                try
                {
                    string[] RecordsArray = ConfigLocalString.Split(new string[] { @" ,
" }, StringSplitOptions.None);


                    try
                    {
                        for (int i = 1; i < RecordsArray.Length; i++)
                        {
                            string[] SettingsPartsArray = RecordsArray[i].Split(new string[] { @":" }, StringSplitOptions.None);
                            // These keys overwrite the player flags read above, but only when they
                            // appear in the config file.
                            if (SettingsPartsArray[0].IndexOf("FullScreenMode") >= 0) { PlayerFullscreen  = Convert.ToBoolean(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("AdminRequest") >= 0) { PlayerAdmin = Convert.ToBoolean(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("AdminPassword") >= 0) { PlayerAdminPassword = Convert.ToString(SettingsPartsArray[1]); }
                            if (SettingsPartsArray[0].IndexOf("Resizebleform") >= 0) { PlayerResizebleform = Convert.ToBoolean(SettingsPartsArray[1]); }
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot read a config file!");
                    }

                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("INCORRET SETTINGS FILE!!");
                }
        }
    }
}
