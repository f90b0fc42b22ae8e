/*
 * Fills the data sources of the designer's report managers, wires render and parameter handlers
 * onto one report slot, and calls Prepare to render it. Public entry points store the values
 * needed later (report type text, day-report date, print and preview flags, empty-list flags) in
 * fields. The GetReportParameter handlers read those fields during rendering, so each entry point
 * sets them before calling Prepare. The RenderCompleted handlers then print the finished report or
 * show it in a maximized modal preview, and the form closes itself afterwards. The form is created
 * visible and then hidden, so it acts as an invisible host while a report renders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SABS2.Entities;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Serialization;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting;
using PerpetuumSoft.Reporting.Rendering;

namespace SABS2
{
    public partial class frm_Berichte : Form
        
    {
        /// <summary>
        /// Text for the class report's "Art" parameter, read by
        /// slot_klassenbericht_GetReportParameter; empty unless only missing excuses are listed.
        /// </summary>
        string _Art = "";
        /// <summary>
        /// Date for the day reports' "Datum" parameter, set in Tagesbericht_anzeigen before
        /// Prepare.
        /// </summary>
        DateTime tbDatum;
        /// <summary>
        /// With preview false, decides whether the leave and exemption handlers print at all; when
        /// both flags are false the report is rendered but neither printed nor shown.
        /// </summary>
        bool drucken = false;
        bool preview = false;
        Schueler Rpt_Schueler;
        /// <summary>
        /// Day-absence list of the student for the result report; kept in a field so it is still
        /// referenced while rendering.
        /// </summary>
        List<Tagesabsenz> taliste;
        /// <summary>
        /// Rendered report source; assigned in RenderCompleted handlers and returned by
        /// KLassenbericht and Klasse_Fehltage as it stands when Prepare returns.
        /// </summary>
        IReportSource rsrueck;
        /// <summary>
        /// Kurse_leer and Abs_leer are computed in Schueler_Kursabsenzen_anzeigen and passed to the
        /// course-absence report as parameters.
        /// </summary>
        bool Kurse_leer;
        bool Abs_leer;
        /// <summary>
        /// Countdown of renders still expected by slot_klassenbericht_RenderCompleted_Sammeln; the
        /// merged document is shown only when it reaches zero.
        /// </summary>
        int count = 0;
        
        public frm_Berichte()
        {
            
            InitializeComponent();
            // Show creates the window so the form exists as the report managers' OwnerForm; hiding
            // it right after keeps it invisible while rendering.
            Show();
            this.Visible = false;

            
            
        }

        /// <summary>
        /// Renders one class report per class synchronously with RenderDocument and copies every
        /// page into a single document, shown once in a single preview after all classes.
        /// </summary>
        public void mehrere_Klassenberichte(List<Klasse> _Klassen, bool nurfehlende, DateTime? ab, DateTime? bis)
        {
            
            Document allereports = new Document();
            // Attached once before the loop; each render reads _Art, which is reassigned per class
            // below.
            slot_klassenbericht.GetReportParameter += slot_klassenbericht_GetReportParameter;
            foreach (Klasse _Klasse in _Klassen)
            {
                slot_klassenbericht.RenderCompleted +=slot_klassenbericht_RenderCompleted_Sammeln;
                // Clearing per class keeps the previous class's "Absenzen", "Klasse" and
                // "Schueler" entries from being added a second time under the same names.
                rpMan_alteBerichte.DataSources.Clear();
                List<Tagesabsenz> alleabsenzen = new List<Tagesabsenz>();
                foreach (Schueler _Schueler in _Klasse.SchuelerinKlasse)
                {
                    alleabsenzen.AddRange(_Schueler.GetListTagesabsenzen());
                }
                if (nurfehlende)
                {
                    // An empty OK value marks an absence without an accepted excuse; with
                    // nurfehlende only those remain.
                    alleabsenzen = alleabsenzen.Where(t => t.OK == String.Empty).ToList();
                }
                // Sorted by student name, then date, so each student's absences appear together in
                // date order.
                alleabsenzen = alleabsenzen.OrderBy(t => t.VollerName).ThenBy(t => t.Datum).ToList();
                // The range applies only when both ends are given, and it includes both ends: with
                // ab on the 1st and bis on the 5th, absences on the 1st and 5th stay. With only
                // one end given, nothing is filtered by date.
                if (ab != null && bis != null)
                {
                    alleabsenzen = alleabsenzen.Where(t => (t.Datum >= ab.Value && t.Datum <= bis.Value)).ToList();
                }
                if (nurfehlende)
                {
                    _Art = "nur Schüler mit fehlenden Entschuldigungen";
                }
                else
                {
                    _Art = "";
                }
                rpMan_alteBerichte.DataSources.Add("Absenzen", alleabsenzen);
                rpMan_alteBerichte.DataSources.Add("Klasse", _Klasse);
                rpMan_alteBerichte.DataSources.Add("Schueler", _Klasse.SchuelerinKlasse);
                // RenderDocument returns the rendered document directly, so its pages can be moved
                // into allereports right away.
                Document document = slot_klassenbericht.RenderDocument();
                foreach (Page pg in document.Pages)
                {
                    allereports.Pages.Add(pg);
                }
                

            }
            // A new slot is built just to hold the merged pages, because anzeigen expects a report
            // source.
            InlineReportSlot rss = new InlineReportSlot();
            rss.Document = allereports;
            anzeigen(rss);
            Close();
        }

        /// <summary>
        /// Builds the same filtered and sorted absence list as mehrere_Klassenberichte for one
        /// class, then starts the render; the preview is shown from
        /// slot_klassenbericht_RenderCompleted.
        /// </summary>
        public IReportSource KLassenbericht(Klasse _Klasse, bool nurfehlende, DateTime? ab, DateTime? bis)
        {
            
            slot_klassenbericht.RenderCompleted += this.slot_klassenbericht_RenderCompleted;
            rpMan_alteBerichte.DataSources.Clear();
            List<Tagesabsenz> alleabsenzen = new List<Tagesabsenz>();
            foreach (Schueler _Schueler in _Klasse.SchuelerinKlasse)
            {
                alleabsenzen.AddRange(_Schueler.GetListTagesabsenzen());
            }
            if (nurfehlende)
            {
                alleabsenzen = alleabsenzen.Where(t => t.OK == string.Empty).ToList();
            }
            alleabsenzen = alleabsenzen.OrderBy(t => t.VollerName).ThenBy(t => t.Datum).ToList();
            if (ab != null && bis != null)
            {
              alleabsenzen  = alleabsenzen.Where(t => (t.Datum >= ab.Value && t.Datum <= bis.Value)).ToList();
            }
            if (nurfehlende)
            {
                _Art = "nur Schüler mit fehlenden Entschuldigungen";
            }
            else
            {
                _Art = "";
            }
            rpMan_alteBerichte.DataSources.Add("Absenzen", alleabsenzen);
            rpMan_alteBerichte.DataSources.Add("Klasse", _Klasse);
            rpMan_alteBerichte.DataSources.Add("Schueler", _Klasse.SchuelerinKlasse);
            // Registered before Prepare, because rendering asks for the "Art" parameter.
            slot_klassenbericht.GetReportParameter += slot_klassenbericht_GetReportParameter;
            slot_klassenbericht.Prepare();
            return rsrueck;

        }
       

        public IReportSource Klasse_Fehltage(Klasse _Klasse)
        {
            rpt_Fehltage.RenderCompleted += rpt_Fehltage_RenderCompleted;
            rpMan_alteBerichte.DataSources.Clear();
     
            rpMan_alteBerichte.DataSources.Add("Klasse", _Klasse);
            // Students are handed over sorted by full name, so the report lists them
            // alphabetically.
            rpMan_alteBerichte.DataSources.Add("Schueler", _Klasse.SchuelerinKlasse.OrderBy(o => o.VollerName).ToList());
            rpt_Fehltage.Prepare();
            return rsrueck;

        }

        private void rpt_Fehltage_RenderCompleted(object sender, EventArgs e)
        {
            // Kept in rsrueck so the source is available after the preview closes.
            rsrueck = (IReportSource)sender;
            anzeigen(rsrueck);
            Close();
        }

        private void slot_klassenbericht_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
           // The report must declare a parameter named "Art"; the lookup uses that exact name.
           e.Parameters["Art"].Value = _Art;
        }

        private void slot_klassenbericht_RenderCompleted(object sender, EventArgs e)
                   
        {   rsrueck = (IReportSource)sender;
            anzeigen(rsrueck);
            Close();
        }

        /// <summary>
        /// Appends the class slot's current pages to the shared doc and counts down; on reaching
        /// zero it puts the merged document into rsrueck and shows it.
        /// </summary>
        private void slot_klassenbericht_RenderCompleted_Sammeln(object sender, EventArgs e)
        {
            foreach (Page page in slot_klassenbericht.Document.Pages)
            {
                doc.Pages.Add(page);
            }
            count--;
            if (count == 0)
            {
                rsrueck.Document = doc;
                anzeigen(rsrueck);
                Close();
            }
        }

        /// <summary>
        /// Collecting document for slot_klassenbericht_RenderCompleted_Sammeln; it lives as long as
        /// the form, so pages from every counted render end up in it.
        /// </summary>
        Document doc = new Document();

        public void Schueler_Kursabsenzen_anzeigen(Schueler _Schueler, List<String[]> Kursabsenzen)
        {
            reportManager1.DataSources.Clear();
            reportManager1.DataSources.Add ("Schueler", _Schueler);
            reportManager1.DataSources.Add("Abs", Kursabsenzen);
            // Both flags are set before Prepare, since the parameter handler reads them during
            // rendering.
            Kurse_leer = (_Schueler.BelegteKurse.Count == 0);
            Abs_leer = (Kursabsenzen.Count == 0);
            rep_Schueler_Kursabsenzen.RenderCompleted +=rep_Schueler_Kursabsenzen_RenderCompleted;
            this.rep_Schueler_Kursabsenzen.GetReportParameter += this.rep_Schueler_Kursabsenzen_GetReportParameter;
            rep_Schueler_Kursabsenzen.Prepare();

        }

        private void rep_Schueler_Kursabsenzen_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            e.Parameters["Kurse_leer"].Value = Kurse_leer;
            e.Parameters["Abs_leer"].Value = Abs_leer;
        }

        private void rep_Schueler_Kursabsenzen_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
            anzeigen(rs);
        }

        public void Schuelerbericht_anzeigen_Detail(Schueler _Schueler)
        {
            Rpt_Schueler = _Schueler;
            // The file path is rebuilt from the program's base directory, replacing the path set
            // in the designer, so the report file is loaded from the Resources folder next to the
            // program.
            this.rep_Schueler_Detail.FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Schuelerbericht_Detail.rst";
            this.rep_Schueler_Detail.RenderCompleted += rep_Schueler_Detail_RenderCompleted;
            // The names "Schueler", "Sanzimmer" and "spaet" must match the data source names used
            // inside the report file.
            reportManager1.DataSources.Add("Schueler", Rpt_Schueler);
            reportManager1.DataSources.Add("Sanzimmer", Rpt_Schueler.Sanzimmeraufenthalte_des_Schuelers);
            reportManager1.DataSources.Add("spaet", Rpt_Schueler.Verspaetungen_des_Schuelers);
           
            this.rep_Schueler_Detail.Prepare();
           
            
            
        }

        private void rep_Schueler_Detail_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
            anzeigen(rs);
        }

        public void Schuelerbericht_anzeigen_Ergebnis(Schueler _Schueler)
        {
            Rpt_Schueler =_Schueler;
            // The day absences are fetched once and held in taliste, then passed to the report as
            // "Tagesliste".
            taliste=Rpt_Schueler.GetListTagesabsenzen();
            this.rep_Schueler_Ergebnis.FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\Schuelerbericht_Ergebnis.rst";
            this.rep_Schueler_Ergebnis.RenderCompleted += rep_Schueler_Ergebnis_RenderCompleted;
            this.reportManager1.DataSources.Add("Schueler", Rpt_Schueler);
            this.reportManager1.DataSources.Add("Tagesliste", taliste);
            this.reportManager1.DataSources.Add("Sanzimmer", Rpt_Schueler.Sanzimmeraufenthalte_des_Schuelers);
            this.reportManager1.DataSources.Add("spaet", Rpt_Schueler.Verspaetungen_des_Schuelers);
            this.rep_Schueler_Ergebnis.Prepare();
           
           
            

        }

        private void rep_Schueler_Ergebnis_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
            anzeigen(rs);
        }

        private void rep_Schuelerbericht_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
            anzeigen(rs);
        }
        /// <summary>
        /// Shows the report in a maximized modal preview owned by Parent; the preview is disposed
        /// when it closes, and the form closes itself afterwards.
        /// </summary>
        private void anzeigen(IReportSource rs)
        {
            using (PreviewForm _vorschau = new PreviewForm(rs))
            {
                _vorschau.WindowState = FormWindowState.Maximized;
                _vorschau.ShowDialog(Parent);
            }
            Close();


        }

        public void PrintReport(IReportSource source)
        {
            // Both checks run outside the try, so a missing source or empty document is thrown to
            // the caller instead of shown in a message box.
            if (source == null)
                throw ReportingExceptionBuilder.SourceIsNotDefined();
            if (source.Document == null)
                throw ReportingExceptionBuilder.DocumentIsEmpty();

            try
            {
                ReportPrintDocument printDocument = new ReportPrintDocument();
                printDocument.Source = source;
                printDocument.Print();
            }
            catch (Exception exception)
            {
                // Print failures end here: the message is shown and nothing is rethrown, so the
                // calling handler still closes the form.
                MessageBox.Show(exception.Message, "Report Sharp-Shooter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        

        private void frm_Berichte_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Result depends on the two flags: preview true shows the preview whatever drucken is;
        /// preview false with drucken true prints; both false only closes the form.
        /// </summary>
        public void Befreiung_drucken(Befreiung Bef_Daten, bool _drucken, bool _preview)
        {
            preview = _preview;
            drucken = _drucken;
            // Exemption and leave forms share rpMan_Befreiung and the source name "b_daten", so
            // the list is cleared before each use.
            rpMan_Befreiung.DataSources.Clear();
            rpMan_Befreiung.DataSources.Add ("b_daten", Bef_Daten);
            Befreiung_A4.RenderCompleted += Befreiung_A4_RenderCompleted;
            Befreiung_A4.Prepare();

        }

        /// <summary>
        /// Unlike the exemption forms, there is no separate print flag: preview false always
        /// prints.
        /// </summary>
        public void Anw_Liste_MIBE_drucken(List<MIBE_Anwesenheit> anwliste, bool _preview)
        {
            preview=_preview;
            this.reportManager1.DataSources.Clear();
            this.reportManager1.DataSources.Add("Liste", anwliste);
            AnwListe_MIBE.RenderCompleted += AnwListe_MIBE_RenderCompleted;
            AnwListe_MIBE.Prepare();
        }

        private void AnwListe_MIBE_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
            if (!preview)
            {
                PrintReport(rs);
            }
            else
            {
                anzeigen(rs);
            }
            Close();
        }

        public void Beurlaubung_drucken(Beurlaubung Bef_Daten, bool _drucken, bool _preview)
        {
            preview = _preview;
            drucken = _drucken;
            rpMan_Befreiung.DataSources.Clear();
            rpMan_Befreiung.DataSources.Add ("b_daten", Bef_Daten);
            Beurlaubung_A4.RenderCompleted += Beurlaubung_A4_RenderCompleted;
            Beurlaubung_A4.Prepare();
        }

        private void Beurlaubung_A4_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
            if (!preview)
            {
                if (drucken)
                {
                    PrintReport(rs);
                }

            }
            else
            {
                anzeigen(rs);
            }
            Close();
        }

        private void Befreiung_A4_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
            if (!preview)
            {
                if (drucken)
                {
                    PrintReport(rs);
                }

            }
            else
            {
                anzeigen(rs);
            }
            Close();
        }

        /// <summary>
        /// Chooses the slot by number: 1 slot_tagesbericht, 2 slot_tagesbericht2, 3 tb_detail1, 4
        /// tb_detail2, 5 to 7 slot_tagesbericht5 to 7. Any other number returns before any handler
        /// is attached or data is set, so nothing is rendered.
        /// </summary>
        public void Tagesbericht_anzeigen(int TB_Nummer, List<Tagesabsenz> _taliste, List<Sanzimmer> _saliste, DateTime Datum)
        {
            ReportSlot rs;
            if (TB_Nummer == 1)
            {
                rs = this.slot_tagesbericht;
                              

            }
                else
              if  (TB_Nummer == 2)
            {
                rs = this.slot_tagesbericht2;

            }
                else

            if     (TB_Nummer == 3)
            {
                rs = this.tb_detail1;

            }
                else
              if  (TB_Nummer == 4)
            {
              rs = this.tb_detail2;      
            }
              else
              {

                 if ( TB_Nummer == 5)
                  rs = this.slot_tagesbericht5;
                else
                    if (TB_Nummer== 6)
                    rs = this.slot_tagesbericht6;
      else
             if ( TB_Nummer == 7)
                  rs = this.slot_tagesbericht7;
                  else return;
              }
            
            rs .RenderCompleted += this.rs_RenderCompleted;
            rs.GetReportParameter += rs_GetReportParameter;
            // All day reports use rpMan_alteBerichte with the sources "TA" and "san_tb"; clearing
            // first keeps earlier reports' entries from being added a second time.
            rpMan_alteBerichte.DataSources.Clear();
            rpMan_alteBerichte.DataSources.Add("TA", _taliste);
            rpMan_alteBerichte.DataSources.Add("san_tb", _saliste);
            // Stored before Prepare because rs_GetReportParameter passes it as "Datum" while the
            // report renders.
            tbDatum = Datum;
            rs.Prepare();
        }

        private void rs_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            e.Parameters["Datum"].Value = tbDatum;
        }

        /// <summary>
        /// Shows the finished day report; anzeigen closes the form after the preview.
        /// </summary>
        private void rs_RenderCompleted(object sender, EventArgs e)
        {
            IReportSource rs = sender as IReportSource;
          
            anzeigen(rs);
}
        }
    }
