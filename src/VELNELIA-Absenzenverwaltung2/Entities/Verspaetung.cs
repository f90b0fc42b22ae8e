/*
 * One late arrival: its date and how many minutes late.
 */
using System;

namespace SABS2.Entities
{
    public class Verspaetung
    {
        public DateTime Datum { get; set; }
        public int Minuten { get; set; }
    }
}
