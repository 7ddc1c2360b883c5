/*
 * Turns specimen load readings into formatted result strings. MPaCalculate divides a load in kN
 * times 1000 by an area, StandardMpa scales a value by the same size factor, DefaultValueCalculate
 * reduces three specimen values to one, TestResultCalculate expresses that as a percentage of the
 * design level, and GetResult maps the percentage to a verdict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace CHK_BetonPress
{
    public class BetonPressCalculate
    {
        /// <summary>
        /// Empty load or area returns "0" before the size is checked. With MPaCalculateMethod true
        /// the size is validated but xishu is not applied; otherwise 100×100×100, KNvalue 300 and
        /// area 10000 give 0.95×300×1000/10000 = 28.5 before rounding.
        /// </summary>
        public string MPaCalculate(string SampleSize, string KNvalue, string area, string FormatString, bool MPaCalculateMethod)
        {

            if (string.IsNullOrEmpty(KNvalue) || string.IsNullOrEmpty(area))
            {
                return "0";
            }
            else
            {
                double xishu = 0;
                // The match is exact, so any other spacing or separator falls to default, which
                // shows a message box and returns "0".
                switch (SampleSize)
                {
                    case "150×150×150":
                    case "150.0×150.0×150.0":
                        xishu = 1;
                        break;
                    case "100×100×100":
                    case "100.0×100.0×100.0":
                        xishu = 0.95;
                        break;
                    case "200×200×200":
                    case "200.0×200.0×200.0":
                        xishu = 1.05;
                        break;
                    default:
                        MessageBox.Show("样品规格不符合规范！");
                        return "0";
                }
                if (MPaCalculateMethod)
                    return RoundingOff.Rounding((Convert.ToDouble(KNvalue) * 1000) / Convert.ToDouble(area), FormatString);
                else
                    return RoundingOff.Rounding(xishu * Convert.ToDouble(KNvalue) * 1000 / Convert.ToDouble(area), FormatString);
            }
        }

        public string StandardMpa(string SampleSize, string value, string FormatString)
        {

            double xishu = 0;
            switch (SampleSize)
            {
                case "150×150×150":
                case "150.0×150.0×150.0":
                    xishu = 1;
                    break;
                case "100×100×100":
                case "100.0×100.0×100.0":
                    xishu = 0.95;
                    break;
                case "200×200×200":
                case "200.0×200.0×200.0":
                    xishu = 1.05;
                    break;
                default:
                    MessageBox.Show("样品规格不符合规范！");
                    return "0";
            }
            return RoundingOff.Rounding((xishu * Convert.ToDouble(value)), FormatString);

        }
        /// <summary>
        /// Compares each gap from the sorted middle value with 15% of it: both within gives the
        /// mean, exactly one over gives the middle, both over gives "0". E.g. 30, 32, 40: gaps 2
        /// and 8 against 4.8, so "32".
        /// </summary>
        public string DefaultValueCalculate(double value1, double value2, double value3)
        {
            List<double> v = new List<double>();
            v.Add(value1);
            v.Add(value2);
            v.Add(value3);
            v.Sort();
            double avgValue = (value1 + value2 + value3) / 3;
            if ((v[2] - v[1]) <= (v[1] * 0.15) && (v[1] - v[0]) <= (v[1] * 0.15))
            {
                return avgValue.ToString();
            }
            else if ((v[2] - v[1]) > (v[1] * 0.15) && (v[1] - v[0]) > (v[1] * 0.15))
            {
                return "0";
            }
            else if ((v[2] - v[1]) > (v[1] * 0.15) || (v[1] - v[0]) > (v[1] * 0.15))
            {
                return (v[1]).ToString();
            }
            else
                return "0";
        }
        /// <summary>
        /// E.g. defaultValue 28.5 and DesginLevel "30" give 95 before rounding; an empty
        /// DesginLevel yields "".
        /// </summary>
        public string TestResultCalculate(string DesginLevel, double defaultValue, string FormatString)
        {
            if (string.IsNullOrEmpty(DesginLevel))
                return "";
            else
                return RoundingOff.Rounding((100 * defaultValue / Convert.ToDouble(DesginLevel)), FormatString).ToString();
        }

        /// <summary>
        /// Null or empty TestResult counts as 0; a ProtectMethod containing 拆模 gives 不做判定 whatever
        /// the value, and ProtectMethod must not be null.
        /// </summary>
        public string GetResult(string ProtectMethod, string TestResult)
        {
            double TestResultValue = string.IsNullOrEmpty(TestResult) ? 0 : Convert.ToDouble(TestResult);
            if (ProtectMethod.Contains("拆模"))
                return "不做判定";
            else
                if (TestResultValue < 100.0 && TestResultValue >= 85.0)
                {
                    return "低于强度等级";
                }
                else if (TestResultValue < 85.0)
                {
                    return "不合格";
                }
                else
                {
                    return "不做判定";
                }
        }
    }
}
