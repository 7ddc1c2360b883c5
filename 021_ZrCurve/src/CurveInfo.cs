/*
 * Holds the titles, axis units, color, points and caption text for one chart; the constructor
 * presets time against load in kN, so a caller that sets nothing still gets labelled axes.
 */
using System.Drawing;
using ZedGraph;

namespace ZrCurve
{
    public class CurveInfo
    {
        public CurveInfo()
        {
            LineTitle = "测试";
            XTitle = "时间";
            XUnit = "s";
            YTitle = "负荷";
            YUnit = "kN";
            LineColor = Color.Green;
        }

        public string Title { get; set; }

        public string LineTitle { get; set; }

        public Color LineColor { get; set; }

        public string XTitle { get; set; }

        public string YTitle { get; set; }

        public string XUnit { get; set; }

        public string YUnit { get; set; }

        public PointPairList PointDatas { get; set; }

        /// <summary>
        /// Caption text carrying the peak value; the constructor leaves it null.
        /// </summary>
        public string MaxValueString { get; set; }


    }
}
