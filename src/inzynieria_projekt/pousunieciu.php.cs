/*
 * Shows a one-time confirmation after a deletion, driven by session flags. If the session lacks a
 * non-null "udaneusuniecie", it redirects to fantastyka_usun.php and stops. Otherwise it clears
 * that flag, prints the page and appends any "blad" value.
 */
using Pchp.Core;
namespace inzynieria_projekt
{
	[global::Pchp.Core.ScriptAttribute("pousunieciu.php", 637917905724144278L)]
	public abstract class pousunieciu_php
	{
		public static long Run(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, global::System.RuntimeTypeHandle self)
		{
			ctx.OnInclude<pousunieciu_php>();
			// Must run first: before session_start, ctx.Session is null, and offsetExists on null
			// returns false, which would always redirect.
			global::Pchp.Library.Session.session_start(ctx, (global::Pchp.Core.PhpArray)null);
			if ( ! global::Pchp.Core.Operators.offsetExists(ctx.Session, ("udaneusuniecie")))
			{
				// With status code 0 and no 201 or 3xx status already set, this Location header
				// makes the response a 302.
				global::Pchp.Library.Web.header(ctx, "Location: fantastyka_usun.php", true, (int)0);
				// Ends the script as PHP's exit does, so nothing below is printed.
				throw new global::Pchp.Core.ScriptDiedException();
			}
			// Removing the flag makes the page one-shot: a reload finds no flag and redirects.
			ctx.Session.UnsetValue(new IntStringKey("udaneusuniecie"));
			global::Pchp.Core.Operators.Echo("\n<!DOCTYPE HTML>\n<html lang=\"pl\">\n<head>\n<meta charset=\"utf-8\" />\n<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\" />\n<title>Usunięto</title>\n</head>\n\n<body>\nUsunięto grę!\n\n<a href=index_admin.php>Powrót!</a>\n\n\n\n\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, ("blad")))
			{
				// The "blad" value is printed as-is and is not removed, so it shows again on each
				// later visit.
				global::Pchp.Core.Operators.Echo(((PhpHashtable)ctx.Session)["blad"], ctx);
			}
			return 1;
		}
		public static global::Pchp.Core.PhpValue Main(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, global::System.RuntimeTypeHandle self) => (global::Pchp.Core.PhpValue)Run(ctx, locals, @this, self);
	}
}
