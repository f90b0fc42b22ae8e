/*
 * Holds a full name, a Von–Bis date range and a reason for one Beurlaubung.
 */
using System;

namespace SABS2.Entities
{
    public class Beurlaubung
    {
        public string VollerName { get; set; }
        public DateTime Von { get; set; }
        public DateTime Bis { get; set; }
        public string Grund { get; set; }
    }
}
