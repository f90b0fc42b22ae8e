// Stand-in for Report Sharp-Shooter (PerpetuumSoft.Reporting): report sources and their printing.
using System.Drawing;
using System.Drawing.Printing;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Rendering
{
    public interface IReportSource
    {
        Document Document { get; set; }
    }

    public class ReportScriptBase
    {
    }

    public enum ExceptionMode
    {
        StretchFields
    }

    public class ReportPrintDocument : PrintDocument
    {
        private int pageIndex;

        public IReportSource Source { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            pageIndex = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Each page prints as plain monospaced text here, unlike the library, which draws the
            // laid-out report.
            using (Font font = new Font(FontFamily.GenericMonospace, 10))
                e.Graphics.DrawString(Source.Document.Pages[pageIndex].Text, font, Brushes.Black, e.MarginBounds);
            e.HasMorePages = ++pageIndex < Source.Document.Pages.Count;
        }
    }
}
