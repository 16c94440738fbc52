/*
 * Draws the current local time as text, in one of five formats chosen by a number in extra slot 0,
 * on top of a clear colour and an optional background image. The time is read at each paint, so
 * the shown value changes only when the control is repainted.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DashSett
{
    class SystemTime : DashObj
    {

        public SystemTime()
        {
            this.TypeObject = TypeObjectEn.SystemTime;
            this.DoubleBuffered = true;

            this.NumOfExtraParamtrs = 1;
            // Extra slot 0 selects the format and is compared as text, so both the number 2 and
            // the string "2" work.
            this.ExtraParametrName.Add("Type{0..4}");
            this.ExtraParametrValue.Add(0);
            this.TypeExtraParametr.Add(TypeParametrEn.Numeric);


            this.NumOfColorParamtrs = 2;
            this.ColorParametrName.Add("Back color");
            this.ColorParametrName.Add("Text color");
            this.ColorParametrValue.Add(Color.Black);
            this.ColorParametrValue.Add(Color.White);
            base.ParametrValue[2] = 100;
            base.ParametrValue[3] = 30;

        }

        public SystemTime(Color DefaultBackColor) : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graf = e.Graphics;
            graf.Clear(this.ColorParametrValue[0]);

            if (ParametrValue[6].ToString() == "true")
            {
                graf.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
            }

            // Any failure while drawing the time is swallowed, leaving only the background.
            try
            {
                DrawTime(graf, this.ColorParametrValue[1]);
            }
            catch
            {
            }

            this.UpdateSelectedBorder(this, graf);
        }

        private void DrawTime(Graphics graf, Color TextColor)
        {
            // Font size is half the height in points; a 30-pixel-high control gets size 15.
            Font f = new Font("Impact", (this.Size.Height / 2));
            Point point1 = new Point(0, 0);

            SolidBrush SB = new SolidBrush(TextColor);
            string time = "<time>";

            // At 14:05:09, formats 0 to 4 give 14:05:09, 14:05, 02:05:09 PM, 02:05 PM and 09; any
            // other selector keeps the "<time>" text.
            if (ExtraParametrValue[0].ToString() == "0")
            {
                time = DateTime.Now.ToString("HH:mm:ss");
            }
            if (ExtraParametrValue[0].ToString() == "1")
            {
                time = DateTime.Now.ToString("HH:mm");
            }
            if (ExtraParametrValue[0].ToString() == "2")
            {
                time = DateTime.Now.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture);
            }

            if (ExtraParametrValue[0].ToString() == "3")
            {
                time = DateTime.Now.ToString("hh:mm tt", CultureInfo.InvariantCulture);
            }
            
            if (ExtraParametrValue[0].ToString() == "4")
            {
                time = DateTime.Now.ToString("ss");
            }

            graf.DrawString(time, f, SB, point1);
            f.Dispose();
            SB.Dispose();
        }
    }
}
