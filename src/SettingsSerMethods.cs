using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

namespace DashSett
{
    /// <summary>
    /// Writes an object's public fields as text records and reads such text back, in the form that
    /// GUIFormSettings.ReadSettings splits: the type name first, then one "Key:value" record per
    /// field, a Size or Point as "Key:a:b", each record ending in " ," and a line break.
    /// </summary>
    class SettingsSerMethods
    {
        public string SerializeObject(object ObjectToSerialize)
        {
            StringBuilder Records = new StringBuilder(ObjectToSerialize.GetType().Name);
            foreach (FieldInfo Field in ObjectToSerialize.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object FieldValue = Field.GetValue(ObjectToSerialize);
                string ValueText = FieldValue == null ? "" : FieldValue.ToString();
                if (FieldValue is Size) { ValueText = ((Size)FieldValue).Width + ":" + ((Size)FieldValue).Height; }
                if (FieldValue is Point) { ValueText = ((Point)FieldValue).X + ":" + ((Point)FieldValue).Y; }
                Records.Append(@" ,
" + Field.Name + ":" + ValueText);
            }
            return Records.ToString();
        }

        public void WritingAnObjectToFile(object ObjectToWrite, string FilePath)
        {
            File.WriteAllText(FilePath, ObjectToWrite.ToString());
        }

        public object ReadingObjectFromFile(string FilePath)
        {
            return File.ReadAllText(FilePath);
        }
    }
}
