/*
 * Drives each frm_Berichte report call through a real Windows Forms run and checks the text that
 * the stubbed reporting shows. Fenster starts a timer, runs the call, and reads and closes the
 * first modal window that appears, so the preview tests rely on the stub PreviewForm putting all
 * pages' text into one text box. The fixtures use dates in November and December 2026, which come
 * out as dd.MM.yyyy strings that the assertions search for. Tests run one at a time because they
 * share Application.OpenForms and this thread's message loop. The printing test also needs a
 * default printer that writes PDFs into the user's PDF folder, and pdftotext on the path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Components;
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
        // A Windows Forms timer's ticks are handled only while a message loop pumps on this
        // thread, such as the loop a modal dialog runs; that is what lets the handler run while
        // job is still blocked inside the dialog.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form fenster = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (fenster == null)
                return;
            // Stopping before closing keeps a later tick from taking another window while this one
            // shuts.
            timer.Stop();
            // The caption comes first, then one line per direct child control's Text; for the stub
            // preview that child is the text box holding every page.
            text = fenster.Text + "\n" + string.Join("\n", fenster.Controls.Cast<Control>().Select(c => c.Text));
            // Closing the window ends its dialog loop, which lets job return.
            fenster.Close();
        };
        timer.Start();
        job();
        timer.Dispose();
        // Stays null when job returned without the handler ever catching a modal window.
        return text;
    }

    private static Schueler Schueler(string name, params Tagesabsenz[] absenzen)
    {
        // The absences become the pupil's list in argument order, unsorted.
        return new Schueler { VollerName = name, Tagesabsenzen = absenzen.ToList() };
    }

    private static Tagesabsenz Absenz(int tag, string ok = "")
    {
        // Absenz(9) is 09.11.2026; ok defaults to the same empty string as Tagesabsenz.OK.
        return new Tagesabsenz { Datum = new DateTime(2026, 11, tag), OK = ok };
    }

    private static Klasse Klasse7a()
    {
        // Only Eva's 2 November absence has an OK text; pupils and dates are out of name and date
        // order, so the sorting tests can tell sorted output from input order.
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
        // True limits the report to missing excuses, so 02.11, which has an OK text, must drop
        // out.
        string text = Fenster(() => new frm_Berichte().KLassenbericht(Klasse7a(), true, null, null));

        Assert.Contains("Klassenbericht 7a", text);
        Assert.Contains("nur Schüler mit fehlenden Entschuldigungen", text);
        Assert.DoesNotContain("02.11.2026", text);
        string[] reihenfolge = { "04.11.2026  Adler Eva", "05.11.2026  Adler Eva", "03.11.2026  Zeller Tom", "09.11.2026  Zeller Tom" };
        // Sorting the expected lines by where they occur must give them back unchanged: Adler 04
        // and 05 before Zeller 03 and 09, so name first, then date. A missing line has IndexOf -1
        // and would sort first, which is why the next assertion checks that each line is present.
        Assert.Equal(reihenfolge, reihenfolge.OrderBy(zeile => text.IndexOf(zeile)).ToArray());
        Assert.All(reihenfolge, zeile => Assert.Contains(zeile, text));
    }

    [Fact]
    public void Klassenbericht_zeigt_nur_Absenzen_von_bis()
    {
        // 3 to 5 November with both ends included: Zeller's 03 and Adler's 04 and 05 stay, 02 and
        // 09 drop, and with false the "nur Schüler" caption is absent.
        string text = Fenster(() => new frm_Berichte().KLassenbericht(Klasse7a(), false, new DateTime(2026, 11, 3), new DateTime(2026, 11, 5)));

        Assert.Contains("03.11.2026  Zeller Tom", text);
        Assert.Contains("04.11.2026  Adler Eva", text);
        Assert.Contains("05.11.2026  Adler Eva", text);
        Assert.DoesNotContain("02.11.2026", text);
        Assert.DoesNotContain("09.11.2026", text);
        Assert.DoesNotContain("nur Schüler", text);
    }

    [Fact]
    public void Mehrere_Klassenberichte_zeigen_alle_Klassen_in_einer_Vorschau()
    {
        // The collection initializer adds to the list Klasse already creates.
        Klasse klasse8b = new Klasse { Name = "8b", SchuelerinKlasse = { Schueler("Huber Jonas", Absenz(18)) } };

        // Both classes must appear in the one preview that Fenster catches.
        string text = Fenster(() => new frm_Berichte().mehrere_Klassenberichte(new List<Klasse> { Klasse7a(), klasse8b }, true, null, null));

        Assert.Contains("Klassenbericht 7a", text);
        Assert.Contains("09.11.2026  Zeller Tom", text);
        Assert.Contains("Klassenbericht 8b", text);
        Assert.Contains("18.11.2026  Huber Jonas", text);
        Assert.DoesNotContain("02.11.2026", text);
        // Splitting on the caption gives one piece more than it occurs, so 3 pieces means once per
        // class.
        Assert.Equal(2, text.Split(new[] { "nur Schüler mit fehlenden Entschuldigungen" }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void Klasse_Fehltage_zeigt_Schueler_nach_Name_mit_Fehltagen()
    {
        string text = Fenster(() => new frm_Berichte().Klasse_Fehltage(Klasse7a()));

        Assert.Contains("Fehltagebericht 7a", text);
        // Every absence counts, the excused one too: Adler Eva has 3, Zeller Tom 2, and Adler
        // comes first by name.
        Assert.True(text.IndexOf("Adler Eva  3 Fehltage") >= 0);
        Assert.True(text.IndexOf("Adler Eva  3 Fehltage") < text.IndexOf("Zeller Tom  2 Fehltage"));
    }

    [Fact]
    public void Schueler_Kursabsenzen_zeigt_Kursabsenzen_oder_dass_keine_da_sind()
    {
        Schueler schueler = new Schueler { VollerName = "Adler Eva", BelegteKurse = { "Mathematik" } };

        // Each row is course, date and number, and the test expects them printed in that order,
        // two spaces apart.
        string text = Fenster(() => new frm_Berichte().Schueler_Kursabsenzen_anzeigen(schueler, new List<string[]> { new[] { "Mathematik", "12.11.2026", "2" } }));
        string leer = Fenster(() => new frm_Berichte().Schueler_Kursabsenzen_anzeigen(new Schueler { VollerName = "Zeller Tom" }, new List<string[]>()));

        Assert.Contains("Kursabsenzen Adler Eva", text);
        // The two flags print as booleans; a pupil with no courses and an empty row list gives
        // True for both.
        Assert.Contains("Keine Kurse belegt: False", text);
        Assert.Contains("Keine Kursabsenzen: False", text);
        Assert.Contains("Mathematik  12.11.2026  2", text);
        Assert.Contains("Keine Kurse belegt: True", leer);
        Assert.Contains("Keine Kursabsenzen: True", leer);
    }

    private static Schueler SchuelerMitAufenthalten()
    {
        // One absence with OK text, one Sanzimmer stay and one 15-minute lateness, so both student
        // reports have an entry of each kind.
        Schueler schueler = Schueler("Adler Eva", Absenz(2, "entschuldigt"));
        schueler.Sanzimmeraufenthalte_des_Schuelers.Add(new Sanzimmer { Datum = new DateTime(2026, 11, 6), Grund = "Kopfweh" });
        schueler.Verspaetungen_des_Schuelers.Add(new Verspaetung { Datum = new DateTime(2026, 11, 10), Minuten = 15 });
        return schueler;
    }

    [Fact]
    public void Schuelerbericht_Detail_zeigt_Sanzimmer_und_Verspaetungen()
    {
        string text = Fenster(() => new frm_Berichte().Schuelerbericht_anzeigen_Detail(SchuelerMitAufenthalten()));

        Assert.Contains("Schülerbericht (Detail) Adler Eva", text);
        Assert.Contains("06.11.2026  Kopfweh", text);
        Assert.Contains("10.11.2026  15 Minuten", text);
    }

    [Fact]
    public void Schuelerbericht_Ergebnis_zeigt_auch_Tagesabsenzen()
    {
        string text = Fenster(() => new frm_Berichte().Schuelerbericht_anzeigen_Ergebnis(SchuelerMitAufenthalten()));

        Assert.Contains("Schülerbericht (Ergebnis) Adler Eva", text);
        // Unlike the detail report, the Ergebnis report also lists the day absence, prefixed
        // "Tagesabsenz:".
        Assert.Contains("Tagesabsenz: 02.11.2026  entschuldigt", text);
        Assert.Contains("06.11.2026  Kopfweh", text);
        Assert.Contains("10.11.2026  15 Minuten", text);
    }

    private static Befreiung Befreiung()
    {
        return new Befreiung { VollerName = "Adler Eva", Datum = new DateTime(2026, 12, 11), Grund = "Zahnarzt" };
    }

    [Fact]
    public void Befreiung_zeigt_Vorschau()
    {
        // With the second argument false and the third true, a preview opens instead of printing.
        string text = Fenster(() => new frm_Berichte().Befreiung_drucken(Befreiung(), false, true));

        Assert.Contains("Adler Eva", text);
        Assert.Contains("am 11.12.2026", text);
        Assert.Contains("Grund: Zahnarzt", text);
    }

    [Fact]
    public void Beurlaubung_zeigt_Vorschau()
    {
        Beurlaubung beurlaubung = new Beurlaubung { VollerName = "Zeller Tom", Von = new DateTime(2026, 12, 14), Bis = new DateTime(2026, 12, 16), Grund = "Hochzeit" };

        // Same flags as the Befreiung test; the range is expected as "vom ... bis ...".
        string text = Fenster(() => new frm_Berichte().Beurlaubung_drucken(beurlaubung, false, true));

        Assert.Contains("Zeller Tom", text);
        Assert.Contains("vom 14.12.2026 bis 16.12.2026", text);
        Assert.Contains("Grund: Hochzeit", text);
    }

    [Fact]
    public void Anwesenheitsliste_MIBE_zeigt_Vorschau()
    {
        List<MIBE_Anwesenheit> liste = new List<MIBE_Anwesenheit> { new MIBE_Anwesenheit { VollerName = "Adler Eva", Klasse = "7a" }, new MIBE_Anwesenheit { VollerName = "Huber Jonas", Klasse = "8b" } };

        // Each entry is expected as name and class, two spaces apart.
        string text = Fenster(() => new frm_Berichte().Anw_Liste_MIBE_drucken(liste, true));

        Assert.Contains("Adler Eva  7a", text);
        Assert.Contains("Huber Jonas  8b", text);
    }

    [Fact]
    public void Tagesbericht_zeigt_Absenzen_und_Sanzimmer_des_Tages()
    {
        List<Tagesabsenz> absenzen = new List<Tagesabsenz> { new Tagesabsenz { VollerName = "Zeller Tom", OK = "krank" } };
        List<Sanzimmer> sanzimmer = new List<Sanzimmer> { new Sanzimmer { VollerName = "Adler Eva", Grund = "Kopfweh" } };

        // The test expects 4 to give the heading "Tagesbericht Detail 2" plus the date; names come
        // from the entries' own VollerName, not from a Schueler.
        string text = Fenster(() => new frm_Berichte().Tagesbericht_anzeigen(4, absenzen, sanzimmer, new DateTime(2026, 12, 10)));

        Assert.Contains("Tagesbericht Detail 2 10.12.2026", text);
        Assert.Contains("Zeller Tom  krank", text);
        Assert.Contains("Adler Eva  Kopfweh", text);
    }

    [Fact]
    public void Ohne_Vorschau_und_Druck_oder_mit_unbekanntem_Tagesbericht_oeffnet_sich_nichts()
    {
        // 8 shows no report, and Befreiung_drucken with both flags false neither prints nor
        // previews, so Fenster returns null for both.
        Assert.Null(Fenster(() => new frm_Berichte().Tagesbericht_anzeigen(8, new List<Tagesabsenz>(), new List<Sanzimmer>(), DateTime.Today)));
        Assert.Null(Fenster(() => new frm_Berichte().Befreiung_drucken(Befreiung(), false, false)));
    }

    [Fact]
    public void Befreiung_drucken_druckt_auf_dem_Standarddrucker()
    {
        // Output is looked for as new PDF files in the PDF folder under the user profile, so the
        // default printer must write PDFs there.
        string ordner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        Func<string[]> pdfs = () => Directory.Exists(ordner) ? Directory.GetFiles(ordner, "*.pdf") : new string[0];
        // This snapshot lets PDFs that were already there be ignored.
        string[] vorher = pdfs();

        // Printing must run without opening any modal window.
        Assert.Null(Fenster(() => new frm_Berichte().Befreiung_drucken(Befreiung(), true, false)));

        string gedruckt = "";
        // Polls up to 30 times, 2 seconds apart, so about 60 seconds at most, until some new PDF's
        // text contains the reason.
        for (int versuch = 0; versuch < 30 && !gedruckt.Contains("Grund: Zahnarzt"); versuch++)
        {
            Thread.Sleep(2000);
            // pdftotext with "-" as output writes the extracted text to standard output, which is
            // read whole for each new PDF and concatenated.
            gedruckt = string.Concat(pdfs().Except(vorher).Select(pdf => Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd()));
        }
        Assert.Contains("Adler Eva", gedruckt);
        Assert.Contains("Grund: Zahnarzt", gedruckt);
    }

    [Fact]
    public void PrintReport_ohne_Quelle_oder_Dokument_wirft_die_Ausnahme_von_ReportingExceptionBuilder()
    {
        frm_Berichte berichte = new frm_Berichte();

        // Only the messages are compared, so the test holds whatever exception type is thrown: a
        // null source must give the "not defined" message, and a slot whose Document was never
        // rendered the "empty" one.
        Assert.Equal(ReportingExceptionBuilder.SourceIsNotDefined().Message, Assert.ThrowsAny<Exception>(() => berichte.PrintReport(null)).Message);
        Assert.Equal(ReportingExceptionBuilder.DocumentIsEmpty().Message, Assert.ThrowsAny<Exception>(() => berichte.PrintReport(new InlineReportSlot())).Message);
    }
}
