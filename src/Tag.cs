using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DashSett
{
    /// <summary>
    /// Default settings for a new data tag.
    /// </summary>
    internal class Tag
    {
        public TypeTagEn TypeTag;//тип тега - целое, с плавающей точкой или строка
        public List<Object> TagParametrValue = new List<object>(); //массив значений параметров тега
        /// <summary>
        /// Must match the number of entries added to TagParametrValue below.
        /// </summary>
        public int NumOfTagParamtrs = 4;
        public Tag()
        {
            // The type string "Int" must agree with TypeTag, which is also set to Int.
            TagParametrValue.Add(0);
            TagParametrValue.Add("NewDefaultTag");
            TagParametrValue.Add("Int");
            TagParametrValue.Add("/");
            TypeTag = TypeTagEn.Int;            
        }
    }
}
