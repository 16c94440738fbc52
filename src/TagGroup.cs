/*
 * Holds a named list of Tag objects with an integer index, starting as "Default Tag Group" with
 * index 0 and an empty list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DashSett
{
    class TagGroup
    {

        #region Group Tag's fields

        public string TagGroupName;
        public int TagIndex;
        public List<Tag> TagList = new List<Tag>();

        /// <summary>
        /// Конструктор
        /// </summary>
        public TagGroup()
        {
            TagGroupName = "Default Tag Group";

            TagIndex = 0;
        }

        #endregion
    }
}
