/*
 * Supplies Wydruk reports to the Crystal Reports caching machinery. As an ICachedReport component
 * it always reports itself cacheable, never shares database logon info and uses the library's
 * default timeout. It builds a fresh report on demand through CreateReport.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace ZmianaKategoriiDokumentow
{
	/// <summary>
	/// Summary description for CachedWydruk.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedWydruk : Component, ICachedReport
	{
		public CachedWydruk()
		{
		}
		
		/// <summary>
		/// Fixed at true, and the setter discards any value, so caching cannot be switched off
		/// through this property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing.
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				// do nothing;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing.
			}
		}

		public virtual ReportDocument CreateReport()
		{
			ReportDocument reportDoc = new Wydruk();
			// Copies this component's Site onto the new report.
			reportDoc.Site = this.Site;

			return reportDoc;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returning null supplies no custom cache key.
			return null;
		}
	}
}
