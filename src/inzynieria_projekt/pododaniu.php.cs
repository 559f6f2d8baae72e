/*
 * Shows a one-time confirmation after an item was added. It requires the "udanedodanie" session
 * flag, removes it, then prints the message followed by any stored "blad" text.
 */
using System;
using Pchp.Core;
using Pchp.Library;
using Pchp.Library.Spl;
using pchp = Pchp.Core.Dynamic;

namespace inzynieria_projekt
{
    #region pododaniu

#pragma warning disable 219, 162

    /// <summary>
    /// Global code of root naming context.
    /// </summary>
    [Script("pododaniu.php", 637917892518963484L)]
    public abstract class pododaniu_php
    {
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self)
        {
            ctx.OnInclude<pododaniu_php>();

            // <Root>
            Session.session_start(ctx);
            if (!Operators.offsetExists(ctx.Session, "udanedodanie"))
            {
                Web.header(ctx, "Location: fantastyka_dodaj.php", true, 0);
                // Ends the request so no confirmation text follows the redirect.
                throw new ScriptDiedException();
            }
            // Unsetting the flag at once makes the page single-use: a reload finds no flag and is
            // redirected to fantastyka_dodaj.php.
            ctx.Session.UnsetValue(new IntStringKey("udanedodanie"));
            Operators.Echo("\n<!DOCTYPE HTML>\n<html lang=\"pl\">\n<head>\n<meta charset=\"utf-8\" />\n<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge,chrome=1\" />\n<title>Dodano</title>\n</head>\n\n<body>\nDodano grę!\n\n<a href=index_admin.php>Powrót!</a>\n\n\n\n\n", ctx);
            if (Operators.offsetExists(ctx.Session, "blad"))
            {
                // Printed as is; unlike the flag, "blad" is left in the session.
                Operators.Echo(((PhpHashtable)ctx.Session)[new IntStringKey("blad")], ctx);
            }
            return 1;
            // </Root>
        }
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle @self) => Main(ctx, locals, @this, @self);
    }

#pragma warning restore 219, 162

    #endregion
}
