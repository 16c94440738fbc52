/*
 * Holds one screen's editable settings as a name list and a value list aligned by index, plus a
 * preview image and a background colour.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DashSett
{
    class Screen
    {

        public Image PreviewImage;
        public List<string> ScreenParametrName = new List<string>();
        public List<object> ScreenParametrValue = new List<object>();
        public Color BackgroundColor = new Color();

        public Screen()
        {
            ScreenParametrName.Add("Screen Name");
            ScreenParametrName.Add("Screen №");
            ScreenParametrName.Add("Width");
            ScreenParametrName.Add("Height");
            ScreenParametrName.Add("Background Color");
            ScreenParametrName.Add("Use as Template");
            ScreenParametrName.Add("Use Background Image");
            ScreenParametrName.Add("Background Image");

            // Eight values match the eight names above; the default size is 1080 by 720, and the
            // background image slot starts empty.
            ScreenParametrValue.Add("Screen Default");
            ScreenParametrValue.Add(0);
            ScreenParametrValue.Add(1080);
            ScreenParametrValue.Add(720);
            ScreenParametrValue.Add(Color.Black);
            ScreenParametrValue.Add("false");
            ScreenParametrValue.Add("false");
            ScreenParametrValue.Add(null);
            // The BackgroundColor field is set separately from value slot 4, and both start black.
            BackgroundColor = Color.Black;

            // Image.FromFile throws if the icon is missing from the application folder, and
            // construction then fails.
            PreviewImage = Image.FromFile(Application.StartupPath + "/Images/Icons/screenpng.png");


        }
    }
}
