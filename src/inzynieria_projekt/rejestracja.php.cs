/*
 * Handles a user sign-up form in one request. When the posted data includes a first name, it
 * copies each field into the script's locals and checks lengths and formats. Each failure is
 * recorded as a per-field message in the session and clears a shared all-ok flag. It then opens a
 * MySQL connection using settings from an included script, rejects an e-mail or login already
 * present in the users table, and inserts the new row only when the flag is still true. Any
 * database failure raises an exception that is caught and reduced to a generic server-error line.
 * Finally it always writes the form HTML, printing and removing each stored session message beside
 * its field.
 */
namespace inzynieria_projekt
{
	#region rejestracja.php
	// Registers the class with the runtime as the script for rejestracja.php. The class is
	// abstract and has only static members, so it cannot be instantiated and is used purely
	// through Main and MainValue.
	[global::Pchp.Core.Script(@"rejestracja.php", 637917962075945482L)]
	#nullable enable
	public abstract class rejestracja_php
	{
		/// <summary>
		/// Filter ids handed to filter_var below. The first strips characters that are not allowed
		/// in an e-mail address. The second makes filter_var return false when the value is not a
		/// valid address.
		/// </summary>
		private const int FilterSanitizeEmail = 517;
		private const int FilterValidateEmail = 274;

		/// <summary>
		/// Runs the page. locals is the script's variable table, so every PHP variable here is read
		/// and written through string keys in it. That same table is shared with the included
		/// connection script. Always returns 1, whether or not registration succeeded.
		/// </summary>
		public static long Main(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object? @this, global::System.RuntimeTypeHandle callerType)
		{
			// Marks this script as included in the context before any other work is done.
			ctx.OnInclude<rejestracja_php>();
			// Must run before any ctx.Session access below, both for writing validation messages
			// and for reading them back while rendering.
			global::Pchp.Library.Session.session_start(ctx, null);

			// The whole validation and database block, closed just before the HTML output, runs
			// only when an imie field was posted. A plain page load skips straight to rendering
			// the empty form.
			if (global::Pchp.Core.Operators.offsetExists(ctx.Post, "imie"))
			{
				// wszystko_OK starts true and each failed check sets it false. Nothing sets it
				// back to true, so one failure anywhere, including the duplicate checks later,
				// blocks the insert.
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(true));
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("imie"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["imie"].GetValue().DeepCopy());
			// strlen counts bytes, not characters, so letters with diacritics sent as UTF-8 count
			// more than once toward the 3 to 20 limit. For example, "Ola" is 3 bytes and passes,
			// while "Jo" is 2 and fails.
			if (global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["imie"], ctx)) < 3L || global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["imie"], ctx)) > 20L)
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_imie"), (global::Pchp.Core.PhpValue)("Imię musi mieć od 3 do 20 znaków!"));
			}

			// Unlike imie, this and the next fields are copied only if posted. Their length check
			// below still runs whether or not the copy happened.
			if (global::Pchp.Core.Operators.offsetExists(ctx.Post, "nazwisko"))
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("nazwisko"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["nazwisko"].GetValue().DeepCopy());
			}
			if (global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["nazwisko"], ctx)) < 3L || global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["nazwisko"], ctx)) > 20L)
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_nazwisko"), (global::Pchp.Core.PhpValue)("Nazwisko musi mieć od 3 do 20 znaków!"));
			}

			if (global::Pchp.Core.Operators.offsetExists(ctx.Post, "nr"))
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("nr"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["nr"].GetValue().DeepCopy());
			}
			// Both bounds are 9, so the test accepts only a value of exactly 9 characters, of any
			// kind.
			if (global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["nr"], ctx)) < 9L || global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["nr"], ctx)) > 9L)
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_nr"), (global::Pchp.Core.PhpValue)("Numer musi mieć 9 cyfer!"));
			}

			if (global::Pchp.Core.Operators.offsetExists(ctx.Post, "adres"))
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("adres"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["adres"].GetValue().DeepCopy());
			}
			// Address must be 8 to 50 bytes long.
			if (global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["adres"], ctx)) < 8L || global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["adres"], ctx)) > 50L)
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_adres"), (global::Pchp.Core.PhpValue)("Wpisz prawidłowy adres!"));
			}

			if (global::Pchp.Core.Operators.offsetExists(ctx.Post, "nick"))
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("nick"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["nick"].GetValue().DeepCopy());
			}
			// Login must be 4 to 20 bytes long.
			if (global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["nick"], ctx)) < 4L || global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["nick"], ctx)) > 20L)
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_nick"), (global::Pchp.Core.PhpValue)("Login musi mieć od 4 do 20 znaków!"));
			}

			// Writes the same e_nick key as the length check. When both fail, this character-class
			// message replaces the length message.
			if (!global::Pchp.Library.StringsCtype.ctype_alnum(((global::Pchp.Core.PhpHashtable)locals)["nick"].AsString(ctx)))
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_nick"), (global::Pchp.Core.PhpValue)("Login może posiadać tylko litery i cyfry (bez polskich znaków)"));
			}

			locals.SetItemValue(new global::Pchp.Core.IntStringKey("email"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["email"].GetValue().DeepCopy());
			// emailB holds the sanitized copy of the raw address kept in email.
			locals.SetItemValue(new global::Pchp.Core.IntStringKey("emailB"), global::Pchp.Library.Filter.filter_var(ctx, ((global::Pchp.Core.PhpHashtable)locals)["email"], FilterSanitizeEmail, global::Pchp.Core.PhpValue.Null));
			if (global::Pchp.Library.Filter.filter_var(ctx, ((global::Pchp.Core.PhpHashtable)locals)["emailB"], FilterValidateEmail, global::Pchp.Core.PhpValue.Null) == (global::Pchp.Core.PhpValue)(false) || ((global::Pchp.Core.PhpHashtable)locals)["emailB"] != ((global::Pchp.Core.PhpHashtable)locals)["email"])
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_email"), (global::Pchp.Core.PhpValue)("Podaj poprawny e-mail!"));
			}

			locals.SetItemValue(new global::Pchp.Core.IntStringKey("haslo1"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["haslo1"].GetValue().DeepCopy());
			locals.SetItemValue(new global::Pchp.Core.IntStringKey("haslo2"), ((global::Pchp.Core.PhpHashtable)ctx.Post)["haslo2"].GetValue().DeepCopy());
			// Only haslo1 is length-checked, to 5 to 15 bytes. haslo2 is covered only by the
			// equality test below.
			if (global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["haslo1"], ctx)) < 5L || global::Pchp.Library.StringsCore.strlen(global::Pchp.Core.Convert.ToPhpString(((global::Pchp.Core.PhpHashtable)locals)["haslo1"], ctx)) > 15L)
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_haslo"), (global::Pchp.Core.PhpValue)("Hasło musi posiadać od 5 do 15 znaków!"));
			}

			// Shares e_haslo with the length check, so a mismatch message overwrites a length
			// message when both fail.
			if (((global::Pchp.Core.PhpHashtable)locals)["haslo1"] != ((global::Pchp.Core.PhpHashtable)locals)["haslo2"])
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_haslo"), (global::Pchp.Core.PhpValue)("Podane hasła nie są identyczne!"));
			}

			// Browsers do not send an unchecked checkbox at all, so the presence of the key is the
			// whole test.
			if (!global::Pchp.Core.Operators.offsetExists(ctx.Post, "regulamin"))
			{
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
				ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_regulamin"), (global::Pchp.Core.PhpValue)("Zaakceptuj regulamin!"));
			}

			// Included at most once per request. The connection below reads host, db_login,
			// db_haslo and db_name from locals, and nothing in this file sets them.
			if (ctx.CheckIncludeOnce<polacz_php>()) polacz_php.Run(ctx, locals, @this, callerType);
			// Every database failure in this block is raised as an Spl Exception, so the single
			// catch below handles all of them.
			try
			{
				// The mysqli object is stored in locals as polaczenie, which is also where
				// EscapeForSql looks for it when escaping values.
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("polaczenie"), global::Pchp.Core.PhpValue.FromClass(new global::Peachpie.Library.MySql.MySqli.mysqli(ctx, ((global::Pchp.Core.PhpHashtable)locals)["host"].AsString(ctx), ((global::Pchp.Core.PhpHashtable)locals)["db_login"].AsString(ctx), ((global::Pchp.Core.PhpHashtable)locals)["db_haslo"].AsString(ctx), ((global::Pchp.Core.PhpHashtable)locals)["db_name"].AsString(ctx), -1, null, 0)));
				// A non-zero connect_errno aborts the block. The numeric error code, converted to
				// text, becomes the exception message.
				if (connectErrnoSite.Target.Invoke(connectErrnoSite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType)) != (global::Pchp.Core.PhpValue)(0L))
				{
					throw new global::Pchp.Library.Spl.Exception(global::Pchp.Core.Convert.ToString(global::Peachpie.Library.MySql.MySqli.Functions.mysqli_connect_errno(ctx, null)), 0L, null);
				}

				// The duplicate checks run even when earlier validation already failed. Their
				// messages can therefore replace e_email or e_nick set above. The looked-up value
				// goes through EscapeForSql using this open connection.
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wynik"), emailQuerySite.Target.Invoke(emailQuerySite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType), new global::Pchp.Core.PhpString("SELECT login FROM users WHERE email='" + EscapeForSql(ctx, locals, "email") + "'")));
				// A falsy query result means the query failed. The connection's error text then
				// becomes the exception message.
				if (!((global::Pchp.Core.PhpHashtable)locals)["wynik"].ToBoolean())
				{
					throw new global::Pchp.Library.Spl.Exception(emailQueryErrorSite.Target.Invoke(emailQueryErrorSite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType)), 0L, null);
				}

				// Any returned row means the address is already registered. For example, one
				// existing row gives num_rows 1, Compare(1, 0) is positive, and the flag goes
				// false.
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("ile_takich_maili"), emailRowCountSite.Target.Invoke(emailRowCountSite, ((global::Pchp.Core.PhpHashtable)locals)["wynik"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType)).GetValue().DeepCopy());
				if (global::Pchp.Core.Comparison.Compare(((global::Pchp.Core.PhpHashtable)locals)["ile_takich_maili"], 0L) > 0)
				{
					locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
					ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_email"), (global::Pchp.Core.PhpValue)("Istnieje już konto z takim e-mailem!"));
				}

				// Reuses wynik for the login lookup, so the e-mail result is no longer referenced
				// after this line.
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("wynik"), loginQuerySite.Target.Invoke(loginQuerySite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType), new global::Pchp.Core.PhpString("SELECT UserID FROM users WHERE login='" + EscapeForSql(ctx, locals, "nick") + "'")));
				if (!((global::Pchp.Core.PhpHashtable)locals)["wynik"].ToBoolean())
				{
					throw new global::Pchp.Library.Spl.Exception(loginQueryErrorSite.Target.Invoke(loginQueryErrorSite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType)), 0L, null);
				}

				// Same count test as for e-mail, applied to rows matching the login.
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("ile_takich_nickow"), loginRowCountSite.Target.Invoke(loginRowCountSite, ((global::Pchp.Core.PhpHashtable)locals)["wynik"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType)).GetValue().DeepCopy());
				if (global::Pchp.Core.Comparison.Compare(((global::Pchp.Core.PhpHashtable)locals)["ile_takich_nickow"], 0L) > 0)
				{
					locals.SetItemValue(new global::Pchp.Core.IntStringKey("wszystko_OK"), (global::Pchp.Core.PhpValue)(false));
					ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("e_nick"), (global::Pchp.Core.PhpValue)("Istnieje już konto z takim loginem!"));
				}

				// The flag only ever holds true or false, so this branch means no check failed.
				if (((global::Pchp.Core.PhpHashtable)locals)["wszystko_OK"] == (global::Pchp.Core.PhpValue)(true))
				{
					// Inserts NULL followed by seven escaped values in a fixed order. As the
					// statement has no column list, the users table must have exactly eight
					// columns in that order.
					if (insertQuerySite.Target.Invoke(insertQuerySite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType), new global::Pchp.Core.PhpString("INSERT INTO users VALUES (NULL, '" + EscapeForSql(ctx, locals, "imie") + "', '" + EscapeForSql(ctx, locals, "nazwisko") + "', '" + EscapeForSql(ctx, locals, "nr") + "', '" + EscapeForSql(ctx, locals, "adres") + "', '" + EscapeForSql(ctx, locals, "nick") + "', '" + EscapeForSql(ctx, locals, "haslo1") + "', '" + EscapeForSql(ctx, locals, "email") + "')")))
					{
						// Sets the success flag in the session and sends a Location header.
						// Execution still continues: the connection is closed and the form below
						// is written into the response body.
						ctx.Session.SetItemValue(new global::Pchp.Core.IntStringKey("udanarejestracja"), (global::Pchp.Core.PhpValue)(true));
						global::Pchp.Library.Web.header(ctx, "Location: register.php", true, 0);
					}
					else
					{
						// A failed insert is reported through the connection's error text, like
						// the lookup failures.
						throw new global::Pchp.Library.Spl.Exception(insertErrorSite.Target.Invoke(insertErrorSite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType)), 0L, null);
					}
				}

				// Reached only when nothing in the block above threw.
				closeSite.Target.Invoke(closeSite, ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"], ctx, new global::Pchp.Core.Dynamic.CallerTypeParam(callerType));
			}
			catch (global::Pchp.Core.ScriptDiedException)
			{
				// Rethrown unchanged so that script termination passes through instead of being
				// treated as a server error.
				throw;
			}
			catch (global::Pchp.Library.Spl.Exception e)
			{
				// Keeps the exception as the script variable e. Only a generic message is printed,
				// and it appears before the HTML document starts.
				locals.SetItemValue(new global::Pchp.Core.IntStringKey("e"), global::Pchp.Core.PhpValue.FromClass(e));
				global::Pchp.Core.Operators.Echo("Błąd serwera!", ctx);
			}
			}

			// Writes the document head, navigation and the opening of a form with no action
			// attribute, which the browser posts back to this same page. The input names in the
			// form must match the Post keys read above.
			global::Pchp.Core.Operators.Echo("\n<!DOCTYPE HTML>\n<link rel=\"stylesheet\" href=\"https://stackpath.bootstrapcdn.com/bootstrap/4.5.2/css/bootstrap.min.css\" integrity=\"sha384-JcKb8q3iqJ61gNV9KGb8thSsNjpSL0n8PARn9HuZOnIxN0hoP+VmmDGMN5t9UJ0Z\" crossorigin=\"anonymous\">\n<html lang=\"pl\">\n<head>\n<meta charset=\"utf-8\" />\n<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\" />\n<title>Rejestracja</title>\n<style>\n.error\n{\ncolor:red;\nmargin-top: 10px;\nmargin-bottom: 10px;\n}\n\n\nbody{\n  background-color: #dddddd;\n}\n\n</style>\n\n\n</head>\n\n<body>\n<header>\n        <nav class=\"navbar navbar-expand-sm navbar-toggleable-sm navbar-primary border-bottom box-shadow mb-3\">\n            <div class=\"container\">\n                <a class=\"navbar-brand\" asp-area=\"\" href=\"index.php\">Księgarnia</a>\n                <button class=\"navbar-toggler\" type=\"button\" data-toggle=\"collapse\" data-target=\".navbar-collapse\" aria-controls=\"navbarSupportedContent\"\n                        aria-expanded=\"false\" aria-label=\"Toggle navigation\">\n                    <span class=\"navbar-toggler-icon\"></span>\n                </button>\n                <div class=\"navbar-collapse collapse d-sm-inline-flex justify-content-between\">\n                    <ul class=\"navbar-nav flex-grow-1\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"oferta.php\">Oferta</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"onas.php\">O nas</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"naszesklepy.php\">Nasze sklepy</a>\n                        </li>\n\n                    </ul>\n                    <ul class=\"nav justify-content-end\">\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"logowanie.php\">Zaloguj się</a>\n                        </li>\n                        <li class=\"nav-item\">\n                            <a class=\"nav-link text-dark\" asp-area=\"\" href=\"panel.php\">Panel administracyjny</a>\n                        </li>\n                    </ul>\n                </div>\n            </div>\n        </nav>\n    </header>\n\n\n<form method=\"post\">\n<center><h1 class=\"display-4\">Zarejestruj się!</h1></center>\n<br/>\n<center>Imię: <br /> <input type=\"text\" name=\"imie\"/></center><br/>\n\n", ctx);
			// Each field's stored message is printed under its input and then removed, so it is
			// shown on this render only. Messages set earlier in the same request appear
			// immediately, because validation runs before rendering.
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_imie"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_imie"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_imie"));
			}
			// The remaining fields repeat the pattern: the input markup, then that field's session
			// message if one is present.
			global::Pchp.Core.Operators.Echo("<center>Nazwisko: <br /> <input type=\"text\" name=\"nazwisko\"/></center><br/>\n\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_nazwisko"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_nazwisko"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_nazwisko"));
			}
			global::Pchp.Core.Operators.Echo("<center>Numer telefonu: <br /> <input type=\"text\" name=\"nr\"/></center><br/>\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_nr"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_nr"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_nr"));
			}
			global::Pchp.Core.Operators.Echo("\n<center>Adres zamieszkania: <br /> <input type=\"text\" name=\"adres\"/></center><br/>\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_adres"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_adres"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_adres"));
			}
			global::Pchp.Core.Operators.Echo("\n<center>Login: <br /> <input type=\"text\" name=\"nick\"/></center><br/>\n\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_nick"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_nick"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_nick"));
			}
			global::Pchp.Core.Operators.Echo("<center>E-mail: <br /> <input type=\"text\" name=\"email\"/></center><br/>\n\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_email"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_email"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_email"));
			}
			global::Pchp.Core.Operators.Echo("\n<center>Hasło: <br /> <input type=\"password\" name=\"haslo1\"/></center><br/>\n\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_haslo"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_haslo"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_haslo"));
			}
			// Both password inputs share the single e_haslo message printed after the first one.
			// This chunk also writes the terms checkbox whose presence is tested above.
			global::Pchp.Core.Operators.Echo("<center>Powtórz hasło: <br /> <input type=\"password\" name=\"haslo2\"/></center><br/>\n\n<center><label>\n<input type=\"checkbox\" name=\"regulamin\"/> Akceptuję regulamin\n</label></center>\n", ctx);
			if (global::Pchp.Core.Operators.offsetExists(ctx.Session, "e_regulamin"))
			{
				global::Pchp.Core.Operators.Echo("<div class=\"error\">" + ((global::Pchp.Core.PhpHashtable)ctx.Session)["e_regulamin"].ToString(ctx) + "</div>", ctx);
				ctx.Session.UnsetValue(new global::Pchp.Core.IntStringKey("e_regulamin"));
			}
			// Closes the form after the last field and its message. The method then returns 1
			// regardless of what happened above.
			global::Pchp.Core.Operators.Echo("<center><input type=\"submit\" value=\"Zarejestruj się\"/></center>\n\n</form>", ctx);
			return 1L;
		}

		/// <summary>
		/// Returns the local named key as a string. It is escaped with the connection's
		/// real_escape_string when polaczenie holds a mysqli object, and returned unchanged
		/// otherwise. It is called only after the connection has been created inside the try block.
		/// </summary>
		private static string EscapeForSql(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, string key)
		{
			var value = ((global::Pchp.Core.PhpHashtable)locals)[key].ToString(ctx);
			var connection = ((global::Pchp.Core.PhpHashtable)locals)["polaczenie"].Object as global::Peachpie.Library.MySql.MySqli.mysqli;
			return connection != null ? connection.real_escape_string(value) : value;
		}

		/// <summary>
		/// Cached dynamic call sites, one per use, that bind by member name on whatever value is
		/// passed. They read the connect_errno, error and num_rows fields and call query and close.
		/// Each converts its result to the type in its delegate signature. The insert site turns
		/// query's result into bool, while the two lookup sites keep the returned result object so
		/// num_rows can be read from it.
		/// </summary>
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpValue>> connectErrnoSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpValue>>.Create(global::Pchp.Core.Dynamic.BinderFactory.GetField("connect_errno", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(global::Pchp.Core.PhpValue).TypeHandle, global::Pchp.CodeAnalysis.Semantics.AccessMask.Read));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpString, global::Pchp.Core.PhpValue>> emailQuerySite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpString, global::Pchp.Core.PhpValue>>.Create(global::Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(global::Pchp.Core.PhpValue).TypeHandle));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, string>> emailQueryErrorSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, string>>.Create(global::Pchp.Core.Dynamic.BinderFactory.GetField("error", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(string).TypeHandle, global::Pchp.CodeAnalysis.Semantics.AccessMask.Read));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpValue>> emailRowCountSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpValue>>.Create(global::Pchp.Core.Dynamic.BinderFactory.GetField("num_rows", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(global::Pchp.Core.PhpValue).TypeHandle, global::Pchp.CodeAnalysis.Semantics.AccessMask.Read));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpString, global::Pchp.Core.PhpValue>> loginQuerySite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpString, global::Pchp.Core.PhpValue>>.Create(global::Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(global::Pchp.Core.PhpValue).TypeHandle));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, string>> loginQueryErrorSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, string>>.Create(global::Pchp.Core.Dynamic.BinderFactory.GetField("error", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(string).TypeHandle, global::Pchp.CodeAnalysis.Semantics.AccessMask.Read));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpValue>> loginRowCountSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpValue>>.Create(global::Pchp.Core.Dynamic.BinderFactory.GetField("num_rows", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(global::Pchp.Core.PhpValue).TypeHandle, global::Pchp.CodeAnalysis.Semantics.AccessMask.Read));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpString, bool>> insertQuerySite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, global::Pchp.Core.PhpString, bool>>.Create(global::Pchp.Core.Dynamic.BinderFactory.InstanceFunction("query", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(bool).TypeHandle));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, string>> insertErrorSite = global::System.Runtime.CompilerServices.CallSite<global::System.Func<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam, string>>.Create(global::Pchp.Core.Dynamic.BinderFactory.GetField("error", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(string).TypeHandle, global::Pchp.CodeAnalysis.Semantics.AccessMask.Read));
		private static readonly global::System.Runtime.CompilerServices.CallSite<global::System.Action<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam>> closeSite = global::System.Runtime.CompilerServices.CallSite<global::System.Action<global::System.Runtime.CompilerServices.CallSite, global::Pchp.Core.PhpValue, global::Pchp.Core.Context, global::Pchp.Core.Dynamic.CallerTypeParam>>.Create(global::Pchp.Core.Dynamic.BinderFactory.InstanceFunction("close", global::Pchp.Core.Utilities.Helpers.EmptyRuntimeTypeHandle, typeof(void).TypeHandle));
		/// <summary>
		/// Wraps Main's long result in a PhpValue for callers that expect one, so the value is
		/// always 1.
		/// </summary>
		public static global::Pchp.Core.PhpValue MainValue(global::Pchp.Core.Context ctx, global::Pchp.Core.PhpArray locals, object? @this, global::System.RuntimeTypeHandle callerType) => (global::Pchp.Core.PhpValue)Main(ctx, locals, @this, callerType);
	}
	#endregion
}
