/*
 * Holds the full name, date and reason for one Befreiung.
 */
using System;

namespace SABS2.Entities
{
    public class Befreiung
    {
        public string VollerName { get; set; }
        public DateTime Datum { get; set; }
        public string Grund { get; set; }
    }
}
