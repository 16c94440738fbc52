/*
 * Places, selects, resizes and nudges the dashboard elements that sit on panelDash inside the
 * editor form. DashObjConveer builds a new element or a copy of a buffered one and adds it to
 * DashObjList, the panel and, while a faceplate is being edited, that faceplate's list.
 * DashObj_MouseDown and DashObj_Select pick one element, and the ReSizer handle and arrow keys
 * then change its size or position. The methods share DashObjList, indexed by each element's
 * ObjectIndex, along with DashObjSelectedInd. They also share ScreenScaleK, which converts the
 * stored ParametrValue entries 0 to 3 (x, y, width, height) to on-screen pixels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.IO.Ports;
using System.Diagnostics;
using System.Net.NetworkInformation;

using System.Data.Sql;
using System.Data.SqlClient;


using Modbus.Device;
using FileStream = System.IO.FileStream;


namespace DashSett
{
    public partial class EditorForm : Form
    {
        /// <summary>
        /// Runs while the resize handle is dragged. The handle follows the cursor, and the selected
        /// element is resized so its bottom-right corner lands at the cursor minus 5 px. The new
        /// size is written back to the element's parameters and to the settings grid. It acts on
        /// DashObjList[DashObjSelectedInd], so a selection must have set that index before the drag
        /// starts.
        /// </summary>
        private void ReSizerLocal_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox ReSizerLocal = (PictureBox)sender;
            Point CursorPoint;

            // Element locations are relative to panelDash, so the cursor is converted to the same
            // client coordinates before any arithmetic.
            CursorPoint = panelDash.PointToClient(Cursor.Position);

            ReSizerLocal.Location = new Point(CursorPoint.X - 5, CursorPoint.Y - 5);

            // Width and height are the cursor point minus 5 minus the element's location. For
            // example, with the element at (100,50) and the cursor at (205,105), the size becomes
            // 100 x 50.
            DashObjList[DashObjSelectedInd].Size = new Size(CursorPoint.X - 5 - DashObjList[DashObjSelectedInd].Location.X, CursorPoint.Y - 5 - DashObjList[DashObjSelectedInd].Location.Y);

            // Stored sizes are in unscaled units, so pixels are divided by ScreenScaleK and
            // truncated. With ScreenScaleK 0.5 the 100 x 50 pixel size is stored as 200 x 100.
            DashObjList[DashObjSelectedInd].ParametrValue[2] = (int)(DashObjList[DashObjSelectedInd].Size.Width / ScreenScaleK);
            DashObjList[DashObjSelectedInd].ParametrValue[3] = (int)(DashObjList[DashObjSelectedInd].Size.Height / ScreenScaleK);

            // Rows 2 and 3 of the grid's value column mirror ParametrValue[2] and [3], so the grid
            // keeps the same index order as the parameter array.
            dataGridViewSettings[1, 2].Value = DashObjList[DashObjSelectedInd].ParametrValue[2];
            dataGridViewSettings[1, 3].Value = DashObjList[DashObjSelectedInd].ParametrValue[3];

            // Invalidate makes the element repaint at its new size during the drag instead of only
            // after release.
            DashObjList[DashObjSelectedInd].Invalidate();
        }

        /// <summary>
        /// Ends a resize drag. It refreshes the preview, detaches the drag handlers from the
        /// handle, re-crops the background if the element asks for it, and records an undo step.
        /// </summary>
        private void ReSizerLocal_MouseUp(object sender, MouseEventArgs e)
        {
            PictureBox ReSizerLocal = (PictureBox)sender;

            // FaceplateEditing decides whether the screen preview or the faceplate preview is
            // refreshed.
            if (FaceplateEditing == false)
                ScreenPriviewUpdate();
            else
                FaceplatePriviewUpdate();

            // Both handlers are removed here, so the next drag needs them attached again. Without
            // the removal, every later pointer move over the handle would keep resizing the
            // selected element.
            ReSizerLocal.MouseMove -= new MouseEventHandler(ReSizerLocal_MouseMove);
            ReSizerLocal.MouseUp -= new MouseEventHandler(ReSizerLocal_MouseUp);

            // Only the exact text "true" in ParametrValue[6] turns on the crop. The value is
            // compared through ToString, so a boxed bool, which prints "True", does not match.
            if (DashObjList[DashObjSelectedInd].ParametrValue[6].ToString() == "true")
            {
                DashObjCropImageBackground(DashObjList[DashObjSelectedInd]);
            }

            // The undo step is recorded after the crop, and the status line reports the element's
            // ObjectIndex.
            ActionNew();
            labelReady.Text = "ID<" + DashObjList[DashObjSelectedInd].ObjectIndex + "> size changed";

        }

        /// <summary>
        /// Creates one element of the type held in the field TypeObjSelector, not in the
        /// TypeConveer argument. With TypeConveer "New" the element takes its own default size.
        /// With "Copy" it takes the size, parameters and tags of DashObjBuffer. The element is then
        /// placed at InsertPoint in panel pixels, added to the panel and lists, and wired for mouse
        /// selection.
        /// </summary>
        private void DashObjConveer(string TypeConveer, Point InsertPoint, DashObj DashObjBuffer)
        {
                // The sizes start at 0, so a TypeConveer other than "New" or "Copy" leaves the
                // element at zero size.
                int ObjSizeWidth=0;
                int ObjSizeHeight = 0;
            // Every case follows the same steps: construct, pick the unscaled size, scale it, add
            // to DashObjList and advance DashObjIndex. Only the Line and FaceplateObj cases do
            // more.
            switch (TypeObjSelector)
            {
                case (int)TypeObjectEn.CircleIndicator:
                    CircleIndicator CircleIndicatorLocal = new CircleIndicator(panelDash.BackColor);

                    // A fresh instance carries its default width and height in ParametrValue[2]
                    // and [3]. These are read through int.Parse of their text, so they must hold
                    // integer text.
                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(CircleIndicatorLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(CircleIndicatorLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    // The unscaled size is multiplied by ScreenScaleK and truncated. For example,
                    // a default of 100 x 40 at ScreenScaleK 1.5 gives a 150 x 60 pixel control.
                    CircleIndicatorLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(CircleIndicatorLocal);

                    // DashObjIndex counts added elements and has to stay equal to
                    // DashObjList.Count, because after the switch the new element is taken from
                    // index DashObjIndex - 1.
                    DashObjIndex++;
                    break;



                case (int)TypeObjectEn.VerticalBar:

                    VerticalBar VerticalBarLocal = new VerticalBar();

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(VerticalBarLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(VerticalBarLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    VerticalBarLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    // Of all the cases here, only the two bar types get DemonstrateMode set to
                    // true.
                    VerticalBarLocal.DemonstrateMode = true;

                    DashObjList.Add(VerticalBarLocal);

                    DashObjIndex++;
                    break;


                case (int)TypeObjectEn.HorizontalBar:

                    HorizontalBar HorizontalBarLocal = new HorizontalBar();

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(HorizontalBarLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(HorizontalBarLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    HorizontalBarLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    HorizontalBarLocal.DemonstrateMode = true;

                    DashObjList.Add(HorizontalBarLocal);

                    DashObjIndex++;
                    break;


                case (int)TypeObjectEn.TextIndicator:
                    TextIndicator TextIndicatorLocal = new TextIndicator(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(TextIndicatorLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(TextIndicatorLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    TextIndicatorLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(TextIndicatorLocal);

                    DashObjIndex++;
                    break;


                case (int)TypeObjectEn.Text:
                    Text TextLocal = new Text(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(TextLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(TextLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    TextLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(TextLocal);
                    DashObjIndex++;
                    break;

                case (int)TypeObjectEn.TrandChart:
                    TrandChart TrandChartLocal = new TrandChart(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(TrandChartLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(TrandChartLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    TrandChartLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(TrandChartLocal);
                    DashObjIndex++;
                    break;

                case (int)TypeObjectEn.Button:
                    Button ButtonLocal = new Button(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(ButtonLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(ButtonLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    ButtonLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(ButtonLocal);
                    DashObjIndex++;
                    break;

                case (int)TypeObjectEn.Switch:
                    Switch SwitchLocal = new Switch(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(SwitchLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(SwitchLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    SwitchLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(SwitchLocal);
                    DashObjIndex++;

                    break;

                case (int)TypeObjectEn.SlideBar:

                    SlideBar SlideBarLocal = new SlideBar();

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(SlideBarLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(SlideBarLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    SlideBarLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(SlideBarLocal);
                    DashObjIndex++;

                    break;


                
                case (int)TypeObjectEn.Lamp:

                    Lamp LampLocal = new Lamp(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(LampLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(LampLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    LampLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(LampLocal);
                    DashObjIndex++;
                    break;


                case (int)TypeObjectEn.Pipe:

                    Pipe PipeLocal = new Pipe();

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(PipeLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(PipeLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    PipeLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(PipeLocal);
                    DashObjIndex++;

                    break;

                case (int)TypeObjectEn.ImagePlate:
                    ImagePlate ImagePlateLocal = new ImagePlate(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(ImagePlateLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(ImagePlateLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    ImagePlateLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(ImagePlateLocal);
                    DashObjIndex++;

                    break;
                //****************Panel plate*******************
                case (int)TypeObjectEn.PanelPlate:
                    PanelPlate PanelPlateLocal = new PanelPlate();

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(PanelPlateLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(PanelPlateLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    PanelPlateLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(PanelPlateLocal);
                    DashObjIndex++;

                    break;
                //*******************Sound Plate*****************
                case (int)TypeObjectEn.AlarmSound:
                    AlarmSound  AlarmSoundLocal= new AlarmSound();
                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(AlarmSoundLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(AlarmSoundLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    AlarmSoundLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(AlarmSoundLocal);
                    DashObjIndex++;

                    break;

                //*******************System Time*****************
                case (int)TypeObjectEn.SystemTime:
                    SystemTime SystemTimeLocal = new SystemTime(panelDash.BackColor);
                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(SystemTimeLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(SystemTimeLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    SystemTimeLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(SystemTimeLocal);
                    DashObjIndex++;

                    break;

                //*******************System Date*****************
                case (int)TypeObjectEn.SystemDate:
                    SystemDate SystemDateLocal = new SystemDate(panelDash.BackColor);
                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(SystemDateLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(SystemDateLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    SystemDateLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(SystemDateLocal);
                    DashObjIndex++;

                    break;
                //*******************Data Logger CSV*****************
                case (int)TypeObjectEn.DataLoggerCSV:
                    DataLoggerCSV DataLoggerCSVLocal = new DataLoggerCSV();
                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(DataLoggerCSVLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DataLoggerCSVLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    DataLoggerCSVLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(DataLoggerCSVLocal);
                    DashObjIndex++;

                    break;

                //******************Property Changer*******************
                case (int)TypeObjectEn.PropertyChanger:
                    PropertyChanger PropertyChangerLocal = new PropertyChanger();
                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(PropertyChangerLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(PropertyChangerLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    PropertyChangerLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(PropertyChangerLocal);
                    DashObjIndex++;

                    break;
                

                case (int)TypeObjectEn.Line:

                    Line LineLocal = new Line(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(LineLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(LineLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());

                        // A copied Line gets one point per pair of ExtraParametrValue entries
                        // after the first two. A count of 8 gives 3 points and a count of 7 gives
                        // 2, because integer division truncates. The points start at (0,0), and
                        // ExtraParametrValue itself is assigned from the buffer after the switch.
                        int LineSizeCount = (DashObjBuffer.ExtraParametrValue.Count - 2) / 2;
                        for (int p = 0; p < LineSizeCount; p++)
                        {
                           LineLocal.AddPoint(new Point(0, 0));
                        }
                    }

                    LineLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));
                    DashObjList.Add(LineLocal);
                    DashObjIndex++;
                    break;

                case (int)TypeObjectEn.RectangleObj:

                    RectangleObj RectangleObjLocal = new RectangleObj(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(RectangleObjLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(RectangleObjLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    RectangleObjLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(RectangleObjLocal);
                    DashObjIndex++;
                    break;

                case (int)TypeObjectEn.CircleObj:

                    CircleObj CircleObjLocal = new CircleObj(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(CircleObjLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(CircleObjLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    CircleObjLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(CircleObjLocal);
                    DashObjIndex++;
                    break;

                case (int)TypeObjectEn.VerticalSlider:

                    VerticalSlider VerticalSliderLocal = new VerticalSlider();

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(VerticalSliderLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(VerticalSliderLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    VerticalSliderLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(VerticalSliderLocal);
                    DashObjIndex++;

                    break;

                case (int)TypeObjectEn.CircleBar:

                    CircleBar CircleBarLocal = new CircleBar(panelDash.BackColor);

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(CircleBarLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(CircleBarLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    CircleBarLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));

                    DashObjList.Add(CircleBarLocal);
                    DashObjIndex++;

                    break;

                case (int)TypeObjectEn.FaceplateObj:

                    FaceplateObj FaceplateObjLocal = new FaceplateObj();

                    // For a copy, the form-wide FaceplateSelectedInd is overwritten with the
                    // buffer's faceplate index. It stays changed after this call and also feeds
                    // FaceplateIndex further down.
                    if (TypeConveer == "Copy")
                    {
                        FaceplateSelectedInd = DashObjBuffer.FaceplateIndex;
                    }

                    FaceplateObjLocal.FaceplateVersion = FaceplateSelectedInd;
                    // The background color and default size come from
                    // FaceplateList[FaceplateSelectedInd], so that index must be valid for both
                    // "New" and "Copy".
                    FaceplateObjLocal.BackColor = FaceplateList[FaceplateSelectedInd].BackgroundColor;
                    FaceplateObjLocal.ParametrValue[2] = FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[2];
                    FaceplateObjLocal.ParametrValue[3] = FaceplateList[FaceplateSelectedInd].FaceplateParametrValue[3];

                    if (TypeConveer == "New")
                    {
                        ObjSizeWidth = int.Parse(FaceplateObjLocal.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(FaceplateObjLocal.ParametrValue[3].ToString());
                    }
                    else if (TypeConveer == "Copy")
                    {
                        ObjSizeWidth = int.Parse(DashObjBuffer.ParametrValue[2].ToString());
                        ObjSizeHeight = int.Parse(DashObjBuffer.ParametrValue[3].ToString());
                    }

                    FaceplateObjLocal.Size = new Size((int)(ObjSizeWidth * ScreenScaleK), (int)(ObjSizeHeight * ScreenScaleK));
                    // The faceplate element takes the element list of the faceplate it was built
                    // from, chosen by FaceplateVersion.
                    FaceplateObjLocal.DashObjList = FaceplateList[FaceplateObjLocal.FaceplateVersion].DashObjList;

                    DashObjList.Add(FaceplateObjLocal);

                    // The faceplate lists are updated right after the element joins DashObjList,
                    // before the shared placement steps below.
                    FaceplateDashObjListUpdate();

                    DashObjIndex++;
                    break;      

            }
            // The guard skips placement only while no element has ever been counted. Otherwise it
            // works on the element at index DashObjIndex - 1.
            if (DashObjIndex > 0)
            {

                int DashObjMaxIndex = DashObjIndex - 1;

                if (TypeConveer == "Copy")
                {
                    // A copy receives the buffer's parameter collections, tags and TypeObject.
                    // Because TypeObject is copied, the component check at the end tests the
                    // copied type. ParametrValue[4] is stored as text.
                    DashObjList[DashObjMaxIndex].ParametrValueBuffer = DashObjBuffer.ParametrValueBuffer;
                    DashObjList[DashObjMaxIndex].ExtraParametrValue = DashObjBuffer.ExtraParametrValue;
                    DashObjList[DashObjMaxIndex].ColorParametrValue = DashObjBuffer.ColorParametrValue;
                    DashObjList[DashObjMaxIndex].TagID = DashObjBuffer.TagID;
                    DashObjList[DashObjMaxIndex].TagUses = DashObjBuffer.TagUses;
                    DashObjList[DashObjMaxIndex].TagSelected = DashObjBuffer.TagSelected;
                    DashObjList[DashObjMaxIndex].TypeObject = DashObjBuffer.TypeObject;
                    DashObjList[DashObjMaxIndex].ParametrValue[4] = DashObjBuffer.ParametrValue[4].ToString();
                }

                // InsertPoint is in panel pixels, and the stored position is that point divided by
                // ScreenScaleK and truncated. For example, (120,80) at ScreenScaleK 0.5 is stored
                // as 240,160.
                DashObjList[DashObjMaxIndex].Location = new Point(InsertPoint.X, InsertPoint.Y);

                DashObjList[DashObjMaxIndex].ParametrValue[0] = (int)(DashObjList[DashObjMaxIndex].Location.X / ScreenScaleK);
                DashObjList[DashObjMaxIndex].ParametrValue[1] = (int)(DashObjList[DashObjMaxIndex].Location.Y / ScreenScaleK);

                // The size is converted back from pixels, so truncation can lower it. A default
                // width of 75 at ScreenScaleK 0.5 becomes a 37 px control and is then stored as
                // 74.
                DashObjList[DashObjMaxIndex].ParametrValue[2] = (int)(DashObjList[DashObjMaxIndex].Size.Width / ScreenScaleK);
                DashObjList[DashObjMaxIndex].ParametrValue[3] = (int)(DashObjList[DashObjMaxIndex].Size.Height / ScreenScaleK);
                
                DashObjList[DashObjMaxIndex].Cursor = Cursors.SizeAll;
                // ObjectIndex equals the element's position in DashObjList. DashObj_MouseDown
                // later uses it directly as DashObjSelectedInd.
                DashObjList[DashObjMaxIndex].ObjectIndex = DashObjIndex - 1;

                // The element records the faceplate index and editing mode in force when it was
                // created.
                DashObjList[DashObjMaxIndex].FaceplateIndex = FaceplateSelectedInd;
                DashObjList[DashObjMaxIndex].OnFaceplate = FaceplateEditing;


                // While a faceplate is being edited, the element is also added to that faceplate's
                // list, so it sits in both lists.
                if (FaceplateEditing == true)
                    FaceplateList[FaceplateSelectedInd].DashObjList.Add(DashObjList[DashObjMaxIndex]);

                panelDash.Controls.Add(DashObjList[DashObjMaxIndex]);

                DashObjList[DashObjMaxIndex].Update();

                // The handle is brought to child index 0 first. The new element is then set to
                // index 1, directly under the handle and above every other element.
                // ParametrValue[5] records the index read back from the panel.
                ReSizer.BringToFront();

                panelDash.Controls.SetChildIndex(DashObjList[DashObjMaxIndex], 1);
                DashObjList[DashObjMaxIndex].ParametrValue[5] = panelDash.Controls.GetChildIndex(DashObjList[DashObjMaxIndex]);

                DashObjList[DashObjMaxIndex].ScreenIndex = ScreenSelectedInd;

                // The MouseDown handler is attached once per created element, and it is what makes
                // the element selectable.
                DashObjList[DashObjMaxIndex].MouseDown += new MouseEventHandler(DashObj_MouseDown);

                DashObjSetLayerParametr();
                if (FaceplateEditing == false)
                    ScreenPriviewUpdate();
                else
                    FaceplatePriviewUpdate();

                // Only a new element records an undo step and a status message here; a copy
                // records neither in this method.
                if (TypeConveer == "New")
                { 
                    ActionNew();
                    labelReady.Text = "Added new item<" + DashObjList[DashObjMaxIndex].ObjectIndex + ">";

                }
                // AlarmSound, DataLoggerCSV and PropertyChanger elements are hidden. Their
                // ScreenIndex is set to -1, which overrides the screen index assigned above, and
                // the component label is refreshed.
                if (DashObjList[DashObjMaxIndex].TypeObject == TypeObjectEn.AlarmSound || DashObjList[DashObjMaxIndex].TypeObject == TypeObjectEn.DataLoggerCSV || DashObjList[DashObjMaxIndex].TypeObject == TypeObjectEn.PropertyChanger)
                {
                    ComponentLabelUpdate();
                    DashObjList[DashObjMaxIndex].Visible = false;
                    DashObjList[DashObjMaxIndex].ScreenIndex = -1;
                }

            }
        }

        /// <summary>
        /// A new context menu with the form's shared menu items. Each item is first taken out of
        /// the menu that held it, which Windows Forms does by itself but Mono does not: there a
        /// moved item no longer shows or answers in its new menu.
        /// </summary>
        private ContextMenuStrip ContextMenuWith(ToolStripItem[] Items)
        {
            ContextMenuStrip Menu = new ContextMenuStrip();
            foreach (ToolStripItem Item in Items)
            {
                if (Item.Owner != null) { Item.Owner.Items.Remove(Item); }
            }
            // A menu item can have only one owner, so each call leaves these shared items in the
            // newest menu only. Menus built earlier lose them.
            Menu.Items.AddRange(Items);
            return Menu;
        }

        /// <summary>
        /// Handles a press on an element. It records the press offset and start location for the
        /// drag handlers attached here and sets DashObjSelectedInd from ObjectIndex. With fewer
        /// than two elements selected, it performs a full single selection. When the pressed
        /// element belongs to a multi-selection, it only prepares a group copy, delete or move. A
        /// press on an element outside a multi-selection of two or more runs neither branch and
        /// changes only the recorded points, the index and the shared tail.
        /// </summary>
        private void DashObj_MouseDown(object sender, MouseEventArgs e)
        {

            DashObj DashObjLocal = (DashObj)sender;
            panelDash.Focus();
            // MousePosIntoObject is the cursor's offset inside the element. For example, a press
            // 10 px right of and 4 px below its corner gives (10,4).
            MousePosIntoObject = DashObjLocal.PointToClient(Cursor.Position);
            CursorBorderStartBorder = DashObjLocal.Location;

            DashObjSelectPoint = DashObjLocal.Location;
            DashObjSelectedInd = DashObjLocal.ObjectIndex;

            // Fewer than two selected elements means single-selection mode. The pressed element
            // gets the parameter grid, tag panel, full context menu and resize handle.
            if (SelectedDashObjList.Count < 2)
            {
                ShowDashObjParametrs();

                if (DashObjLocal.TagUses == true)
                {
                    panelSelectTag.Visible = true;
                    ShowTagProperty();
                }
                else 
                {
                    panelSelectTag.Visible = false;
                }

                // The menu is rebuilt on every press from the same seven shared items, so the
                // pressed element ends up owning them.
                ContextMenuStrip ContextMenuStripDashObjLocal = ContextMenuWith(new System.Windows.Forms.ToolStripItem[] {
                this.toUpMenuItem,
                this.toDownMenuItem,
                this.toFrontMenuItem,
                this.toBackMenuItem,
                this.copyMenuItem,
                this.deleteMenuItem,
                this.toCropImageMenuItem});

                // The previous menu has given all its items to the new one and is released.
                if (DashObjLocal.ContextMenuStrip != null) DashObjLocal.ContextMenuStrip.Dispose();
                DashObjLocal.ContextMenuStrip = ContextMenuStripDashObjLocal;

                // Both ItemClicked and the move and release handlers are attached again on every
                // press that takes this branch.
                DashObjLocal.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripDashObj_ItemClicked);

                DashObjLocal.MouseMove += new MouseEventHandler(DashObj_MouseMove);
                DashObjLocal.MouseUp += new MouseEventHandler(DashObj_MouseUp);

                // The previous selection border is cleared before this element is marked as
                // selected.
                DisposeSelectBorder();

                DashObjLocal.ObjectSelected = true;
                DashObjLocal.Invalidate();

                // The combo box is rebuilt and then pointed at DashObjSelectedInd, so its entries
                // must follow DashObjList order.
                selectedObjectComboBoxUpdate();
                comboBoxSelectedObject.SelectedIndex = DashObjSelectedInd;

                // The handle sits 2 px past the element's bottom-right corner. This matches the
                // corner the resize drag recomputes. A Faceplate gets none, as in DashObj_Select.
                if (DashObjLocal.TypeObject == TypeObjectEn.Faceplate) ReSizerHide();
                else ReSizer.Location = new Point(DashObjLocal.Location.X + DashObjLocal.Size.Width + 2, DashObjLocal.Location.Y + DashObjLocal.Size.Height + 2);
                ReSizer.BringToFront();

                // The element's parameters are copied to the buffer last, after its selection
                // state and handle are in place.
                DashObjToBufferParametrs();
            }
            // When the pressed element belongs to a multi-selection, only copy and delete are
            // offered. The same drag handlers are attached so the group can move together.
            if (SelectedDashObjList.Count > 1 && SelectedDashObjList.Contains(DashObjLocal))
            { 
                ContextMenuStrip ContextMenuStripDashObjLocal = ContextMenuWith(new System.Windows.Forms.ToolStripItem[] {
                this.copyMenuItem,
                this.deleteMenuItem});

                DashObjLocal.ContextMenuStrip = ContextMenuStripDashObjLocal;
                DashObjLocal.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripDashObj_ItemClicked);

                DashObjLocal.MouseMove += new MouseEventHandler(DashObj_MouseMove);
                DashObjLocal.MouseUp += new MouseEventHandler(DashObj_MouseUp);

                // The handle and tag panel are hidden because resizing and tag editing act on a
                // single element.
                ReSizerHide();
                panelSelectTag.Visible = false;
            }

            // This tail runs for every press, whichever branch was taken.
            panelPropertyChanger.Visible = false;
            buttonCopy.Enabled = true;
            // The title shows the file name after the last backslash. For example, "dir\plant.xml"
            // gives "plant.xml", and a name with no backslash is shown whole because LastIndexOf
            // returns -1.
            this.Text = "ASCADA - Editor (" + fileNameLocal.Substring(fileNameLocal.LastIndexOf('\\') + 1) + ")";

        }

        /// <summary>
        /// Selects one element from code rather than from a mouse press. It clears any
        /// multi-selection, shows the parameters and tag panel, and places or hides the handle. It
        /// attaches no context menu or drag handlers.
        /// </summary>
        private void DashObj_Select(DashObj dashObjLocal)
        {
                DashObjSelectedInd = dashObjLocal.ObjectIndex;
                // Both selection lists are cleared together, so no multi-selection or its start
                // points remain.
                SelectedDashObjList.Clear();
                SelectedDashObjStartPointList.Clear();

                ShowDashObjParametrs();

                if (dashObjLocal.TagUses == true)
                {
                    panelSelectTag.Visible = true;
                    ShowTagProperty();
                }
                else
                {
                    panelSelectTag.Visible = false;
                }

                DisposeSelectBorder();

                dashObjLocal.ObjectSelected = true;
                dashObjLocal.Invalidate();

                // A Faceplate element gets no resize handle.
                if (dashObjLocal.TypeObject == TypeObjectEn.Faceplate)
                {
                    ReSizerHide();
                }
                else
                {
                    ReSizer.Location = new Point(dashObjLocal.Location.X + dashObjLocal.Size.Width + 2, dashObjLocal.Location.Y + dashObjLocal.Size.Height + 2);
                    ReSizer.BringToFront();
                }

                // As with a mouse press, the parameters are buffered after the selection state is
                // set.
                DashObjToBufferParametrs();
        }
        // Обработка нажатия клавишь стрелок при выделенном объекте
        private void DashObjKeyDownMove(string direct)
        {

            // The handle is hidden because it is not moved along with the elements.
            ReSizerHide();

            // Only "Up", "Down", "Left" and "Right" produce a step. Any other text leaves the step
            // at (0,0), and the elements are re-placed at their current stored coordinates.
            Point Move = new Point(0, 0);

            if (direct == "Up")
                Move = new Point(0, -1);
            if (direct == "Down")
                Move = new Point(0, 1);
            if (direct == "Left")
                Move = new Point(-1, 0);
            if (direct == "Right")
                Move = new Point(1, 0);

            int Xlocation;
            int Ylocation;
            // Every element flagged ObjectSelected moves, so a multi-selection moves as a group.
            foreach (DashObj DashObjLocal in DashObjList)
            {
                if (DashObjLocal.ObjectSelected == true)
                {
                    // One step is one stored unscaled unit, not one pixel. For example, at
                    // ScreenScaleK 1.5, x goes from 10 to 11 and the control moves from 15 to 16
                    // px, because 16.5 is truncated.
                    DashObjLocal.ParametrValue[0] = int.Parse(DashObjLocal.ParametrValue[0].ToString()) + Move.X;
                    DashObjLocal.ParametrValue[1] = int.Parse(DashObjLocal.ParametrValue[1].ToString()) + Move.Y;
                    Xlocation = int.Parse(DashObjLocal.ParametrValue[0].ToString());
                    Ylocation = int.Parse(DashObjLocal.ParametrValue[1].ToString());

                    // The control's location is always derived from the stored coordinates, so the
                    // truncation never builds up across steps.
                    DashObjLocal.Location = new Point((int)(Xlocation * ScreenScaleK),
                                                      (int)(Ylocation * ScreenScaleK));

                    // Elements with the crop flag "true" are re-cropped after each step, except
                    // Lines.
                    if (DashObjLocal.ParametrValue[6].ToString() == "true" && DashObjLocal.TypeObject != TypeObjectEn.Line)
                    {
                        DashObjCropImageBackground(DashObjLocal);
                    }                    
                }
            }
        }
    }
}
