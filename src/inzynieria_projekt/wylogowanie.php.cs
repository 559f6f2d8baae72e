#pragma warning disable 168, 219, 162
using System;
using Pchp.Core;
namespace inzynieria_projekt
{
    /// <summary>Represents the source file and routines in it (including global code).</summary>
    [Pchp.Core.ScriptAttribute("wylogowanie.php", 637915779785236230L)]
    public abstract class wylogowanie_php
    {
        /// <summary>Main PHP script routine.</summary>
        /// <param name="ctx">Current runtime context.</param>
        /// <param name="locals">Local variables of the script.</param>
        /// <param name="this">Current <c>$this</c> pointer or <c>null</c> reference.</param>
        /// <param name="callerType">Late static type of class context.</param>
        /// <returns>Usually <c>1</c>.</returns>
        public static long Main(Pchp.Core.Context ctx, Pchp.Core.PhpArray locals, object @this, System.RuntimeTypeHandle callerType)
        {
            ctx.OnInclude<wylogowanie_php>();
            Pchp.Library.Session.session_start(ctx, default(Pchp.Core.PhpArray));
            Pchp.Library.Session.session_unset(ctx);
            Pchp.Library.Web.header(ctx, ("Location: index.php"), true, default(int));
            return 1L;
        }
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, System.RuntimeTypeHandle callerType) => Main(ctx, locals, @this, callerType);
    }
}
