namespace SABS2
{
    using PerpetuumSoft.Reporting.Components;
    using PerpetuumSoft.Reporting.View;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class frm_Berichte
    {
        private IContainer components = null;
        private ReportManager reportManager1;
        private InlineReportSlot rep_Schuelerbericht;
        private FileReportSlot rep_Schueler_Detail;
        private FileReportSlot rep_Schueler_Ergebnis;
        private ReportManager rpMan_alteBerichte;
        private InlineReportSlot slot_tagesbericht;
        private InlineReportSlot slot_klassenbericht;
        private InlineReportSlot slot_schuelerbericht;
        private InlineReportSlot slot_tagesbericht2;
        private InlineReportSlot slot_tagesbericht3;
        private InlineReportSlot slot_tagesbericht4;
        private InlineReportSlot slot_tagesbericht5;
        private InlineReportSlot slot_klasse_se_fehlt;
        private InlineReportSlot slot_klasse_zeit;
        private InlineReportSlot slot_tagesbericht6;
        private InlineReportSlot slot_tagesbericht7;
        private ReportManager rpMan_Befreiung;
        private InlineReportSlot Befreiung_A4;
        private InlineReportSlot Beurlaubung_A4;
        private InlineReportSlot befreiung_a5;
        private InlineReportSlot beurlaubung_a5;
        private Label label1;
        private ReportViewer reportViewer1;
        private InlineReportSlot AnwListe_MIBE;
        private InlineReportSlot tb_detail1;
        private InlineReportSlot tb_detail2;
        private InlineReportSlot rpt_Fehltage;
        private InlineReportSlot rep_Schueler_Kursabsenzen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {


            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Berichte));
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(components);
            this.rep_Schuelerbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.rep_Schueler_Detail = new PerpetuumSoft.Reporting.Components.FileReportSlot(components);
            this.rep_Schueler_Ergebnis = new PerpetuumSoft.Reporting.Components.FileReportSlot(components);
            this.AnwListe_MIBE = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.rep_Schueler_Kursabsenzen = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.reportViewer1 = new PerpetuumSoft.Reporting.View.ReportViewer();
            this.rpMan_alteBerichte = new PerpetuumSoft.Reporting.Components.ReportManager(components);
            this.slot_tagesbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_klassenbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_schuelerbericht = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_tagesbericht2 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_tagesbericht3 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_tagesbericht4 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_tagesbericht5 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_klasse_se_fehlt = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_klasse_zeit = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_tagesbericht6 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.slot_tagesbericht7 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.tb_detail1 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.tb_detail2 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.rpt_Fehltage = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.rpMan_Befreiung = new PerpetuumSoft.Reporting.Components.ReportManager(components);
            this.Befreiung_A4 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.Beurlaubung_A4 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.befreiung_a5 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.beurlaubung_a5 = new PerpetuumSoft.Reporting.Components.InlineReportSlot(components);
            this.label1 = new System.Windows.Forms.Label();

            this.SuspendLayout();

            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] { this.rep_Schuelerbericht, this.rep_Schueler_Detail, this.rep_Schueler_Ergebnis, this.AnwListe_MIBE, this.rep_Schueler_Kursabsenzen });
            this.rep_Schuelerbericht.DocumentStream = resources.GetString("rep_Schuelerbericht.DocumentStream");
            this.rep_Schuelerbericht.ReportName = "Schülerbericht";
            this.rep_Schuelerbericht.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.rep_Schueler_Detail.FilePath = @"D:\Daten\Max.Mustermann\Eigene Dokumente\Visual Studio 2013\Projects\VELNELIA-Absenzenverwaltung2\VELNELIA-Absenzenverwaltung2\Resources\Schuelerbericht_Detail.rst";
            this.rep_Schueler_Detail.ReportName = "";
            this.rep_Schueler_Detail.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.rep_Schueler_Ergebnis.FilePath = @"D:\Daten\Max.Mustermann\Eigene Dokumente\Visual Studio 2013\Projects\VELNELIA-Absenzenverwaltung2\VELNELIA-Absenzenverwaltung2\Resources\Schuelerbericht_Ergebnis.rst";
            this.rep_Schueler_Ergebnis.ReportName = "";
            this.rep_Schueler_Ergebnis.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.AnwListe_MIBE.DocumentStream = resources.GetString("AnwListe_MIBE.DocumentStream");
            this.AnwListe_MIBE.ReportName = "Anwesenheitsliste Mittagsbetreuung";
            this.AnwListe_MIBE.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.rep_Schueler_Kursabsenzen.DocumentStream = resources.GetString("rep_Schueler_Kursabsenzen.DocumentStream");
            this.rep_Schueler_Kursabsenzen.ReportName = "Schüler Kursabsenzen";
            this.rep_Schueler_Kursabsenzen.ReportScriptType =typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.reportViewer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reportViewer1.Location = new System.Drawing.Point(41, 86);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PageIndex = 0;
            this.reportViewer1.Size = new System.Drawing.Size(317, 101);
            this.reportViewer1.SplashForm = null;
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.ViewMode = PerpetuumSoft.Reporting.View.ViewMode.Interactive;
            this.reportViewer1.Visible = false;

            this.rpMan_alteBerichte.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.rpMan_alteBerichte.OwnerForm = this;
            this.rpMan_alteBerichte.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] { this.slot_tagesbericht, this.slot_klassenbericht, this.slot_schuelerbericht, this.slot_tagesbericht2, this.slot_tagesbericht3, this.slot_tagesbericht4, this.slot_tagesbericht5, this.slot_klasse_se_fehlt, this.slot_klasse_zeit, this.slot_tagesbericht6, this.slot_tagesbericht7, this.tb_detail1, this.tb_detail2,this.rpt_Fehltage });
            this.slot_tagesbericht.DocumentStream = resources.GetString("slot_tagesbericht.DocumentStream");
            this.slot_tagesbericht.ReportName = "Tagesbericht";
            this.slot_tagesbericht.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_klassenbericht.DocumentStream = resources.GetString("slot_klassenbericht.DocumentStream");
            this.slot_klassenbericht.ReportName = "Klassenbericht";
            this.slot_klassenbericht.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_schuelerbericht.DocumentStream = resources.GetString("slot_schuelerbericht.DocumentStream");
            this.slot_schuelerbericht.ReportName = "Schülerbericht";
            this.slot_schuelerbericht.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_tagesbericht2.DocumentStream = resources.GetString("slot_tagesbericht2.DocumentStream");
            this.slot_tagesbericht2.ReportName = "Tagesbericht 2";
            this.slot_tagesbericht2.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_tagesbericht3.DocumentStream = resources.GetString("slot_tagesbericht3.DocumentStream");
            this.slot_tagesbericht3.ReportName = "Tagesbericht 3";
            this.slot_tagesbericht3.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_tagesbericht4.DocumentStream = resources.GetString("slot_tagesbericht4.DocumentStream");
            this.slot_tagesbericht4.ReportName = "Tagesbericht 4";
            this.slot_tagesbericht4.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_tagesbericht5.DocumentStream = resources.GetString("slot_tagesbericht5.DocumentStream");
            this.slot_tagesbericht5.ReportName = "Tagesbericht 4";
            this.slot_tagesbericht5.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_klasse_se_fehlt.DocumentStream = resources.GetString("slot_klasse_se_fehlt.DocumentStream");
            this.slot_klasse_se_fehlt.ReportName = "fehlende SE";
            this.slot_klasse_se_fehlt.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_klasse_zeit.DocumentStream = resources.GetString("slot_klasse_zeit.DocumentStream");
            this.slot_klasse_zeit.ReportName = "Klassenbericht Zeitraum";
            this.slot_klasse_zeit.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_tagesbericht6.DocumentStream = resources.GetString("slot_tagesbericht6.DocumentStream");
            this.slot_tagesbericht6.ReportName = "";
            this.slot_tagesbericht6.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.slot_tagesbericht7.DocumentStream = resources.GetString("slot_tagesbericht7.DocumentStream");
            this.slot_tagesbericht7.ReportName = "";
            this.slot_tagesbericht7.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.tb_detail1.DocumentStream = resources.GetString("tb_detail1.DocumentStream");
            this.tb_detail1.ReportName = "Tagesbericht";
            this.tb_detail1.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.tb_detail2.DocumentStream = resources.GetString("tb_detail2.DocumentStream");
            this.tb_detail2.ReportName = "Tagesbericht";
            this.tb_detail2.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.rpt_Fehltage.DocumentStream = resources.GetString("rpt_Fehltage.DocumentStream");
            this.rpt_Fehltage.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.StretchFields;

            this.rpt_Fehltage.ReportName = "Fehltagebericht";
            this.rpt_Fehltage.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.rpMan_Befreiung.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.rpMan_Befreiung.OwnerForm = this;
            this.rpMan_Befreiung.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] { this.Befreiung_A4, this.Beurlaubung_A4, this.befreiung_a5, this.beurlaubung_a5 });
            this.Befreiung_A4.DocumentStream = resources.GetString("Befreiung_A4.DocumentStream");
            this.Befreiung_A4.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.StretchFields;
            this.Befreiung_A4.ReportName = "Befreiung";
            this.Befreiung_A4.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.Beurlaubung_A4.DocumentStream = resources.GetString("Beurlaubung_A4.DocumentStream");
            this.Beurlaubung_A4.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.StretchFields;
            this.Beurlaubung_A4.ReportName = "Beurlaubung";
            this.Beurlaubung_A4.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.befreiung_a5.DocumentStream = resources.GetString("befreiung_a5.DocumentStream");
            this.befreiung_a5.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.StretchFields;
            this.befreiung_a5.ReportName = "";
            this.befreiung_a5.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.beurlaubung_a5.DocumentStream = resources.GetString("beurlaubung_a5.DocumentStream");
            this.beurlaubung_a5.ExceptionMode = PerpetuumSoft.Reporting.Rendering.ExceptionMode.StretchFields;
            this.beurlaubung_a5.ReportName = "";
            this.beurlaubung_a5.ReportScriptType=typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 42);
            this.label1.TabIndex = 1;
            this.label1.Text = "Bericht wird erstellt";


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 232);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.reportViewer1);
            this.Name = "frm_Berichte";
            this.ShowInTaskbar = false;
            this.Text = "SABS Berichte";
            this.Load += new System.EventHandler(this.frm_Berichte_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
