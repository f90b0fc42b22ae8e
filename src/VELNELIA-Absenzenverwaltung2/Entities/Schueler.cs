/*
 * A pupil with full name, day absences, booked courses, Sanzimmer stays and late arrivals, each
 * list starting empty; GetListTagesabsenzen writes the pupil's name into every one of its absences
 * before handing them out.
 */
using System.Collections.Generic;

namespace SABS2.Entities
{
    public class Schueler
    {
        public string VollerName { get; set; }
        public List<Tagesabsenz> Tagesabsenzen { get; set; } = new List<Tagesabsenz>();
        public List<string> BelegteKurse { get; set; } = new List<string>();
        public List<Sanzimmer> Sanzimmeraufenthalte_des_Schuelers { get; set; } = new List<Sanzimmer>();
        public List<Verspaetung> Verspaetungen_des_Schuelers { get; set; } = new List<Verspaetung>();

        /// <summary>
        /// Only the list is new: the absence objects are shared, so a change to one shows in both
        /// lists.
        /// </summary>
        public List<Tagesabsenz> GetListTagesabsenzen()
        {
            foreach (Tagesabsenz absenz in Tagesabsenzen)
            {
                absenz.VollerName = VollerName;
            }
            return new List<Tagesabsenz>(Tagesabsenzen);
        }
    }
}
