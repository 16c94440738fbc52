/*
 * A hidden dashboard object that accepts any tag type. TagHandler writes its tag value into a
 * property of another object. Three extra parameters pick the target object's list index and the
 * property number, and enable the link. Property numbers below 5 address ParametrValue; numbers
 * from 5 up address ExtraParametrValue at number minus 5.
 */
using System;
using System.Windows.Forms;

namespace DashSett
{
    class PropertyChanger : DashObj
    {
        //Параметры по умолчанию

        public DashObj DashObjChained = new DashObj();




        public PropertyChanger()
        {
            TypeObject = TypeObjectEn.PropertyChanger;

            TagTypes.Add(TypeTagEn.Bool);
            TagTypes.Add(TypeTagEn.Int);
            TagTypes.Add(TypeTagEn.Float);
            TagTypes.Add(TypeTagEn.String);

            //PARAMETRS
            TagUses = true;
            NumOfExtraParamtrs = 3;
            ExtraParametrName.Add("Object ID");
            ExtraParametrName.Add("Propery №");
            ExtraParametrName.Add("Enabled");
            ExtraParametrValue.Add(0);
            ExtraParametrValue.Add(0);
            // TagHandler acts only when this string is exactly "true".
            ExtraParametrValue.Add("false");

            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Numeric);
            TypeExtraParametr.Add(TypeParametrEn.Bool);

            NumOfColorParamtrs = 0;



            ParametrValue[2] = 1;     //x
            ParametrValue[3] = 1;

        }
    }

}
