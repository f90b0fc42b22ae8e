/*
 * One day's absence: date, full name and OK note, which starts empty.
 */
using System;

namespace SABS2.Entities
{
    public class Tagesabsenz
    {
        public string VollerName { get; set; }
        public DateTime Datum { get; set; }
        public string OK { get; set; } = "";
    }
}
