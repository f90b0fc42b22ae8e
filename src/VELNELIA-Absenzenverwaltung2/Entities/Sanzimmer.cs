/*
 * Holds a full name, a date and a reason for one Sanzimmer stay.
 */
using System;

namespace SABS2.Entities
{
    public class Sanzimmer
    {
        public string VollerName { get; set; }
        public DateTime Datum { get; set; }
        public string Grund { get; set; }
    }
}
