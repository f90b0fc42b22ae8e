using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2;
using SABS2.Entities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class frm_BerichteTests
{
    // Runs a job; returns the caption and text of the modal window it opens (closing it), or null when none opens.
    private static string Fenster(Action job)
    {
        string text = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form fenster = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (fenster == null)
                return;
            timer.Stop();
            text = fenster.Text + "\n" + string.Join("\n", fenster.Controls.Cast<Control>().Select(c => c.Text));
            fenster.Close();
        };
        timer.Start();
        job();
        timer.Dispose();
        return text;
    }

    private static Schueler Schueler(string name, params Tagesabsenz[] absenzen)
    {
        return new Schueler { VollerName = name, Tagesabsenzen = absenzen.ToList() };
    }

    private static Tagesabsenz Absenz(int tag, string ok = "")
    {
        return new Tagesabsenz { Datum = new DateTime(2026, 11, tag), OK = ok };
    }

    private static Klasse Klasse7a()
    {
        return new Klasse
        {
            Name = "7a",
            SchuelerinKlasse = new List<Schueler>
            {
                Schueler("Zeller Tom", Absenz(9), Absenz(3)),
                Schueler("Adler Eva", Absenz(5), Absenz(2, "entschuldigt"), Absenz(4))
            }
        };
    }

    [Fact]
    public void Klassenbericht_zeigt_nur_fehlende_Entschuldigungen_nach_Name_und_Datum()
    {
        string text = Fenster(() => new frm_Berichte().KLassenbericht(Klasse7a(), true, null, null));

        Assert.Contains("Klassenbericht 7a", text);
        Assert.Contains("nur Schüler mit fehlenden Entschuldigungen", text);
        Assert.DoesNotContain("02.11.2026", text);
        string[] reihenfolge = { "04.11.2026  Adler Eva", "05.11.2026  Adler Eva", "03.11.2026  Zeller Tom", "09.11.2026  Zeller Tom" };
        Assert.Equal(reihenfolge, reihenfolge.OrderBy(zeile => text.IndexOf(zeile)).ToArray());
        Assert.All(reihenfolge, zeile => Assert.Contains(zeile, text));
    }
}
