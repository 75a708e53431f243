// Stand-in for the Crystal Reports runtime, which no registry here serves and which does not run under Mono:
// only the types and members that Wydruk.cs and CachedWydruk.cs use. A report is read from an embedded
// text resource that holds its section names, one a line.
using System;
using System.ComponentModel;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Section
    {
        public string Name { get; internal set; }
    }

    public class ReportDefinition
    {
        public Section[] Sections { get; internal set; }
    }

    public class ReportDocument : Component
    {
        ReportDefinition definicja;

        public ReportDefinition ReportDefinition
        {
            get
            {
                if (definicja == null)
                    definicja = new ReportDefinition { Sections = Array.ConvertAll(Wczytaj(), nazwa => new Section { Name = nazwa }) };
                return definicja;
            }
        }

        internal virtual string[] Wczytaj()
        {
            throw new Exception("Load report failed.");
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        internal override string[] Wczytaj()
        {
            Stream strumien = GetType().Assembly.GetManifestResourceStream(FullResourceName);
            if (strumien == null)
                return base.Wczytaj();
            using (StreamReader czytnik = new StreamReader(strumien))
                return czytnik.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

namespace CrystalDecisions.Shared
{
    public class ExportOptions { }
    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer { }
}
