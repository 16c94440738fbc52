/*
 * Plots a trend line of numeric tag values inside a chart frame, drawn from its parameter lists.
 * The left 20 percent of the width is reserved for value labels and the bottom 20 percent of the
 * height for time labels. Every Draw method recomputes that split from the current size, which
 * keeps grid, ticks, labels and trend line aligned. OnPaint parses the settings, then paints grid,
 * labels, legend, trend, ticks and axes in that order. GetValueCollection swaps in the list of
 * values the trend uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class TrandChart : DashObj
    {
        /// <summary>
        /// Samples drawn left to right at a fixed time step; after GetValueCollection this is the
        /// caller's own list object.
        /// </summary>
        public List<float> ValueList = new List<float>();

        public TrandChart()
        {
            TypeObject = TypeObjectEn.TrandChart;

            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.Int);

            this.DoubleBuffered = true;

            TagUses = true;

            // OnPaint reads the parallel name, value and type lists by index: 0 min, 1 max, 2 time
            // period in seconds, 3 time ticks, 4 value ticks, 5 and 6 legends, 7 update period in
            // ms, 8 line width, 9 grid.
            NumOfExtraParamtrs = 10;

            ExtraParametrName.Add("Min Amount");
            ExtraParametrName.Add("Max Amount");
            ExtraParametrName.Add("Time Period");
            ExtraParametrName.Add("Time Points");
            ExtraParametrName.Add("Value Points");
            ExtraParametrName.Add("Legend X");
            ExtraParametrName.Add("Legend Y");
            ExtraParametrName.Add("Update Period(ms)");
            ExtraParametrName.Add("Line width");
            ExtraParametrName.Add("Show grid");


            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(100);
            ExtraParametrValue.Add(10);
            ExtraParametrValue.Add(10);
            ExtraParametrValue.Add(10);
            ExtraParametrValue.Add("X");
            ExtraParametrValue.Add("Y");
            ExtraParametrValue.Add(1000);
            ExtraParametrValue.Add(5);
            ExtraParametrValue.Add("true");

            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.String);
            TypeExtraParametr.Add(TypeParametrEn.String);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool);

            // Color indices: 0 background, 1 axes, 2 ticks, 3 tick labels, 4 legends, 5 trend
            // line, 6 grid.
            NumOfColorParamtrs = 7;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Bounds color");
            ColorParametrName.Add("Points color");
            ColorParametrName.Add("Num Points color");
            ColorParametrName.Add("Legend color");
            ColorParametrName.Add("Line color");
            ColorParametrName.Add("Grid color");

            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.DarkGray);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.Blue);
            ColorParametrValue.Add(Color.DarkGray);

            ParametrValue[2] = 100;
            ParametrValue[3] = 100;


            // Sample values, so a line is drawn before GetValueCollection supplies data.
            ValueList.Add(0);
            ValueList.Add(10);
            ValueList.Add(0);
            ValueList.Add(30);
            ValueList.Add(10);
            ValueList.Add(30);
            ValueList.Add(20);
            ValueList.Add(10);
        }


        public TrandChart(Color DefaultBackColor)
            : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }

        #region Paint event
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graf = e.Graphics;

            graf.SmoothingMode = SmoothingMode.AntiAlias;

            graf.Clear(ColorParametrValue[0]);

            if (ParametrValue[6].ToString() == "true")
            {
                graf.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height);
            }


            int BackWidthIndicator, CurrWidthIndicator;
            float MagW;

            int UpdatePeriod;
            float MinValue, MaxValue;
            int TimePeriod, TimePoints, ValuePoints;
            string LegendX, LegendY;
            
            int LineWidth;

            // All settings are parsed inside one try; a value that fails to parse skips the whole
            // chart, leaving the background and the selection border.
            try
            {
                BackWidthIndicator = int.Parse(ParametrValue[2].ToString());
                CurrWidthIndicator = Size.Width;
                MagW = (float)CurrWidthIndicator / (float)BackWidthIndicator;

                LineWidth = int.Parse(ExtraParametrValue[8].ToString());

                MinValue = float.Parse(ExtraParametrValue[0].ToString());
                MaxValue = float.Parse(ExtraParametrValue[1].ToString());
                TimePeriod = int.Parse(ExtraParametrValue[2].ToString());
                TimePoints = int.Parse(ExtraParametrValue[3].ToString());
                ValuePoints = int.Parse(ExtraParametrValue[4].ToString());
                LegendX = ExtraParametrValue[5].ToString();
                LegendY = ExtraParametrValue[6].ToString();

                UpdatePeriod = int.Parse(ExtraParametrValue[7].ToString());

                // The grid comes first so labels, trend and axes draw over it; ticks and axes come
                // after the trend so the line does not cover them.
                if (ExtraParametrValue[9].ToString() == "true") DrawGrid(graf, Size.Width, Size.Height, ColorParametrValue[6], TimePoints, ValuePoints);

                DrawNumPoints(graf, Size.Width, Size.Height, ColorParametrValue[3], TimePoints, ValuePoints, MinValue, MaxValue, TimePeriod);
                DrawLegend(graf, Size.Width, Size.Height, ColorParametrValue[4], LegendX, LegendY);
                // Only the line width scales with MagW: the default 5 at reference width 100
                // becomes 10 at width 200.
                DrawTrend(graf, Size.Width, Size.Height, ColorParametrValue[5], MinValue, MaxValue, ValueList, UpdatePeriod, TimePeriod, (int)(LineWidth*MagW));

                DrawPoints(graf, Size.Width, Size.Height, ColorParametrValue[2], TimePoints, ValuePoints);
                DrawBounds(graf, Size.Width, Size.Height, ColorParametrValue[1]);
            }
            catch { }

            UpdateSelectedBorder(this, graf);
        }
        #endregion




        #region Rect trend graph drawing
        private void DrawBounds(Graphics graf, int Width_, int Height_, Color BoundsColor)
        {
            int InsideWidth = (int)(Width_ * 0.2);
            int DownHeight = (int)(Height_ * 0.2);

            SolidBrush Brush = new SolidBrush(BoundsColor);
            Pen P = new Pen(Brush, 2);

            Point P1 = new Point(InsideWidth, 0);
            Point P2 = new Point(InsideWidth, Height_ - DownHeight);
            graf.DrawLine(P, P1, P2);

            Point P3 = new Point(InsideWidth, Height_ - DownHeight);
            Point P4 = new Point(Width_, Height_ - DownHeight);
            graf.DrawLine(P, P3, P4);
            P.Dispose();
            Brush.Dispose();
        }

        /// <summary>
        /// Tick marks along both axes. At 100 by 100 with 10 time and 10 value points, the plot is
        /// 80 by 80 and both steps are 8. Time ticks fall at x 20, 28 up to 92, with none at the
        /// right end since the loop stops before TimePoints. The 11 value ticks run from y 80 up to
        /// y 0, each 5 pixels long.
        /// </summary>
        private void DrawPoints(Graphics graf, int Width_, int Height_, Color PointsColor, int TimePoints, int ValuePoints)
        {
            int InsideWidth = (int)(Width_ * 0.2);
            int DownHeight = (int)(Height_ * 0.2);

            int PlotWidth = Width_ - InsideWidth;
            int PlotHeight = Height_ - DownHeight;

            int TimeTickLength = (int)(Height_ * 0.05);
            int ValueTickLength = (int)(Width_ * 0.05);

            SolidBrush Brush = new SolidBrush(PointsColor);
            Pen P = new Pen(Brush, 1);

            float ShiftT = (float)PlotWidth / ((float)TimePoints);
            for (int i = 0; i < TimePoints; i++)
            {
                Point P1 = new Point(InsideWidth + (int)(i * ShiftT), PlotHeight);
                Point P2 = new Point(InsideWidth + (int)(i * ShiftT), PlotHeight + TimeTickLength);
                graf.DrawLine(P, P1, P2);
            }

            float ShiftV = (float)PlotHeight / ((float)ValuePoints);
            for (int i = 0; i < ValuePoints + 1; i++)
            {
                Point P1 = new Point(InsideWidth, PlotHeight - (int)(i * ShiftV));
                Point P2 = new Point(InsideWidth - ValueTickLength, PlotHeight - (int)(i * ShiftV));
                graf.DrawLine(P, P1, P2);
            }
            P.Dispose();
            Brush.Dispose();
        }

        /// <summary>
        /// Writes labels beside the ticks at the same positions DrawPoints uses. Time label i is
        /// TimePeriod / TimePoints * i truncated, so 10 seconds over 10 points gives 0 to 9. Value
        /// label i is min + (max - min) / ValuePoints * i, so 0 to 100 over 10 points gives 0, 10,
        /// up to 100 from bottom to top.
        /// </summary>
        private void DrawNumPoints(Graphics graf, int Width_, int Height_, Color NumPointColor, int TimePoints, int ValuePoints, float minValue, float maxValue, int TimePeriod)
        {
            int InsideWidth = (int)(Width_ * 0.2);
            int DownHeight = (int)(Height_ * 0.2);

            int PlotWidth = Width_ - InsideWidth;
            int PlotHeight = Height_ - DownHeight;

            int TimeLabelShift = (int)(Height_ * 0.06);
            int ValueLabelShift = (int)(Width_ * 0.11);

            // Font size is Height / 22 by integer division, so a height of 100 gives size 4.
            Font F = new Font("Impact", Height_ / 22);
            SolidBrush Brush = new SolidBrush(NumPointColor);

            float ShiftT = (float)PlotWidth / ((float)TimePoints);
            for (int i = 0; i < TimePoints; i++)
            {
                Point P = new Point(InsideWidth + (int)(i * ShiftT), PlotHeight + TimeLabelShift);
                int NumberT = (int)((float)TimePeriod / (float)TimePoints * i);
                graf.DrawString(NumberT.ToString(), F, Brush, P);
            }

            float ShiftV = (float)PlotHeight / ((float)ValuePoints);
            for (int i = 0; i < ValuePoints + 1; i++)
            {
                Point P = new Point(InsideWidth - ValueLabelShift, PlotHeight - (int)(i * ShiftV));
                float NumberT = minValue + (maxValue - minValue) / ValuePoints * i;
                graf.DrawString(NumberT.ToString(), F, Brush, P);
            }
            F.Dispose();
            Brush.Dispose();
        }

        /// <summary>
        /// Places the X legend near the bottom-right at (Width - Width/8, Height - Height/13),
        /// which is (88, 93) at 100 by 100, and the Y legend at the top-left corner.
        /// </summary>
        private void DrawLegend(Graphics graf, int Width_, int Height_, Color LegendColor, string LegendX, string LegendY)
        {
            Font F = new Font("Impact", Height_ / 22);
            SolidBrush Brush = new SolidBrush(LegendColor);

            Point LegendXPoint = new Point(Width_ - (Width_ / 8), Height_ - (Height_ / 13));

            Point LegendYPoint = new Point(0, 0);

            graf.DrawString(LegendX, F, Brush, LegendXPoint);
            graf.DrawString(LegendY, F, Brush, LegendYPoint);
            F.Dispose();
            Brush.Dispose();
        }

        /// <summary>
        /// Grid lines use the same positions as the ticks: vertical lines at each time step from
        /// the top to the plot bottom, and horizontal lines at each value step across to the right
        /// edge.
        /// </summary>
        private void DrawGrid(Graphics graf, int Width_, int Height_, Color GridColor, int TimePoints, int ValuePoints)
        {
            int InsideWidth = (int)(Width_ * 0.2);
            int DownHeight = (int)(Height_ * 0.2);

            int PlotWidth = Width_ - InsideWidth;
            int PlotHeight = Height_ - DownHeight;

            SolidBrush Brush = new SolidBrush(GridColor);
            Pen P = new Pen(Brush, 1);

            float ShiftT = (float)PlotWidth / ((float)TimePoints);
            for (int i = 0; i < TimePoints; i++)
            {
                Point P1 = new Point(InsideWidth + (int)(i * ShiftT), 0);
                Point P2 = new Point(InsideWidth + (int)(i * ShiftT), PlotHeight);
                graf.DrawLine(P, P1, P2);
            }

            float ShiftV = (float)PlotHeight / ((float)ValuePoints);
            for (int i = 0; i < ValuePoints + 1; i++)
            {
                Point P1 = new Point(InsideWidth, PlotHeight - (int)(i * ShiftV));
                Point P2 = new Point(Width_, PlotHeight - (int)(i * ShiftV));
                graf.DrawLine(P, P1, P2);
            }
            P.Dispose();
            Brush.Dispose();
        }

        /// <summary>
        /// Converts each sample to a point and joins neighbours with straight lines; fewer than two
        /// samples draw nothing.
        /// </summary>
        private void DrawTrend(Graphics graf, int Width_, int Height_, Color LineColor, float minValue, float maxValue, List<float> ValueList_, int UpdatePeriod, int TimePeriod, int LineWidth)
        {
            int InsideWidth = (int)(Width_ * 0.2);
            int DownHeight = (int)(Height_ * 0.2);
            SolidBrush Brush = new SolidBrush(LineColor);
            Pen P = new Pen(Brush, LineWidth);

            int Cnt = ValueList_.Count;

            // The horizontal step per sample is the share of the time period one update covers,
            // times the plot width: 1000 ms over 10 s across 80 pixels gives 8, so the eight
            // default samples sit at x 20 to 76.
            float ShiftT = ((float)UpdatePeriod / (float)(TimePeriod * 1000)) * (Width_-InsideWidth);


            List<Point> Points = new List<Point>();
            for (int i = 0; i < Cnt; i++)
            {
                int CurX = (int)(InsideWidth + i * ShiftT);

                float CurValue = ValueList_[i];
                // Values are clamped to [min, max] before scaling, so out-of-range samples sit on
                // the plot's top or bottom edge. With min 0, max 100 and height 100, a sample of
                // 30 gives 0.3 and y = 80 - 24 = 56.
                if (CurValue <= minValue) CurValue = minValue;
                if (CurValue >= maxValue) CurValue = maxValue;
                float Procent = (CurValue - minValue) / (maxValue - minValue);

                int CurY = Height_- DownHeight - (int)(Procent * (Height_ - DownHeight));

                Point P1 = new Point(CurX, CurY);
                Points.Add(P1);
            }


            for (int i = 0; i < Cnt-1; i++)
            {
                graf.DrawLine(P, Points[i], Points[i + 1]);
            }
            P.Dispose();
            Brush.Dispose();


        }

        #endregion

        /// <summary>
        /// Replaces the sample list with the caller's list by reference, so later changes the
        /// caller makes to it show on the next paint; this method does not repaint by itself.
        /// </summary>
        public void GetValueCollection(List<float> ValueList_)
        {
            // Clear acts on the list held before the call, so it is skipped when the caller passes
            // that same list back.
            if (ValueList != ValueList_) ValueList.Clear();
            int ValCnt = ValueList_.Count;
            ValueList = ValueList_;

        }
    }
}
