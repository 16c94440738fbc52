/*
 * Links one tag to the dashboard objects bound to it. UpdateDashObjValues copies CurrentValue into
 * each bound object's Value and repaints it. For a PropertyChanger it also writes the value into a
 * property of another object, found by index in the full object list. When the changed property is
 * a position or size, CurrentDashObjScaleChange recomputes that object's on-screen location and
 * size from its stored values times the screen scale.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DashSett
{
    class TagHandler
    {
        public string CurrentValue;
        public Tag CurrentTag = new Tag();
        public List<DashObj> CurrentDashObj = new List<DashObj>();
        public TagHandler()
        {
            CurrentValue = "0";
        }


        public void UpdateDashObjValues(List<DashObj> AllDashObjList, float ScreenScaleK)
        {
            foreach (DashObj DashObjLocal in CurrentDashObj)
            {
                // The value must be set before PropertyChangerUpdate, which reads the changer's
                // Value.
                DashObjLocal.Value = CurrentValue;
                DashObjLocal.Invalidate();
                if (DashObjLocal.TypeObject == TypeObjectEn.PropertyChanger)
                {
                    PropertyChangerUpdate((PropertyChanger)DashObjLocal, CurrentTag, AllDashObjList, ScreenScaleK);
                }

            }
        }


        /// <summary>
        /// Any failure, such as a bad index, a disabled link, or a value that will not parse,
        /// leaves the target unchanged. Exceptions are caught and ignored, so part of an update may
        /// already be applied.
        /// </summary>
        public void PropertyChangerUpdate(PropertyChanger CurrentPropertyChanger, Tag CurrentTag, List<DashObj> AllDashObjList, float ScreenScaleK)
        {
            try
            {
                if (CurrentPropertyChanger.ExtraParametrValue[2].ToString() == "true")
                {
                    int IndexObj = int.Parse(CurrentPropertyChanger.ExtraParametrValue[0].ToString());
                    int IndexPropChanged = int.Parse(CurrentPropertyChanger.ExtraParametrValue[1].ToString());

                    // Example: property 3 writes ParametrValue[3], while property 7 writes
                    // ExtraParametrValue[2].
                    if (IndexPropChanged < 5)
                    {
                        if (CurrentTag.TypeTag == TypeTagEn.Bool)
                        {
                            // Only "1" and "0" change a Bool property; any other value leaves it
                            // as it was.
                            if (CurrentPropertyChanger.Value == "1") { AllDashObjList[IndexObj].ParametrValue[IndexPropChanged] = "true"; }
                            if (CurrentPropertyChanger.Value == "0") { AllDashObjList[IndexObj].ParametrValue[IndexPropChanged] = "false"; }
                        }
                        if (CurrentTag.TypeTag == TypeTagEn.Int)
                        {
                            // int.Parse throws on "1.5", so an Int tag carrying that text writes
                            // nothing.
                            AllDashObjList[IndexObj].ParametrValue[IndexPropChanged] = int.Parse(CurrentPropertyChanger.Value);
                        }
                        if (CurrentTag.TypeTag == TypeTagEn.Float)
                        {
                            AllDashObjList[IndexObj].ParametrValue[IndexPropChanged] = float.Parse(CurrentPropertyChanger.Value);
                        }
                        if (CurrentTag.TypeTag == TypeTagEn.String)
                        {
                            AllDashObjList[IndexObj].ParametrValue[IndexPropChanged] = CurrentPropertyChanger.Value;
                        }

                        // Called only for properties below 5, because ParametrValue 0 to 3 hold X,
                        // Y, width and height.
                        CurrentDashObjScaleChange(AllDashObjList[IndexObj], ScreenScaleK);


                    }
                    else
                    {
                        if (CurrentTag.TypeTag == TypeTagEn.Bool)
                        {

                            if (CurrentPropertyChanger.Value == "1")
                            {
                                AllDashObjList[IndexObj].ExtraParametrValue[IndexPropChanged - 5] = "true";
                            }
                            if (CurrentPropertyChanger.Value == "0")
                            {
                                AllDashObjList[IndexObj].ExtraParametrValue[IndexPropChanged - 5] = "false";
                            }
                        }
                        if (CurrentTag.TypeTag == TypeTagEn.Int)
                        {
                            AllDashObjList[IndexObj].ExtraParametrValue[IndexPropChanged - 5] = int.Parse(CurrentPropertyChanger.Value);
                        }
                        if (CurrentTag.TypeTag == TypeTagEn.Float)
                        {
                            AllDashObjList[IndexObj].ExtraParametrValue[IndexPropChanged - 5] = float.Parse(CurrentPropertyChanger.Value);
                        }
                        if (CurrentTag.TypeTag == TypeTagEn.String)
                        {
                            AllDashObjList[IndexObj].ExtraParametrValue[IndexPropChanged - 5] = CurrentPropertyChanger.Value;
                        }
                    }

                    // Every write, into either list, is followed by a repaint of the target.
                    AllDashObjList[IndexObj].Invalidate();
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Stored values are in unscaled design units. Example: X 100, width 80 and scale 1.5 give
        /// location X 150 and width 120.
        /// </summary>
        public void CurrentDashObjScaleChange(DashObj DashObjLocal, float ScreenScaleK)
        {
            int X = int.Parse(DashObjLocal.ParametrValue[0].ToString());
            int Y = int.Parse(DashObjLocal.ParametrValue[1].ToString());
            int Width = int.Parse(DashObjLocal.ParametrValue[2].ToString());
            int Height = int.Parse(DashObjLocal.ParametrValue[3].ToString());

            DashObjLocal.Location = new Point((int)(X * ScreenScaleK), (int)(Y * ScreenScaleK));
            DashObjLocal.Size = new Size((int)(Width * ScreenScaleK), (int)(Height * ScreenScaleK));

        }

    }
}
