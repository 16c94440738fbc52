/*
 * Draws a ring gauge for a numeric value, either as a thick arc coloured from the start angle up
 * to the value or as a pie of one picture laid over another. OnPaint reads every setting by fixed
 * index from the lists the constructor fills. It scales the bar width to the control's width and
 * calls DrawScale or DrawImagePie, then optionally DrawText.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DashSett
{
    class CircleBar : DashObj
    {
        /// <summary>
        /// Holds 333 until the first tag text parses, keeps the last parsed value after a failed
        /// parse, and is overwritten with a preview value while the object is selected.
        /// </summary>
        float Value_ = 333;

        public CircleBar() : base()
        {
            TypeObject = TypeObjectEn.CircleBar;            
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);            
            DoubleBuffered = true;
            TagUses = true;
            NumOfExtraParamtrs = 10;
            // Names, values and types are parallel lists, and OnPaint reads values by position (0
            // min, 1 max, 2 show value, 3 bar width, 4 use image, 5 and 6 images, 7 start angle, 8
            // and 9 offsets), so reordering or inserting here shifts every read.
            ExtraParametrName.Add("Min Amount");
            ExtraParametrName.Add("Max Amount");
            ExtraParametrName.Add("Show Value");
            ExtraParametrName.Add("Bar width");
            ExtraParametrName.Add("Use image");
            ExtraParametrName.Add("Image 1");
            ExtraParametrName.Add("Image 2");
            ExtraParametrName.Add("Start Angle");
            ExtraParametrName.Add("X correct");            
            ExtraParametrName.Add("Y correct");

            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(100);
            // Flags are stored as the text "true" or "false" and compared as text, so any other
            // value counts as off.
            ExtraParametrValue.Add("true");
            ExtraParametrValue.Add(15);
            ExtraParametrValue.Add("false");
            ExtraParametrValue.Add(null);
            ExtraParametrValue.Add(null);
            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(0);

            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Image);
            TypeExtraParametr.Add(TypeParametrEn.Image);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);                   

            NumOfColorParamtrs = 5;
            // By position: 0 clears the control, 1 paints the unfilled ring, 2 and 3 are the
            // gradient's start and end colours, and 4 colours the value text.
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Empty color");
            ColorParametrName.Add("Min color");
            ColorParametrName.Add("Max color");
            ColorParametrName.Add("Value color");

            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.DarkGray);            
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.Red);
            ColorParametrValue.Add(Color.DarkGray);
            
            // Index 2 is the reference width that OnPaint divides the current width by to scale
            // the bar width.
            ParametrValue[2] = 100;
            ParametrValue[3] = 100;
        }

        public CircleBar(Color DefaultBackColor)
            : this()
        { // конструктор при выборе параметра и инициализации
            ColorParametrValue[0] = DefaultBackColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Value_ = float.Parse(Value);
            }
            catch
            {
            }

            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            g.Clear(ColorParametrValue[0]); //back color
            // Base parameter 6 switches on the background image in parameter 7, which is stretched
            // over the whole control before the gauge is drawn.
            if (ParametrValue[6].ToString() == "true")
            {
                g.DrawImage((System.Drawing.Image)ParametrValue[7], 0, 0, Size.Width, Size.Height); //back image
            }

            float minAmount;
            float maxAmount;
            float minAngle;
            float maxAngle;
            float shiftAngle;
            int shiftX;
            int shiftY;
            int width_;
            int barWidth;
            Color Empty_Color;
            Color Min_Color;
            Color Max_Color;
            // A failed parse or a drawing error anywhere in this block skips the remaining steps,
            // including the text, but the selection border below is still drawn.
            try
            {
                minAmount = float.Parse(ExtraParametrValue[0].ToString());
                maxAmount = float.Parse(ExtraParametrValue[1].ToString());
                shiftAngle = float.Parse(ExtraParametrValue[7].ToString());
                // The ring spans 362 degrees, from 178 to 540 plus the start angle, so it closes
                // just past a full turn.
                minAngle = 178 + shiftAngle;
                maxAngle = 540 + shiftAngle;
                shiftX = int.Parse(ExtraParametrValue[8].ToString());
                shiftY = int.Parse(ExtraParametrValue[9].ToString());
                width_ = int.Parse(ParametrValue[2].ToString());
                // Example: reference width 100, control width 200 and Bar width 15 give proc 2 and
                // a 30-pixel stroke.
                float proc = (float)Size.Width / (float)width_;
                barWidth = (int)(int.Parse(ExtraParametrValue[3].ToString()) * proc);

                Empty_Color = ColorParametrValue[1];
                Min_Color = ColorParametrValue[2];
                Max_Color = ColorParametrValue[3];
                // With the default range of 0 to 100 the selected preview shows 33.33.
                if (ObjectSelected) Value_ = (maxAmount - minAmount) / 3;
                if (ExtraParametrValue[4].ToString() == "true")
                {                    
                    DrawImagePie(g, Value_, minAmount, maxAmount, shiftAngle, shiftX, shiftY, (Image)ExtraParametrValue[5], (Image)ExtraParametrValue[6]);
                }
                else
                {
                    DrawScale(g, Value_, minAmount, maxAmount, minAngle, maxAngle, shiftX, shiftY, barWidth, Min_Color, Max_Color, Empty_Color);
                    
                }
                if (ExtraParametrValue[2].ToString() == "true")
                {
                    DrawText(g, Size.Width, Size.Height, ColorParametrValue[4], Math.Round(Value_, 2).ToString());
                }
            }

            catch
            {
            }

            UpdateSelectedBorder(this, g);
        }

        /// <summary>
        /// Strokes the ring as short curves through points two degrees apart on an ellipse, using a
        /// colour gradient before the value's angle and the empty colour after it.
        /// </summary>
        void DrawScale(Graphics graf, float Amount, float minAmount, float maxAmount, float minAngle, float maxAngle, int shiftX, int shiftY, int barWidth, Color Color1, Color Color2, Color EmptyColor)
        {            
            List<Point> LP = new List<Point>();
            List<double> Angles = new List<double>();

            // Gives 180 minus the degree reached along the ring, in radians, matching the point
            // angles. Example: range 0 to 100, value 50 and no shift reach 178 + 0.5 * 362 = 359
            // degrees.
            double valueAngle = (180 - ((Amount -  minAmount) / (maxAmount - minAmount)) * (maxAngle - minAngle) - minAngle) * 3.14159 / 180;

            int counter = 0;
            int width = Size.Width;
            int height = Size.Height;

            // The pen is centred on the path, so shrinking the ellipse by the pen width keeps the
            // stroke inside the control.
            int widthWithW = width - barWidth; //уменьшенная на ширину кисти ширина основного прямоугольника
            int heightWithW = height - barWidth; // уменьшенная на ширину кисти высота основного прямоугольника

            //создаем точки, по которым будет построен градиент
            for (int i = (int)minAngle; i <= (int)maxAngle; i += 2)
            {
                // With angle 180 - i, i = 180 lands at the top, 270 at the right and 360 at the
                // bottom, so rising i moves clockwise. With no shift there are 182 points.
                double angle = (180 - i) * 3.14159 / 180;
                Angles.Add(angle);
                int x = width - (int)(Math.Sin(angle) * widthWithW / 2 + width / 2);
                int y = height - (int)(Math.Cos(angle) * heightWithW / 2 + height / 2);
                LP.Add(new Point(x - 1 + shiftX, y - 1 + shiftY));
                counter++;
            }

            //создаем массив точек
            Point[] points = new Point[counter];
            List<Color> cs = new List<Color>(); //color array
            for (int i = 0; i < counter; i++)
            {
                // Blends linearly from Color1 toward Color2 with weight i/counter, so the last
                // point stops one step short of Color2.
                cs.Add(Color.FromArgb((int)(((Color1.R / 255.0f * ((float)(counter - i) / (float)counter)) + (Color2.R / 255.0f * ((float)i / (float)counter))) * 255), (int)(((Color1.G / 255.0f * ((float)(counter - i) / (float)counter)) + (Color2.G / 255.0f * ((float)i / (float)counter))) * 255), (int)(((Color1.B / 255.0f * ((float)(counter - i) / (float)counter)) + (Color2.B / 255.0f * ((float)i / (float)counter))) * 255)));
            }

            counter = 0;
            foreach (Point p in LP)
            {
                points[counter] = p;
                counter++;
            }

            // Each curve passes through three consecutive points, so neighbouring curves overlap
            // by one step.
            for (int i = 2; i < counter; i++)
            {
                Point[] ExPoints = new Point[3];
                ExPoints[0] = points[i - 2];
                ExPoints[1] = points[i - 1];
                ExPoints[2] = points[i];
                                
                // Angles fall as the index rises. In the 50 percent example, segment k starts at
                // 178 + 2k degrees and is coloured while that is below 359, so segments 0 to 90
                // get the gradient.
                if (Angles[i - 2] > valueAngle)
                {
                    Brush brush = new LinearGradientBrush(ExPoints[0], ExPoints[2], cs[i - 2], cs[i]);
                    Pen penx = new Pen(brush, barWidth);
                    graf.DrawCurve(penx, ExPoints);
                    penx.Dispose();
                    brush.Dispose();
                }
                else
                {
                    SolidBrush brush = new SolidBrush(EmptyColor);
                    Pen penx = new Pen(brush, barWidth);
                    graf.DrawCurve(penx, ExPoints);
                    penx.Dispose();
                    brush.Dispose();
                }

            }
        }

        /// <summary>
        /// Font size is a sixth of the height and the text is offset by that size from a third of
        /// the width and half the height; a 100 by 100 control gives size 16 at (17, 34).
        /// </summary>
        void DrawText(Graphics graf, int Width_, int Height_, Color TextColor, string Text)
        {
            int FontHeight = Height_ / 6;
            Font font = new Font("Impact", FontHeight);
            SolidBrush drawBrush = new SolidBrush(TextColor);
            Point point = new Point(Width_ / 3 - FontHeight, Height_ / 2 - FontHeight);
            graf.DrawString(Text, font, drawBrush, point);
            font.Dispose();
            drawBrush.Dispose();
        }
        
        /// <summary>
        /// Scales both images to the control, fills a red pie on a copy of Image 1 as a mask, then
        /// copies every pixel whose mask red channel is 255 from Image 2.
        /// </summary>
        void DrawImagePie(Graphics graf, float Amount, float minAmount, float maxAmount, float shiftAngle, int shiftX, int shiftY, Image Image1, Image Image2)
        {
            float sweepAngle = (Amount - minAmount) / (maxAmount - minAmount) * 360;

            Bitmap backImg = new Bitmap(Image1, Size);
            Bitmap mask = new Bitmap(Image1, Size);
            Bitmap img = new Bitmap(Image2, Size);
            Graphics graph = Graphics.FromImage(mask);
            SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.Red);
            // The pie starts at -90 degrees, the top in GDI+ angles that grow clockwise, plus the
            // start angle. The offsets move its corner and shrink its size by the same amount.
            graph.FillPie(drawBrush, new Rectangle(new System.Drawing.Point(shiftX, shiftY), new System.Drawing.Size(Size.Width - shiftX, Size.Height - shiftY)), -90 + shiftAngle, sweepAngle);

            for (int i = 0; i < Size.Width; i++)
            {
                for (int j = 0; j < Size.Height; j++)
                {
                    if (mask.GetPixel(i, j).R == 255)
                    {
                        backImg.SetPixel(i, j, img.GetPixel(i, j));
                    }
                }
            }
            graf.DrawImage(backImg, 0, 0, Size.Width, Size.Height);
            drawBrush.Dispose();
            graph.Dispose();
            img.Dispose();
            mask.Dispose();
            backImg.Dispose();
        }
    }
}
