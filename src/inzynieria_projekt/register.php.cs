/*
 * Thanks a user after registration, once per successful sign-up. It starts the session and checks
 * for a non-null "udanarejestracja". Without it, the page redirects to logowanie.php and stops;
 * with it, the flag is cleared, the page is printed and any "blad" value is appended.
 */
using Pchp.Core;
namespace inzynieria_projekt
{
	[global::Pchp.Core.ScriptAttribute("register.php", 637915779785466204L)]
	public abstract class register_php
	{
		public static long Run(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, global::System.RuntimeTypeHandle self)
		{
			ctx.OnInclude<register_php>();
			// Loads $_SESSION into ctx.Session; the check below relies on it, since on a null
			// session offsetExists is false.
			global::Pchp.Library.Session.session_start(ctx, (global::Pchp.Core.PhpArray)null);
			if ( ! global::Pchp.Core.Operators.offsetExists(ctx.Session, ("udanarejestracja")))
			{
				// Sets Location and, because no status code is given and no 201 or 3xx status is
				// set, a 302 status.
				global::Pchp.Library.Web.header(ctx, "Location: logowanie.php", true, (int)0);
				// Stops the script like PHP's exit, so the thank-you page is not written.
				throw new global::Pchp.Core.ScriptDiedException();
			}
			else
			{
				// Clearing the flag means a second visit or a reload redirects to login instead of
				// thanking again.
				ctx.Session.UnsetValue(new IntStringKey("udanarejestracja"));
			}
			global::Pchp.Core.Operators.Echo("\n<!DOCTYPE HTML>\n<html lang=\"pl\">\n<head>\n<meta charset=\"utf-8\" />\n<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\" />\n<title>Zarejestrowano</title>\n</head>\n\n<body>\nDziekujemy za rejestracje\n\n<a href=logowanie.php>Zaloguj się!</a>\n\n\n\n\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, ("blad")))
			{
				// Prints "blad" unescaped and leaves it in the session, so it appears on every
				// later visit while set.
				global::Pchp.Core.Operators.Echo(((PhpHashtable)ctx.Session)["blad"], ctx);
			}
			return 1;
		}
		/// <summary>
		/// Runs Run and converts its long result to a PhpValue.
		/// </summary>
		public static global::Pchp.Core.PhpValue Main(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object @this, global::System.RuntimeTypeHandle self) => (global::Pchp.Core.PhpValue)Run(ctx, locals, @this, self);
	}
}
