/*
 * Evaluates arithmetic expressions with DataTable.Compute and runs a three-step calculation on a
 * trial-result model: round X, substitute that value for X in a formula, then round the formula's
 * result. One static DataTable, created in the static constructor, is shared by every call as the
 * evaluator.
 */
using System;
using System.Data;

namespace BRARITOR.Base.CommonFunctions
{
    public static class CalcFormula
    {
        static System.Data.DataTable dataTable = null;

        static CalcFormula()
        {
            dataTable = new System.Data.DataTable();
        }

        /// <summary>
        /// 整数计算
        /// </summary>
        /// <param name="expression">表达式（String）</param>
        /// <param name="defaultValue">出错误默认返回值</param>
        /// <returns>返回整型</returns>
        public static int Calc(string expression, int defaultValue = 0)
        {
            // An expression that Compute cannot parse or evaluate throws here, and the exception
            // reaches the caller; a null result gives defaultValue.
            object result = dataTable.Compute(expression, "");
            if (result is null)
                return defaultValue;

            // A result whose text does not parse as an int, such as 3.5, gives defaultValue rather
            // than 3.
            if(int.TryParse(result.ToString(), out int val))
                return val;

            return defaultValue;
        }


        /// <summary>
        /// 计算表达式
        /// </summary>
        /// <param name="expression">表达式（String）</param>
        /// <param name="defaultValue">出错误默认返回值</param>
        /// <returns>返回decimal类型</returns>
        public static decimal Calc(string expression,decimal defaultValue=0.0m, int decimals=2)
        {
            object result = dataTable.Compute(expression, "");
            if (result is null)
                return defaultValue;

            // The value is rounded to decimals places (2 unless given) by Math.Round's default
            // to-even rule, so 2.345 becomes 2.34.
            if (decimal.TryParse(result.ToString(), out decimal val))
                return Math.Round(val, decimals);

            return defaultValue;
        }

        /// <summary>
        /// 试验结果表达式计算公式
        /// </summary>
        /// <param name="model"></param>
        public static void CalcDemo(TrialResultCalcFormulaEntity model)
        {
            try
            {
                //********第一步计算**********
                //第一步判断是否需要计算
                if (string.IsNullOrWhiteSpace(model.Round1))
                {
                    model.Round1Result = model.X;
                }
                else//需要计算则取小数点后几位数
                {
                    //1.先取几位小数
                    model.Round1ResultString = RoundingOff.Rounding(model.X, model.Round1);
                    model.Round1Result = decimal.Parse(model.Round1ResultString);
                }
                //********第二步计算**********
                if (string.IsNullOrWhiteSpace(model.Formula) || !model.Formula.Contains("X"))
                {
                    model.FormulaResult = model.Round1Result;
                }
                else
                {
                    //1.将公式里的X替换成第一步得到的数值字符串
                    string formulaString = model.Formula.Replace("X", model.Round1Result.ToString(System.Globalization.CultureInfo.InvariantCulture));//得到新的公式字符串
                    //2.将公式转化成式子并计算
                    model.FormulaResult = Calc(formulaString, 0.0m, 4);
                    model.FormulaResultString = model.FormulaResult.ToString();
                }


                //********第三步计算**********
                if (string.IsNullOrWhiteSpace(model.Round2))
                {
                    model.Round2Result = model.FormulaResult;
                }
                else
                {
                    model.Round2ResultString = RoundingOff.Rounding(model.FormulaResult, model.Round2);
                    model.Round2Result = decimal.Parse(model.Round2ResultString);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as from a formula Compute cannot evaluate, stores its
                // message in model.Error. Steps already finished keep their results, and later
                // steps are skipped.
                model.Error = ex.Message;
            }
        }



    }

}
