/*
 * One MIBE attendance-list row: a full name and a class name.
 */
namespace SABS2.Entities
{
    public class MIBE_Anwesenheit
    {
        public string VollerName { get; set; }
        public string Klasse { get; set; }
    }
}
