// Stand-in for the Eval3 expression evaluator: parsing and evaluation are handed on to the
// NCalcSync package. Parse throws on a bad expression; reading Node.value evaluates it.
using System;

namespace Eval3
{
    public enum eParserSyntax
    {
        cSharp,
        Vb
    }

    public class Evaluator
    {
        private readonly bool _caseSensitive;

        public Evaluator(eParserSyntax syntax, bool caseSensitive)
        {
            _caseSensitive = caseSensitive;
        }

        public Node Parse(string expression)
        {
            var options = _caseSensitive ? NCalc.ExpressionOptions.None : NCalc.ExpressionOptions.IgnoreCaseAtBuiltInFunctions;
            var parsed = new NCalc.Expression(expression, options);
            if (parsed.HasErrors())
                throw new ArgumentException(parsed.Error?.Message ?? "Niepoprawne wyrażenie", "expression");
            return new Node(parsed);
        }
    }

    public class Node
    {
        private readonly NCalc.Expression _expression;

        internal Node(NCalc.Expression expression)
        {
            _expression = expression;
        }

        public object value
        {
            get { return _expression.Evaluate(); }
        }
    }
}
