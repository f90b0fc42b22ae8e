// Stand-in for Report Sharp-Shooter (PerpetuumSoft.Reporting): reads a plain-text layout and renders it.
// [Name] is the value of parameter Name; [Quelle.Pfad] the property path Pfad of data source Quelle,
// the line written once for each item where that source is a list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Serialization
{
    public class Layout
    {
        private static readonly Regex Feld = new Regex(@"\[(\w+)(?:\.([\w.]+))?\]");
        private readonly string[] lines;

        public Layout(string text)
        {
            lines = text.Replace("\r\n", "\n").Split('\n');
        }

        public IEnumerable<string> ParameterNames =>
            lines.SelectMany(Felder).Where(m => !m.Groups[2].Success).Select(m => m.Groups[1].Value).Distinct();

        public Document Render(IDictionary<string, ReportParameter> parameters, IDictionary<string, object> sources)
        {
            List<string> output = new List<string>();
            foreach (string line in lines)
            {
                string liste = Felder(line).Where(m => m.Groups[2].Success).Select(m => m.Groups[1].Value)
                    .FirstOrDefault(name => sources[name] is IEnumerable && !(sources[name] is string));
                if (liste == null)
                    output.Add(Fill(line, parameters, sources, null, null));
                else
                    foreach (object item in (IEnumerable)sources[liste])
                        output.Add(Fill(line, parameters, sources, liste, item));
            }
            Document document = new Document();
            // All rendered lines land on one page here, whereas the library breaks a report into
            // pages.
            document.Pages.Add(new Page { Text = string.Join("\r\n", output) });
            return document;
        }

        private static IEnumerable<Match> Felder(string line) => Feld.Matches(line).Cast<Match>();

        private static string Fill(string line, IDictionary<string, ReportParameter> parameters,
            IDictionary<string, object> sources, string liste, object item)
        {
            return Feld.Replace(line, m =>
            {
                string name = m.Groups[1].Value;
                if (!m.Groups[2].Success)
                    return Format(parameters[name].Value);
                object value = name == liste ? item : sources[name];
                foreach (string step in m.Groups[2].Value.Split('.'))
                {
                    if (value == null)
                        break;
                    value = int.TryParse(step, out int index) && value is IList array
                        ? array[index]
                        : value.GetType().GetProperty(step).GetValue(value);
                }
                return Format(value);
            });
        }

        private static string Format(object value) =>
            value is DateTime datum ? datum.ToString("dd.MM.yyyy") : Convert.ToString(value);
    }
}
