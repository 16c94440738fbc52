/*
 * Draws a round dial gauge with an optional background image, tick marks, a colour-graded scale
 * arc, numeric labels and a needle at the current value. The constructor fills the inherited
 * parameter lists, and OnPaint reads them back by index on every paint, so the order of the Add
 * calls fixes each index. Every helper turns an angle into a point on an ellipse fitted to the
 * control, using the same formula. With it, 0 degrees is the bottom centre, and angles grow
 * clockwise through the left (90) and the top (180) to the right (270).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DashSett
{
    class CircleIndicator : DashObj
    {
        private float minAmount = 0;
        private float maxAmount = 1000;
        private float minAngle = 90;
        private float maxAngle = 180;
        /// <summary>
        /// Last value that parsed. OnPaint keeps it when the Value text is not a number, so the
        /// needle stays put (333 until the first successful parse).
        /// </summary>
        private float Value_ = 333;
        public CircleIndicator()
        {
            TypeObject = TypeObjectEn.CircleIndicator;
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);

            DoubleBuffered = true;
            TagUses = true;

            // Entries 0 to 8 of the three extra-parameter lists must stay aligned. They are the
            // amounts, the angles, three visibility switches stored as the text "true" or "false",
            // then the tick and label counts.
            NumOfExtraParamtrs = 9;
            ExtraParametrName.Add("Min Amount"); ExtraParametrName.Add("Max Amount");
            ExtraParametrName.Add("Min Angle"); ExtraParametrName.Add("Max Angle");
            ExtraParametrName.Add("Scale visible");
            ExtraParametrName.Add("Points visible");
            ExtraParametrName.Add("Labels visible");
            ExtraParametrName.Add("Points №");
            ExtraParametrName.Add("Labels №");
            ExtraParametrValue.Add(0); ExtraParametrValue.Add(1000);
            ExtraParametrValue.Add(45); ExtraParametrValue.Add(315);
            ExtraParametrValue.Add("true");
            ExtraParametrValue.Add("true");
            ExtraParametrValue.Add("true");
            ExtraParametrValue.Add(10);
            ExtraParametrValue.Add(5);
            TypeExtraParametr.Add(TypeParametrEn.Numeric); TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric); TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Bool);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);

            // Colour indices used by OnPaint: 0 background, 1 and 2 the scale ends, 3 ticks, 4
            // needle, 5 labels.
            NumOfColorParamtrs = 6;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Scale Min color");
            ColorParametrName.Add("Scale Max color");
            ColorParametrName.Add("Points color");
            ColorParametrName.Add("Arrow color");
            ColorParametrName.Add("Labels color");
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.Red);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Black);

            ParametrValue[2] = 100; ParametrValue[3] = 100;
        }
        public CircleIndicator(Color DefaultBackColor) : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A non-numeric Value is swallowed here and Value_ keeps its previous reading.
            try
            {
                Value_ = float.Parse(this.Value);
            }
            catch { }
            
            base.OnPaint(e);
            Graphics formGraphics = e.Graphics; //формируем область для "рисования"
            formGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            formGraphics.Clear(ColorParametrValue[0]);

            // An inherited switch, compared as text, draws a background image stretched over the
            // whole control before any gauge part.
            if (ParametrValue[6].ToString() == "true")
            {
                formGraphics.DrawImage((Image)ParametrValue[7], 0, 0, this.Size.Width, this.Size.Height);
            }

            // One try covers all parsing and drawing, so a bad entry stops the remaining parts for
            // this paint. The selection border below is still drawn.
            try
            {
                minAmount = float.Parse(ExtraParametrValue[0].ToString());
                maxAmount = float.Parse(ExtraParametrValue[1].ToString());
                minAngle = float.Parse(ExtraParametrValue[2].ToString());
                maxAngle = float.Parse(ExtraParametrValue[3].ToString());

                // The call order sets the layering: ticks, then the scale arc over them, then
                // labels, and the needle last so it stays on top.
                if (ExtraParametrValue[5].ToString() == "true")
                {
                    DrawPoints(formGraphics, minAngle, maxAngle, int.Parse(ExtraParametrValue[7].ToString()),
                        ColorParametrValue[3]);
                }

                if (ExtraParametrValue[4].ToString() == "true")
                {
                    DrawScale(formGraphics, minAngle, maxAngle,
                        ColorParametrValue[1],
                        ColorParametrValue[2]);
                }

                if (ExtraParametrValue[6].ToString() == "true")
                {
                    DrawLabels(formGraphics, minAngle, maxAngle, minAmount, maxAmount,
                        int.Parse(ExtraParametrValue[8].ToString()),
                        ColorParametrValue[5]);
                }
              
                DrawArrow(formGraphics, minAngle, maxAngle, minAmount, maxAmount, Value_,
                    ColorParametrValue[4]);                
            }
            catch { }

            UpdateSelectedBorder(this, formGraphics);
        }
        
        /// <summary>
        /// Samples the ellipse every 9 degrees from minAngle to maxAngle inclusive and strokes each
        /// run of three consecutive samples as a curve with a gradient pen, so neighbouring pieces
        /// overlap. The defaults 45 to 315 give 31 samples and 29 curves. Fewer than three samples
        /// draw nothing.
        /// </summary>
        private void DrawScale(Graphics graf, float minAngle, float maxAngle,
            Color Color1, Color Color2)
        {
            List<Point> PointList = new List<Point>();
            int cntPoint = 0;
            int width_ = this.Size.Width - 2;
            int height_ = this.Size.Height;
            int width_1 = width_ - width_ / 10;
            int height_1 = height_ - height_ / 10;
            int penWidth = (this.Size.Width + this.Size.Height) / 50;
            for (int Degree = (int)minAngle; Degree <= (int)maxAngle; Degree += 9)
            {
                // Worked case for a 100 by 100 control: width_ is 98, width_1 is 89 and height_1
                // is 90. At 90 degrees sin is 1 and cos is about 0, so x = 98 - (int)(44.5 + 49) =
                // 5 and y = 50, the left edge of the arc.
                double radians = ((180 - Degree) * 3.14159) / 180;
                int x = width_ - (int)(Math.Sin(radians) * width_1 / 2 + width_ / 2);
                int y = height_ - (int)(Math.Cos(radians) * height_1 / 2 + height_ / 2);
                PointList.Add(new Point(x, y));
                cntPoint += 1;
            }
            Point[] points = new Point[cntPoint];
            List<Color> Colors = new List<Color>();

            // Linear blend weighting Color1 by (cnt - i)/cnt and Color2 by i/cnt. With 31 samples,
            // sample 0 is pure Color1 and sample 30 is 1/31 Color1 plus 30/31 Color2, so the far
            // end stops just short of Color2.
            for (int i = 0; i < cntPoint; i++)
            {
                int clrR = (int)(((Color1.R / 255F) * ((float)(cntPoint - i) / (float)cntPoint) + (Color2.R / 255F) * ((float)i / (float)cntPoint)) * 255);
                int clrG = (int)(((Color1.G / 255F) * ((float)(cntPoint - i) / (float)cntPoint) + (Color2.G / 255F) * ((float)i / (float)cntPoint)) * 255);
                int clrB = (int)(((Color1.B / 255F) * ((float)(cntPoint - i) / (float)cntPoint) + (Color2.B / 255F) * ((float)i / (float)cntPoint)) * 255);
                Color _clr = Color.FromArgb(clrR, clrG, clrB);
                Colors.Add(_clr);
            }
            cntPoint = 0;
            foreach (Point p in PointList)
            {
                points[cntPoint] = p;
                cntPoint++;
            }
            for (int i = 2; i < cntPoint; i++)
            {
                Point[] crvpnts = new Point[3];
                crvpnts[0] = points[i - 2];
                crvpnts[1] = points[i - 1];
                crvpnts[2] = points[i];
                Brush brush = new LinearGradientBrush(crvpnts[0], crvpnts[2], Colors[i - 2], Colors[i]);
                Pen pen = new Pen(brush, penWidth);
                graf.DrawCurve(pen, crvpnts);
                pen.Dispose();
                brush.Dispose();
            }
        }        
        /// <summary>
        /// Maps Amount linearly onto the angle range without clamping, so out-of-range values point
        /// past the ends. For the defaults, 333 on 0..1000 over 45..315 gives 0.333 * 270 + 45,
        /// about 135 degrees, between left and top. The tip lies on an ellipse with diameters Width
        /// - 10 and Height - 8.
        /// </summary>
        private void DrawArrow(Graphics graf, float minAngle, float maxAngle, float minAmount, float maxAmount, float Amount,
            Color ArrowColor)
        {
            int width_ = this.Size.Width - 2;
            int height_ = this.Size.Height;
            int width_1 = width_ - 8;
            int height_1 = height_ - 8;
            // (100 + 100) / 110 = 1, so a 100 by 100 control gets a 1-pixel needle and a filled
            // hub 6 pixels across.
            int penWidth = (this.Size.Width + this.Size.Height) / 110;
            Point pt1 = new Point((this.Size.Width / 2), (this.Size.Height / 2)+1);

            double radians = ((180 - ((((Amount - minAmount) / (maxAmount - minAmount))) * (maxAngle - minAngle)) - minAngle) * 3.14159) / 180;
            int x = width_ - (int)(Math.Sin(radians) * width_1 / 2 + width_ / 2);
            int y = height_ - (int)(Math.Cos(radians) * height_1 / 2 + height_ / 2);
            Point pt2 = new Point(x, y);
            Pen linePen = new Pen(ArrowColor, penWidth);
            graf.DrawLine(linePen, pt1, pt2);
            linePen.Dispose();

            SolidBrush Brush = new SolidBrush(ArrowColor);
            int CenterWidth = penWidth + 2;
            int CenterD = CenterWidth * 2;
            graf.FillEllipse(Brush, new Rectangle(this.Size.Width / 2 - CenterWidth, this.Size.Height / 2 - CenterWidth, CenterD, CenterD));
            Brush.Dispose();
        }
        /// <summary>
        /// Places LabelCounts labels evenly from minAmount at minAngle to maxAmount at maxAngle,
        /// truncating each value to int. Five labels on 0..1000 over 45..315 give 0, 250, 500, 750
        /// and 1000 at 45, 112.5, 180, 247.5 and 315 degrees. Each text is anchored by its top-left
        /// corner.
        /// </summary>
        private void DrawLabels(Graphics graf, float minAngle, float maxAngle, float minAmount, float maxAmount,
            int LabelCounts, Color LabelColor)
        {
            List<int> Amounts = new List<int>();
            List<Point> MarkPointLabel = new List<Point>();
            // This ellipse's centre differs from the scale's. For 100 by 100, width_ is 89 and
            // height_ is 90, centring it at (45, 45) instead of the scale's (49, 50).
            int width_ = this.Size.Width - this.Size.Width / 6 + this.Size.Height / 20;
            int height_ = this.Size.Height - this.Size.Height / 10;
            int width_1 = width_ - width_ / 3;
            int height_1 = height_ - height_ / 3;
            int penWidth = (this.Size.Width + this.Size.Height) / 40;
            int i;
            for (i = 0; i < LabelCounts; i += 1)
            {
                int MarkAmount = (int)((((float)(maxAmount - minAmount) *(float) i / (LabelCounts - 1)) + minAmount));
                Amounts.Add(MarkAmount);
                double radians = ((180 - (((float)(maxAngle - minAngle) *i / (LabelCounts - 1)) + minAngle)) * 3.14159) / 180;
                int x = width_ - (int)(Math.Sin(radians) * width_1 / 2 + width_ / 2);
                int y = height_ - (int)(Math.Cos(radians) * height_1 / 2 + height_ / 2);
                Point pt = new Point(x, y);
                MarkPointLabel.Add(pt);
            }
            i = 0;
            Font TextFont = new Font("Impact", penWidth);
            SolidBrush FontBrush = new SolidBrush(LabelColor);
            foreach (Point p in MarkPointLabel)
            {
                graf.DrawString(Amounts[i].ToString(), TextFont, FontBrush, p);
                i += 1;
            }
            TextFont.Dispose();
            FontBrush.Dispose();
        }        
        /// <summary>
        /// Draws PointCounts radial ticks spaced i/(PointCounts - 1) of the way along the range.
        /// Each tick runs from the ellipse DrawScale samples inward to one whose radii are penWidth
        /// / 2 smaller. For 100 by 100, penWidth is 10, so ticks are about 5 pixels long.
        /// </summary>
        private void DrawPoints(Graphics graf, float minAngle, float maxAngle, int PointCounts,
            Color PointColor)
        {
            int width_ = this.Size.Width - 2;
            int height_ = this.Size.Height;
            int width_1 = width_ - width_ / 10;
            int height_1 = height_ - height_ / 10;
            int penWidth = (this.Size.Width + this.Size.Height) / 20;

            for (int i = 0; i < PointCounts; i += 1)
            {
                double radians = ((180 - (((float)(maxAngle - minAngle) *i / (PointCounts-1)) + minAngle)) * 3.14159) / 180;
                int x = width_ - (int)(Math.Sin(radians) * width_1 / 2 + width_ / 2);
                int y = height_ - (int)(Math.Cos(radians) * height_1 / 2 + height_ / 2);
                Point pt1 = new Point(x, y);

                int x2 = width_ - (int)(Math.Sin(radians) * (width_1-penWidth) / 2 + width_ / 2);
                int y2 = height_ - (int)(Math.Cos(radians) * (height_1-penWidth) / 2 + height_ / 2);
                Point pt2 = new Point(x2, y2);
                // penWidth / 20 is 0 whenever Width + Height is below 400, and GDI+ draws a
                // zero-width pen as a one-pixel line.
                Pen linePen = new Pen(PointColor, penWidth / 20);
                graf.DrawLine(linePen, pt1, pt2);
                linePen.Dispose();
            }
        }

    }
}
