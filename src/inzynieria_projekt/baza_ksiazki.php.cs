/*
 * Echoes a MySQL script as page text. The script creates the Ksiazki table and inserts three books
 * with explicit IDs. The columns KsiazkaID, tytul, autor and wydawnictwo are the names the listing
 * and admin pages read back, so renaming one here breaks those pages.
 */
using System;
using System.Runtime.CompilerServices;
using Pchp.Core;
using Pchp.Core.Utilities;
using Pchp.Core.Reflection;

namespace inzynieria_projekt
{
    #region baza_ksiazki.php

    [Script("baza_ksiazki.php", 637917668374950349L)]
    public abstract class baza_ksiazki_php
    {
        public static long Main(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self)
        {
            ctx.OnInclude<baza_ksiazki_php>();

            // Echo writes this SQL into the response body; no connection is opened, so the
            // statements only take effect if the text is run elsewhere.
            Operators.Echo("Create table Ksiazki (\n    KsiazkaID Int UNSIGNED NOT NULL AUTO_INCREMENT,\n    tytul Varchar(80) NOT NULL,\n    autor Varchar(30) NOT NULL,\n    wydawnictwo Varchar(30) NOT NULL,\n Primary Key (KsiazkaID)) ENGINE = InnoDB;\n\nINSERT INTO Ksiazki (KsiazkaID, tytul, autor, wydawnictwo) VALUES\n(1, 'Zły król. Okrutny książę. Tom 2', 'Holly Black', 'Jaguar'),\n(2, 'Przysługa dla Czarnoksiężnika. Wilcza Jagoda. Tom 2', 'Magdalena Kubasiewicz', 'Sine Qua Non'),\n(3, 'Hobbit czyli tam i z powrotem', 'J.R.R. Tolkien', 'Iskry');", ctx);
            // Returns 1 as the include result, which MainValue converts to a PhpValue.
            return 1L;
        }
        public static PhpValue MainValue(Context ctx, PhpArray locals, object @this, RuntimeTypeHandle self) => (PhpValue)Main(ctx, locals, @this, self);
    }

    #endregion
}
