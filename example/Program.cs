using System;
using System.Collections.Generic;
using SABS2.Entities;

namespace SABS2
{
    // Opens the class report of a class of two students, as the rest of SABS2 calls frm_Berichte.
    internal static class Program
    {
        /// <summary>
        /// Windows Forms windows, such as the report preview, need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Schueler anna = new Schueler { VollerName = "Berger Anna" };
            anna.Tagesabsenzen.Add(new Tagesabsenz { Datum = new DateTime(2026, 11, 16), OK = "Arztzeugnis" });
            anna.Tagesabsenzen.Add(new Tagesabsenz { Datum = new DateTime(2026, 11, 23) });
            Schueler jonas = new Schueler { VollerName = "Huber Jonas" };
            jonas.Tagesabsenzen.Add(new Tagesabsenz { Datum = new DateTime(2026, 11, 18) });
            Klasse klasse = new Klasse { Name = "8b", SchuelerinKlasse = new List<Schueler> { anna, jonas } };

            // false and the two nulls ask for every absence, excused or not, over no date range.
            new frm_Berichte().KLassenbericht(klasse, false, null, null);
        }
    }
}
