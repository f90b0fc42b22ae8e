// Stand-in for Report Sharp-Shooter (PerpetuumSoft.Reporting): report slots and their manager.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Rendering;
using PerpetuumSoft.Reporting.Serialization;

namespace PerpetuumSoft.Reporting.Components
{
    public class ObjectPointerCollection : Dictionary<string, object>
    {
        public ObjectPointerCollection(string[] names, object[] values)
        {
            for (int i = 0; i < names.Length; i++)
                Add(names[i], values[i]);
        }
    }

    public class ReportManager : Component
    {
        public ReportManager(IContainer container)
        {
            container.Add(this);
            Reports = new ReportSlotCollection(this);
        }

        public ObjectPointerCollection DataSources { get; set; }
        public Form OwnerForm { get; set; }
        public ReportSlotCollection Reports { get; }
    }

    public class ReportSlotCollection
    {
        private readonly ReportManager manager;

        internal ReportSlotCollection(ReportManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(ReportSlot[] slots)
        {
            foreach (ReportSlot slot in slots)
                slot.Manager = manager;
        }
    }

    public class ReportParameter
    {
        public object Value { get; set; }
    }

    public class GetReportParameterEventArgs : EventArgs
    {
        public Dictionary<string, ReportParameter> Parameters { get; } = new Dictionary<string, ReportParameter>();
    }

    public abstract class ReportSlot : Component, IReportSource
    {
        protected ReportSlot()
        {
        }

        protected ReportSlot(IContainer container)
        {
            container.Add(this);
        }

        public string ReportName { get; set; }
        public Type ReportScriptType { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
        public Document Document { get; set; }
        internal ReportManager Manager { get; set; }

        public event EventHandler RenderCompleted;
        public event EventHandler<GetReportParameterEventArgs> GetReportParameter;

        protected abstract string ReadLayout();

        public void Prepare()
        {
            Document = RenderDocument();
            RenderCompleted?.Invoke(this, EventArgs.Empty);
        }

        public Document RenderDocument()
        {
            Layout layout = new Layout(ReadLayout());
            GetReportParameterEventArgs e = new GetReportParameterEventArgs();
            foreach (string name in layout.ParameterNames)
                e.Parameters[name] = new ReportParameter();
            GetReportParameter?.Invoke(this, e);
            return layout.Render(e.Parameters, Manager.DataSources);
        }
    }

    public class InlineReportSlot : ReportSlot
    {
        public InlineReportSlot()
        {
        }

        public InlineReportSlot(IContainer container) : base(container)
        {
        }

        public string DocumentStream { get; set; }

        protected override string ReadLayout() => DocumentStream;
    }

    public class FileReportSlot : ReportSlot
    {
        public FileReportSlot(IContainer container) : base(container)
        {
        }

        public string FilePath { get; set; }

        /// <summary>
        /// This stub reads FilePath as a plain-text layout of bracketed fields, with backslashes
        /// turned into the platform's separator; the library loads a report template made in its
        /// designer.
        /// </summary>
        protected override string ReadLayout() => File.ReadAllText(FilePath.Replace('\\', Path.DirectorySeparatorChar));
    }
}
