/*
 * Enumerations for the kind of each dashboard object, the value type of each extra parameter, and
 * the value type a tag carries. Members are numbered from 0 in declaration order.
 */
using System;

namespace DashSett
{
    enum TypeObjectEn
    {
        None,
        CircleIndicator,
        VerticalBar,
        HorizontalBar,
        TextIndicator,
        Text,
        TrandChart,
        Button,
        Switch,
        SlideBar,
        Lamp,
        Pipe,
        Image,
        Panel,
        AlarmSound,
        SystemTime,
        SystemDate,
        DataLoggerCSV,
        PropertyChanger,
        Line,
        Rectangle,
        Circle,
        VerticalSlider,
        CircleBar,
        Faceplate,
        // Other names of the same kinds, as the widget classes are named; Cursor is "no type picked".
        Cursor = None,
        ImagePlate = Image,
        PanelPlate = Panel,
        RectangleObj = Rectangle,
        CircleObj = Circle,
        FaceplateObj = Faceplate
    };

    /// <summary>
    /// Each entry in an object's TypeExtraParametr list is one of these and describes the value at
    /// the same index.
    /// </summary>
    public enum TypeParametrEn
    {
        Bool,
        Numeric,
        String,
        Image,
        Color
    };

    /// <summary>
    /// An object's TagTypes lists the tag kinds it accepts. TagHandler branches on this type when
    /// writing a PropertyChanger's value.
    /// </summary>
    enum TypeTagEn
    {
        Bool,
        Int,
        Float,
        String
    };
}
