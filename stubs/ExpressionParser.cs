// Replacement for B83's expression parser, which no registry serves: the framework's
// DataTable.Compute does the arithmetic (+, - and * with the usual precedence).
using System;
using System.Data;
using System.Globalization;

namespace B83.ExpressionParser
{
    public class Expression
    {
        public double Value { get; }

        public Expression(double value)
        {
            Value = value;
        }
    }

    public class ExpressionParser
    {
        public Expression EvaluateExpression(string expression) =>
            new Expression(Convert.ToDouble(new DataTable().Compute(expression, null), CultureInfo.InvariantCulture));
    }
}
