// STAND-IN for Microsoft's ReportViewer (Microsoft.Reporting.WinForms), which no package registry
// here serves. It only lists, for each DataSet of the embedded report definition, its fields and
// the rows of the data source of the same name, in a read-only text box. It does no layout,
// expressions, paging, printing or export.
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private string reportEmbeddedResource;

        internal Assembly ResourceAssembly;

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        /// <summary>
        /// Gets or sets the name of the report definition, read from the assembly that sets it
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                ResourceAssembly = Assembly.GetCallingAssembly();
            }
        }

        public void Refresh()
        {
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox txtReport = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public ReportViewer()
        {
            this.Controls.Add(this.txtReport);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public bool ShowBackButton { get; set; }

        public bool ShowFindControls { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowStopButton { get; set; }

        /// <summary>
        /// Takes the page settings; the stand-in does not print, so they are not used
        /// </summary>
        public void SetPageSettings(PageSettings pageSettings)
        {
        }

        /// <summary>
        /// Shows each DataSet of the report definition: its name, a header of its fields and a row a
        /// data source item, each value read from the item's property named by the field's DataField
        /// </summary>
        public void RefreshReport()
        {
            XDocument rdl;
            using (Stream s = this.LocalReport.ResourceAssembly.GetManifestResourceStream(this.LocalReport.ReportEmbeddedResource))
            {
                rdl = XDocument.Load(s);
            }

            StringBuilder text = new StringBuilder();
            foreach (XElement dataSet in rdl.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                List<XElement> fields = dataSet.Descendants().Where(e => e.Name.LocalName == "Field").ToList();
                text.AppendLine(name);
                text.AppendLine(string.Join("\t", fields.Select(f => (string)f.Attribute("Name"))));

                ReportDataSource source = this.LocalReport.DataSources.FirstOrDefault(d => d.Name == name);
                if (source == null)
                {
                    text.AppendLine("A data source instance has not been supplied for the data source '" + name + "'.");
                }
                else
                {
                    foreach (object item in (IEnumerable)source.Value)
                    {
                        text.AppendLine(string.Join("\t", fields.Select(f =>
                        {
                            string dataField = f.Elements().First(e => e.Name.LocalName == "DataField").Value;
                            return item.GetType().GetProperty(dataField).GetValue(item);
                        })));
                    }
                }
                text.AppendLine();
            }
            this.txtReport.Text = text.ToString();
        }
    }
}
