/*
 * Holds one faceplate: five settings in parallel name and value lists (name, ID, width, height and
 * background color), the dashboard objects placed on it, a separate BackgroundColor field and a
 * preview icon loaded from disk.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DashSett
{
    class Faceplate
    {

        public Image PreviewImage;


        public List<string> FaceplateParametrName = new List<string>();
        public List<object> FaceplateParametrValue = new List<object>();
        public List<DashObj> DashObjList = new List<DashObj>();
        public Color BackgroundColor = new Color();


        public Faceplate()
        {
            FaceplateParametrName.Add("Faceplate Name");
            FaceplateParametrName.Add("Faceplate ID");
            FaceplateParametrName.Add("Width");
            FaceplateParametrName.Add("Height");
            FaceplateParametrName.Add("Background Color");

            FaceplateParametrValue.Add("Faceplate Default");
            FaceplateParametrValue.Add(0);
            FaceplateParametrValue.Add(200);
            FaceplateParametrValue.Add(200);
            FaceplateParametrValue.Add(Color.Black);

            BackgroundColor = Color.Black;

            // Image.FromFile throws if the icon file is missing, so construction fails without it.
            PreviewImage = Image.FromFile(Application.StartupPath + "/Images/Icons/faceplate.png");



        }
    }
}
