/*
 * A polyline widget whose points live in the extra-parameter list. Index 0 holds the point count
 * and index 1 the line width. Each point then adds an X and Y pair, stored as whole percentages of
 * the control's current width and height. A double-click adds a point at the cursor and a small
 * handle for it. Dragging a handle rewrites that point's pair. OnPaint turns percentages back into
 * pixels, moves the handles there, draws the polyline and shows the handles only while selected.
 * ButtonList index i always matches the pair at 2+2i and 3+2i.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DashSett
{
    class Line : DashObj
    {
        //Параметры по умолчанию
        public List<PictureBox> ButtonList = new List<PictureBox>();

        //Editing mode on / of
        public bool EditingMode = true;




        public Line()
        {


            TypeObject = TypeObjectEn.Line;

            DoubleBuffered = true;  //не мигает внешность свойства


            //PARAMETRS
            NumOfExtraParamtrs = 2;
            // "Points №" is the count of stored pairs and starts at 0.
            ExtraParametrName.Add("Points №");
            ExtraParametrName.Add("Line width");
            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(5);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);

            NumOfColorParamtrs = 2;
            ColorParametrName.Add("Back color");
            ColorParametrName.Add("Line color");
            ColorParametrValue.Add(Color.Black);
            ColorParametrValue.Add(Color.YellowGreen);

            ParametrValue[2] = 100;  //x
            ParametrValue[3] = 100;  //y

            // Double-clicks are the only way points are added here.
            this.MouseDoubleClick += new MouseEventHandler(Line_MouseDoubleClick);
        }



        public Line(Color DefaultBackColor)
            : this()
        {
            ColorParametrValue[0] = DefaultBackColor;
        }




        /// <summary>
        /// Converts a client point to percentages and appends X and Y entries to the name, value
        /// and type lists, growing NumOfExtraParamtrs by 2 and the count by 1. Example: on a 200 x
        /// 100 control, point (50, 40) is stored as 25 and 40.
        /// </summary>
        public void AddPoint(Point NewPoint)
        {
            //curent objects size
            int XNow = Size.Width;
            int YNow = Size.Height;


            // The count before increment is the new point's index, used in the "X"/"Y" names.
            int PointCounter = int.Parse(ExtraParametrValue[0].ToString());

            int LineWidth = int.Parse(ExtraParametrValue[1].ToString());

            NumOfExtraParamtrs = NumOfExtraParamtrs + 2;    //NEED FOR DEVICE STRING SERIALIZTION!! neccessary!))
            ExtraParametrName.Add("X" + PointCounter.ToString());
            ExtraParametrName.Add("Y" + PointCounter.ToString());


            // The cast truncates toward zero: 33.9 percent is stored as 33.
            int X = (int)((float)NewPoint.X / (float)XNow * 100);
            int Y = (int)((float)NewPoint.Y / (float)YNow * 100);

            ExtraParametrValue.Add(X);// % from obj major parametrs (Width)
            ExtraParametrValue.Add(Y);   //% from obj major parametrs (Height)


            //CreatePointButton()
            PictureBox picObj = new PictureBox();
            picObj.Size = new Size(8, 8);
            picObj.BackColor = Color.White;
            picObj.Cursor = Cursors.Hand;
            // The handle icon is read from disk for every added point.
            picObj.Image = Image.FromFile(Application.StartupPath + "/Images/Icons/linepoint.png");
            picObj.SizeMode = PictureBoxSizeMode.StretchImage;

            picObj.MouseDown += new MouseEventHandler(PointButton_MouseDown);

            // As a child control, the handle sits on top of the line and gets its own mouse
            // events.
            this.Controls.Add(picObj);
            ButtonList.Add(picObj);



            // Types go in last, so all three parallel lists match in length once the method
            // returns.
            PointCounter++;
            ExtraParametrValue[0] = PointCounter;
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
        }

        /// <summary>
        /// Move and up handlers are attached only at press, so a handle follows the mouse only
        /// while dragged.
        /// </summary>
        private void PointButton_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox LocalButton = (PictureBox)sender;
            LocalButton.BackColor = Color.Blue;
            LocalButton.MouseMove += new MouseEventHandler(PointButtonLocal_MouseMove);
            LocalButton.MouseUp += new MouseEventHandler(PointButtonLocal_MouseUp);
        }
        private void PointButtonLocal_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox LocalButton = (PictureBox)sender;
            // The cursor is mapped into this Line's coordinates, not the handle's, and the
            // handle's top-left corner goes to it.
            Point PointLocalC = PointToClient(MousePosition);
            LocalButton.Location = PointLocalC;

            int XNow = Size.Width;
            int YNow = Size.Height;
            // Button 0 maps to entries 2 and 3, button 1 to entries 4 and 5.
            int ButtonIndex = ButtonList.IndexOf(LocalButton);

            //ApplayChange
            ExtraParametrValue[2 + ButtonIndex * 2] = (int)((float)PointLocalC.X / (float)XNow * 100);
            ExtraParametrValue[3 + ButtonIndex * 2] = (int)((float)PointLocalC.Y / (float)YNow * 100);

            Invalidate();
        }
        private void PointButtonLocal_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox LocalButton = (PictureBox)sender;
            LocalButton.BackColor = Color.White;
            // Removing through a new delegate works because delegates compare equal by target and
            // method.
            LocalButton.MouseMove -= new MouseEventHandler(PointButtonLocal_MouseMove);
            LocalButton.MouseUp -= new MouseEventHandler(PointButtonLocal_MouseUp);
        }

        private void Line_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point LocalPoint = PointToClient(MousePosition);
            AddPoint(LocalPoint);
            Invalidate();
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics GRF = e.Graphics;
            GRF.SmoothingMode = SmoothingMode.AntiAlias;   //Сглаживание

            //Прорисовка фона
            GRF.Clear(ColorParametrValue[0]);



            int XNow = Size.Width;
            int YNow = Size.Height;
            int XBase = int.Parse(ParametrValue[2].ToString());
            int YBase = int.Parse(ParametrValue[3].ToString());
            // Example: reference width 100 and current width 200 give kMash 2, so width 5 draws as
            // 10.
            float kMash = (float)XNow / (float)XBase;


            int PointsCount = int.Parse(ExtraParametrValue[0].ToString());
            // Line width scaled like CircleObj, by current width over reference width; a width
            // that is not an integer string draws the thinnest line.
            int LineWidthScale = 0;
            try { LineWidthScale = (int)(int.Parse(ExtraParametrValue[1].ToString()) * kMash); } catch { }

            //Картинка
            if (ParametrValue[6].ToString() == "true")
            {
                GRF.DrawImage((Image)ParametrValue[7], 0, 0, Size.Width, Size.Height);
            }




            try
            {
                // If the count exceeds the stored pairs or handles, indexing throws. The catch
                // shows a message and skips the line, but the handle visibility and selection
                // border below still run.
                Point[] PointList = new Point[PointsCount];
                for (int i = 0; i < PointsCount; i++)
                {
                    // Back to pixels: 25 percent of width 200 gives X 50.
                    int X = (int)(int.Parse(ExtraParametrValue[2 + i * 2].ToString()) / 100f * XNow);
                    int Y = (int)(int.Parse(ExtraParametrValue[3 + i * 2].ToString()) / 100f * YNow);

                    PointList[i] = new Point(X, Y);

                    //Crd Point Buttons Scale Chang
                    ButtonList[i].Location = new Point(X - 2, Y - 2);

                }
                DrawLines(GRF, LineWidthScale, PointList, PointsCount, ColorParametrValue[1]);
            }
            catch
            {
                MessageBox.Show("Parametrs is wrong!");
            }


            if (this.ObjectSelected == true)
            {
                foreach (PictureBox PointButton in ButtonList)
                {
                    PointButton.Visible = true;
                }
            }
            else
            {
                foreach (PictureBox PointButton in ButtonList)
                {
                    PointButton.Visible = false;
                }
            }


            //Если кнопка выбрана - отображаем специфичный бордер для "Редактирования"
            UpdateSelectedBorder(this, GRF);
        }

        private void DrawLines(Graphics GRF, int LineWidth, Point[] PointList, int PointsCount, Color LineColor)
        {
            SolidBrush brshB = new SolidBrush(LineColor);
            Pen pnP = new Pen(brshB, LineWidth);

            // Graphics.DrawLines needs at least two points, so a single point draws nothing.
            if (PointsCount > 1)
            {
                GRF.DrawLines(pnP, PointList);
            }
            pnP.Dispose();
            brshB.Dispose();

            int i = 1;
            while (i < PointsCount)
            {
                i++;
            }
        }
    }
}
