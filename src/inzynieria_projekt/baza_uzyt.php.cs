/*
 * Echoes a MySQL script as page text. The script creates the Users table and inserts two sample
 * users. Its login, haslo and email columns follow the same layout as the Admini table. The text
 * is only written to output, and Main returns 1.
 */
using System;
using System.Runtime.CompilerServices;
using Pchp.Core;
using Pchp.Core.Utilities;
using Pchp.Core.Reflection;

namespace inzynieria_projekt
{
    #region baza_uzyt.php

    [Script("baza_uzyt.php", 637917636303215947L)]
    public abstract class baza_uzyt_php
    {
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self)
        {
            ctx.OnInclude<baza_uzyt_php>();

            // UserID is AUTO_INCREMENT, but the inserts give IDs 1 and 2 explicitly, so later
            // inserts without an ID continue after 2. The nr values are quoted here yet go into an
            // Int(9) column.
            Operators.Echo("Create table Users (\n    UserID Int UNSIGNED NOT NULL AUTO_INCREMENT,\n    imie Varchar(20) NOT NULL,\n    nazwisko Varchar(20) NOT NULL,\n    nr Int(9) NOT NULL,\n    adres Varchar(50) NOT NULL,\n    login Varchar(20) NOT NULL,\n    haslo Varchar(30) NOT NULL,\n    email Varchar(100) NOT NULL,\n Primary Key (UserID)) ENGINE = InnoDB;\n\nINSERT INTO Users (UserID, imie, nazwisko, nr, adres, login, haslo, email) VALUES\n(1, 'Adam', 'Testowy', '500000001', 'Przykładowa 1/1, Miasto 00-000', 'user1', 'qwerty', 'user1@mail.example'),\n(2, 'Ewa', 'Próbna', '500000002', 'Testowa 2, Miasto 00-001', 'user2', 'xdert', 'user2@mail.example');", ctx);
            return 1L;
        }
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self) => (PhpValue)Main(ctx, locals, @this, self);
    }

    #endregion
}
