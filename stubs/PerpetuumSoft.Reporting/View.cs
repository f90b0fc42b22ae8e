// Stand-in for Report Sharp-Shooter (PerpetuumSoft.Reporting): the preview shows the pages' text read-only.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Rendering;

namespace PerpetuumSoft.Reporting.View
{
    public class PreviewForm : Form
    {
        public PreviewForm(IReportSource source)
        {
            // The stub preview is one read-only text box of all pages, unlike the library's page
            // viewer.
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 10),
                Text = string.Join("\r\n\r\n", source.Document.Pages.Select(page => page.Text))
            });
        }
    }

    public enum ViewMode
    {
        Interactive
    }

    public class ReportViewer : UserControl
    {
        public int PageIndex { get; set; }
        public Form SplashForm { get; set; }
        public ViewMode ViewMode { get; set; }
    }
}
