// Stand-in for Report Sharp-Shooter (PerpetuumSoft.Reporting): a rendered document, a page of text each.
using System.Collections.Generic;

namespace PerpetuumSoft.Reporting.DOM
{
    public class Document
    {
        public List<Page> Pages { get; } = new List<Page>();
    }

    public class Page
    {
        public string Text { get; set; }
    }
}
