/*
 * Base type for every dashboard object drawn on a panel: a WinForms control whose settings live in
 * parallel name, value and type lists instead of separate properties. The constructor fills eight
 * common parameters, and subclasses append their own extra and color parameters and read them back
 * by index. DashObjClone builds a fresh instance of the concrete subclass chosen by TypeObject and
 * copies the lists and fields onto it. UpdateParametrs turns the stored geometry into the
 * control's Location and Size at a given scale. UpdateSelectedBorder is meant to be called from a
 * subclass's OnPaint to outline a selected object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Media;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DashSett
{
    internal class DashObj : Control
    {
        /// <summary>
        /// ParametrName, ParametrValue and TypeParametr are parallel: index i in each describes the
        /// same parameter. Other code reads them by position (0–3 geometry, 6 crop flag, 7 crop
        /// image), so entries must be added to all three in the same order.
        /// </summary>
        public List<string> ParametrName = new List<string>(); // имя параметра
        /// <summary>
        /// The extra and color lists use the same parallel scheme; subclasses append to them and
        /// set NumOfExtraParamtrs and NumOfColorParamtrs to match.
        /// </summary>
        public List<string> ExtraParametrName = new List<string>();
        public List<string> ColorParametrName = new List<string>();
        /// <summary>
        /// Values are held as object, so numbers may be ints or strings and booleans are the
        /// strings "true"/"false"; readers call ToString and then parse.
        /// </summary>
        public List<object> ParametrValue = new List<object>(); // значение параметра
        public List<object> ParametrValueBuffer = new List<object>(); // значение параметра буфер
        public List<object> ExtraParametrValue = new List<object>(); // значение параметра
        public List<Color> ColorParametrValue = new List<Color>(); // значение цвета
        public List<TypeTagEn> TagTypes = new List<TypeTagEn>(); // типы тегов которые можно привязать к объекту
        public List<TypeParametrEn> TypeParametr = new List<TypeParametrEn>(); // тип параметра
        public List<TypeParametrEn> TypeExtraParametr = new List<TypeParametrEn>(); // тип параметра
        public int NumOfExtraParamtrs = 0; //количество дополнительных параметров
        public int NumOfColorParamtrs = 0; //количество дополнительных параметров цвета
        public int ObjectIndex = 0; //index of object
        public int TagID = 0; //ID of selected tag
        public int FaceplateIndex = 0; //Faceplate index (из какого фейсплейта взят объект, если не из фейсплейта, то параметр не используется)
        public int ScreenIndex = 0; //для привязки объекта к конкретному экрану
        public bool ObjectSelected = false; //определяет выделен ли объект на панели
        public bool TagUses = false; //определяет, использует ли объект тег
        public bool TagSelected = false; //определяет, выбран ли ТАГ
        public bool OnFaceplate = false; //определяет, находится ли объект на фэйсплейте
        public TypeObjectEn TypeObject = TypeObjectEn.None; //тип объекта
        /// <summary>
        /// Kept as a string; subclasses such as SlideBar parse it as a float when drawing.
        /// </summary>
        public string Value = "0"; //принятое с сервера значение
        public DashObj() //конструктор
        {
            ParametrName.Add("X");
            ParametrName.Add("Y");
            ParametrName.Add("Width");
            ParametrName.Add("Height");
            ParametrName.Add("Name");
            ParametrName.Add("Layer");
            ParametrName.Add("Use Crop Background"); //15.10.2021 в какой-то версии их не было
            ParametrName.Add("Crop Background"); //15.10.2021

            ParametrValue.Add(0);
            ParametrValue.Add(0);
            ParametrValue.Add(0);
            ParametrValue.Add(0);
            ParametrValue.Add("Default");
            ParametrValue.Add(0);
            ParametrValue.Add("false");
            ParametrValue.Add(null); //15.10.2021

            TypeParametr.Add(TypeParametrEn.Numeric);
            TypeParametr.Add(TypeParametrEn.Numeric);
            TypeParametr.Add(TypeParametrEn.Numeric);
            TypeParametr.Add(TypeParametrEn.Numeric);
            TypeParametr.Add(TypeParametrEn.String);
            TypeParametr.Add(TypeParametrEn.Numeric);
            TypeParametr.Add(TypeParametrEn.Bool);
            TypeParametr.Add(TypeParametrEn.Image); //15.10.2021
        }

        //метод - возвращает копию объекта
        public DashObj DashObjClone()
        {
            // Stays a plain DashObj when TypeObject matches no case, including None.
            DashObj new_obj = new DashObj();

            switch (TypeObject) //в зависимости от типа из object -> делаем каст к dash_object
            {
                case TypeObjectEn.CircleIndicator: new_obj = new CircleIndicator(); break;
                case TypeObjectEn.VerticalBar: new_obj = new VerticalBar(); break;
                case TypeObjectEn.HorizontalBar: new_obj = new HorizontalBar(); break;
                case TypeObjectEn.TextIndicator: new_obj = new TextIndicator(); break;
                case TypeObjectEn.Text: new_obj = new Text(); break;
                case TypeObjectEn.TrandChart: new_obj = new TrandChart(); break; //тренд
                case TypeObjectEn.Button: new_obj = new Button(); break;
                case TypeObjectEn.Switch: new_obj = new Switch(); break;
                case TypeObjectEn.SlideBar: new_obj = new SlideBar(); break;
                case TypeObjectEn.Lamp: new_obj = new Lamp(); break;
                case TypeObjectEn.Pipe: new_obj = new Pipe(); break;
                case TypeObjectEn.ImagePlate: new_obj = new ImagePlate(); break;
                case TypeObjectEn.PanelPlate: new_obj = new PanelPlate(); break;
                case TypeObjectEn.AlarmSound: new_obj = new AlarmSound(); break;
                case TypeObjectEn.SystemTime: new_obj = new SystemTime(); break;
                case TypeObjectEn.SystemDate: new_obj = new SystemDate(); break;
                case TypeObjectEn.DataLoggerCSV: new_obj = new DataLoggerCSV(); break;
                case TypeObjectEn.PropertyChanger: new_obj = new PropertyChanger(); break;
                // Adds one (0,0) point per pair of extra values beyond the first two, so 8 extra
                // values give (8 - 2) / 2 = 3 points before the values themselves are copied
                // below.
                case TypeObjectEn.Line: Line _Line = new Line(); int build_points = (ExtraParametrValue.Count - 2) / 2; for (int p = 0; p < build_points; p++) { _Line.AddPoint(new Point(0, 0)); } new_obj = _Line; break;
                case TypeObjectEn.RectangleObj: new_obj = new RectangleObj(); break;
                case TypeObjectEn.CircleObj: new_obj = new CircleObj(); break;
                case TypeObjectEn.VerticalSlider: new_obj = new VerticalSlider(); break;
                case TypeObjectEn.CircleBar: new_obj = new CircleBar(); break;
            }

            // The lists are copied into new List instances, so adding or removing items on the
            // copy leaves the original alone, but the elements themselves (such as Image objects)
            // are shared. ColorParametrName, TypeParametr, TypeExtraParametr, TagTypes and
            // OnFaceplate are not copied; they come from the new instance's constructor.
            new_obj.Location = Location;
            new_obj.Size = Size;
            new_obj.ParametrName = new List<string>(ParametrName);
            new_obj.ExtraParametrName = new List<string>(ExtraParametrName);
            new_obj.ParametrValue = new List<object>(ParametrValue);
            new_obj.ParametrValueBuffer = new List<object>(ParametrValueBuffer);
            new_obj.ExtraParametrValue = new List<object>(ExtraParametrValue);
            new_obj.ColorParametrValue = new List<Color>(ColorParametrValue);
            new_obj.NumOfExtraParamtrs = NumOfExtraParamtrs;
            new_obj.NumOfColorParamtrs = NumOfColorParamtrs;
            new_obj.ObjectIndex = ObjectIndex;
            new_obj.TagID = TagID;
            new_obj.FaceplateIndex = FaceplateIndex;
            new_obj.ScreenIndex = ScreenIndex;
            new_obj.ObjectSelected = ObjectSelected;
            new_obj.TagUses = TagUses;
            new_obj.TagSelected = TagSelected;
            new_obj.TypeObject = TypeObject;
            new_obj.Value = Value;
            return new_obj;
        }

        //метод - обновляет параметры объекта
        public void UpdateParametrs(float ScreenScaleK)
        {
            // Geometry is parsed from the value text, so a non-integer entry throws
            // FormatException. Scaling truncates: X = 101 with ScreenScaleK = 1.5 gives 151.5,
            // which becomes 151.
            int obj_x = int.Parse(ParametrValue[0].ToString());
            int obj_y = int.Parse(ParametrValue[1].ToString());
            Location = new Point((int)(obj_x * ScreenScaleK), (int)(obj_y * ScreenScaleK));

            int obj_w = int.Parse(ParametrValue[2].ToString());
            int obj_h = int.Parse(ParametrValue[3].ToString());
            Size = new Size((int)(obj_w * ScreenScaleK), (int)(obj_h * ScreenScaleK));
        }

        /// <summary>
        /// Left empty and never calls the base method, so the Paint event is not raised; subclasses
        /// draw everything in their own override.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) { }

        //метод - обновляет выделение границы
        public void UpdateSelectedBorder(Control LocalControl, System.Drawing.Graphics graf)
        {
            if(ObjectSelected)
            {
                // Inset by one pixel so the one-pixel pen stays inside the client area; for a
                // 150x30 control it spans pixels 1 to 149 across.
                Rectangle MyRectangle = new Rectangle(1, 1, LocalControl.Size.Width - 2, LocalControl.Size.Height - 2);
                // Uses the control's BackColor property, not any color parameter, so that the
                // outline contrasts with it.
                SolidBrush myBrush = new SolidBrush(InverseColor(this.BackColor));
                Pen myPen = new Pen(myBrush, 1);

                graf.DrawRectangle(myPen, MyRectangle); //выводим на экран 
                myPen.Dispose();
                myBrush.Dispose();
            }
        }

        //метод - вернет инверсию цвета
        private Color InverseColor(Color PrevColor)
        {
            Color OutputColor = Color.Black;
           byte ColorR = PrevColor.R;
           byte ColorG = PrevColor.G;
           byte ColorB = PrevColor.B;

            // Alpha is always 255 here; for example (200, 50, 0) becomes (55, 205, 255).
            OutputColor = Color.FromArgb(255 - ColorR, 255 - ColorG, 255 - ColorB);

            return OutputColor;
        }
    }
}
