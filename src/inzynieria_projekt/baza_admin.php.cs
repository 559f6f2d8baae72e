/*
 * Echoes a MySQL script as page text. The script creates the Admini table, keyed by an
 * auto-increment AdminID with login, haslo and email columns, then inserts two admin rows. Nothing
 * here sends the script to a database. Main returns 1 as the include result.
 */
using System;
using System.Runtime.CompilerServices;
using Pchp.Core;
using Pchp.Core.Utilities;
using Pchp.Core.Reflection;

namespace inzynieria_projekt
{
    #region baza_admin.php

    [Script("baza_admin.php", 637917647375309217L)]
    public abstract class baza_admin_php
    {
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self)
        {
            // Marks this script as included in ctx before any output is produced.
            ctx.OnInclude<baza_admin_php>();

            Operators.Echo("Create table Admini (\n    AdminID Int UNSIGNED NOT NULL AUTO_INCREMENT,\n    login Varchar(20) NOT NULL,\n    haslo Varchar(30) NOT NULL,\n    email Varchar(100) NOT NULL,\n Primary Key (AdminID)) ENGINE = InnoDB;\n\nINSERT INTO Admini (AdminID, login, haslo, email) VALUES\n(1, 'admin1', 'qwerty', 'admin1@mail.example'),\n(2, 'admin2', 'qwerty', 'admin2@mail.example');", ctx);
            return 1L;
        }
        /// <summary>
        /// Wraps Main's long result as a PhpValue for callers that expect a value.
        /// </summary>
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self) => (PhpValue)Main(ctx, locals, @this, self);
    }

    #endregion
}
