/*
 * A named class and its pupils; the pupil list starts empty, not null.
 */
using System.Collections.Generic;

namespace SABS2.Entities
{
    public class Klasse
    {
        public string Name { get; set; }
        public List<Schueler> SchuelerinKlasse { get; set; } = new List<Schueler>();
    }
}
