using System.ComponentModel;

namespace CyroTix.Win.Control
{
    /// <summary>
    /// DayStyle をプロパティ グリッドで展開して表示します。
    /// </summary>
    public class DayStyleConverter : ExpandableObjectConverter
    {
    }

    /// <summary>
    /// TitleStyle をプロパティ グリッドで展開して表示します。
    /// </summary>
    public class TitleStyleConverter : ExpandableObjectConverter
    {
    }

    /// <summary>
    /// WeekStyle をプロパティ グリッドで展開して表示します。
    /// </summary>
    public class WeekStyleConverter : ExpandableObjectConverter
    {
    }
}
