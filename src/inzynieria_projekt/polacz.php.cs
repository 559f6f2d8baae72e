/*
 * Puts the database connection settings into the locals array it is given, as the variables host,
 * db_login, db_haslo and db_name. A script that shares those locals can then read them by name.
 */
using System;
using Pchp.Core;
using Pchp.Core.Dynamic;
using Pchp.Core.Reflection;
using Pchp.Library;
namespace inzynieria_projekt
{
#pragma warning disable 1591

	/// <summary>
	/// The attribute keeps only the script path "polacz.php"; its constructor does not store the
	/// second argument.
	/// </summary>
	[global::Pchp.Core.ScriptAttribute("polacz.php", 637917639036641099L)]
	public abstract class polacz_php
	{
		public static long Run(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, global::System.RuntimeTypeHandle self)
		{
			ctx.OnInclude<polacz_php>();
			// Writes into the caller's locals rather than a copy, so the values outlive this call.
			locals.SetItemValue(new IntStringKey("host"), (PhpValue)("localhost"));
			locals.SetItemValue(new IntStringKey("db_login"), (PhpValue)("root"));
			locals.SetItemValue(new IntStringKey("db_haslo"), (PhpValue)(""));
			locals.SetItemValue(new IntStringKey("db_name"), (PhpValue)("inzynieria"));
			// Returns 1, the result of a PHP include that has no return.
			return 1;
		}
		public static global::Pchp.Core.PhpValue Main(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, global::System.RuntimeTypeHandle self) => (global::Pchp.Core.PhpValue)Run(ctx, locals, @this, self);
	}

#pragma warning restore 1591
}
