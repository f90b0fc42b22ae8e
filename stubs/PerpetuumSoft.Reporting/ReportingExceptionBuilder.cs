// Stand-in for Report Sharp-Shooter (PerpetuumSoft.Reporting): the exceptions it throws.
using System;

namespace PerpetuumSoft.Reporting
{
    public static class ReportingExceptionBuilder
    {
        public static Exception SourceIsNotDefined() => new InvalidOperationException("Report source is not defined.");

        public static Exception DocumentIsEmpty() => new InvalidOperationException("Report document is empty.");
    }
}
