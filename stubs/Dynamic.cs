// Stands in for the Peachpie runtime (package Peachpie.Runtime, namespace Pchp.Core.Dynamic), which no
// registry here serves: the call sites that read a property of an object, or call its method, by name.
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Pchp.CodeAnalysis.Semantics;

namespace Pchp.Core.Dynamic
{
    /// <summary>The class whose code makes the call; every member that the binders reach is public.</summary>
    public readonly struct CallerTypeParam
    {
        public CallerTypeParam(RuntimeTypeHandle caller) { }
    }

    public static class BinderFactory
    {
        /// <summary>$target->name</summary>
        public static CallSiteBinder GetField(string name, RuntimeTypeHandle classContext, RuntimeTypeHandle returnType, AccessMask access) =>
            new MemberBinder(name, isMethod: false);

        /// <summary>$target->name(arguments)</summary>
        public static CallSiteBinder InstanceFunction(string name, RuntimeTypeHandle classContext, RuntimeTypeHandle returnType) =>
            new MemberBinder(name, isMethod: true);
    }

    /// <summary>
    /// Binds a call site whose parameters are the target, the Context, the CallerTypeParam and then the
    /// call's arguments, and converts the result to the site's return type (PhpValue, bool, string or none).
    /// </summary>
    sealed class MemberBinder(string name, bool isMethod) : CallSiteBinder
    {
        public override Expression Bind(object[] args, ReadOnlyCollection<ParameterExpression> parameters, LabelTarget returnLabel)
        {
            var arguments = parameters.Skip(3).Select(parameter => Expression.Convert(parameter, typeof(object)));
            Expression result = Expression.Call(Expression.Constant(this), typeof(MemberBinder).GetMethod(nameof(Invoke), BindingFlags.NonPublic | BindingFlags.Instance),
                parameters[0], parameters[1], Expression.NewArrayInit(typeof(object), arguments));
            if (returnLabel.Type == typeof(void)) return Expression.Block(result, Expression.Return(returnLabel));
            if (returnLabel.Type == typeof(bool)) result = Expression.Call(result, nameof(PhpValue.ToBoolean), null);
            if (returnLabel.Type == typeof(string)) result = Expression.Call(result, nameof(PhpValue.ToString), null, parameters[1]);
            return Expression.Return(returnLabel, result);
        }

        PhpValue Invoke(PhpValue target, Context ctx, object[] args)
        {
            var instance = target.Object;
            if (!isMethod)
            {
                // Reading a property of a non-object, or one that the class lacks, gives null as in PHP.
                var member = instance?.GetType().GetMember(name, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance).FirstOrDefault();
                return PhpValue.FromClr(member switch
                {
                    FieldInfo field => field.GetValue(instance),
                    PropertyInfo property => property.GetValue(instance),
                    _ => null,
                });
            }
            var method = instance?.GetType().GetMethod(name) ?? throw new InvalidOperationException($"Call to undefined method {name}() on {target.ToString(ctx)}");
            var values = method.GetParameters().Select((parameter, i) => ToParameter(args[i], parameter.ParameterType, ctx)).ToArray();
            return PhpValue.FromClr(method.Invoke(instance, BindingFlags.DoNotWrapExceptions, null, values, null));
        }

        static object ToParameter(object argument, Type type, Context ctx)
        {
            var value = argument is IndirectLocal local ? local.Value : PhpValue.FromClr(argument);
            return type == typeof(string) ? value.ToString(ctx) : (object)value;
        }
    }
}
