/*
 * A CSV data-logger object that accepts a Bool, Int or Float tag. It keeps two extra parameters: a
 * write interval in milliseconds, 1000 by default, and a target folder, by default the Database
 * folder beside the executable.
 */
using System;
using System.Windows.Forms;

namespace DashSett
{
    class DataLoggerCSV : DashObj
    {




        public DataLoggerCSV()
        {
            TypeObject = TypeObjectEn.DataLoggerCSV;
            TagTypes.Add(TypeTagEn.Bool);
            TagTypes.Add(TypeTagEn.Int);
            TagTypes.Add(TypeTagEn.Float);

            //PARAMETRS
            TagUses = true;
            NumOfExtraParamtrs = 2;
            ExtraParametrName.Add("Write Interval (ms)");
            ExtraParametrName.Add("Folder CSV-file:");
            ExtraParametrValue.Add(1000);
            ExtraParametrValue.Add(Application.StartupPath + "\\Database\\");

            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.String);

            NumOfColorParamtrs = 0;
            

            ParametrValue[2] = 1;     //x
            ParametrValue[3] = 1;

        }




        public void ChooseFolder()
        {
            // A cancelled dialog resets the folder to this default rather than keeping the earlier
            // choice.
            string Localpath = Application.StartupPath + "\\Database\\";

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
                 Localpath = fbd.SelectedPath + "\\";

            ExtraParametrValue[1] = Localpath;
        }

    }
}
