/*
 * Strongly typed Crystal Reports class for the Wydruk.rpt layout. It names the embedded report
 * resource that the engine loads and exposes the first five sections of its definition as
 * properties.
 */
using System.ComponentModel;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace ZmianaKategoriiDokumentow
{
	/// <summary>
	/// Summary description for Wydruk.
	/// </summary>
	public class Wydruk : ReportClass
	{
		public Wydruk()
		{
		}

		public override string ResourceName
		{
			get
			{
				// The setter ignores assignments, so the resource name cannot be redirected at run
				// time.
				return "Wydruk.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		public override bool NewGenerator { get { return true; } set {} }
        public override string FullResourceName
        {
            get
            {
                // Namespace-qualified name of the embedded .rpt resource inside this assembly.
                return "ZmianaKategoriiDokumentow.Wydruk.rpt";
            }
            set { }
        }
		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				// Sections are indexed from zero, so Section1 through Section5 map to indexes 0 to
				// 4, and a layout with fewer sections makes the matching getter throw.
				return ReportDefinition.Sections[0]; 
			}
		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			get
			{
                return ReportDefinition.Sections[1]; 
			}
		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
                return ReportDefinition.Sections[2]; 
			}
		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section4
		{
			get
			{
                return ReportDefinition.Sections[3]; 
			}
		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section5
		{
			get
			{
                return ReportDefinition.Sections[4]; 
			}
		}
		

		
	}
}
