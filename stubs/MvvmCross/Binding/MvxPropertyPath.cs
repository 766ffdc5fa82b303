// Part of the MvvmCross stand-in: the dotted property path an expression such as vm => vm.A.B names.
using System.Linq.Expressions;

namespace MvvmCross.Binding
{
    public static class MvxPropertyPath
    {
        public static string Of(LambdaExpression expression)
        {
            var names = new List<string>();
            var body = expression.Body;
            while (true)
            {
                switch (body)
                {
                    case UnaryExpression u when u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked:
                        body = u.Operand;
                        continue;
                    case MemberExpression m:
                        names.Insert(0, m.Member.Name);
                        body = m.Expression;
                        continue;
                    case MethodCallExpression c when c.Method.Name == "get_Item" && c.Arguments.Count == 1 && c.Arguments[0] is ConstantExpression index:
                        names.Insert(0, $"[{index.Value}]");
                        body = c.Object;
                        continue;
                }
                break;
            }
            return string.Join(".", names).Replace(".[", "[");
        }
    }
}
