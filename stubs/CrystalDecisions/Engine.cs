// Stand-in for the Crystal Reports engine (a renderer): a report is its sections' text objects
// and the DataSet it is given. No .rpt file is read; each report class puts its own objects into
// the five sections that every report has (Section1 report header ... Section5 page footer).
using System.Collections.Generic;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportObject
    {
        public string Name { get; set; }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
    }

    public class ReportObjects : List<ReportObject>
    {
        public ReportObject this[string name]
        {
            get { return Find(o => o.Name == name); }
        }
    }

    public class Section
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class ReportDefinition
    {
        public List<Section> Sections { get; } = new List<Section>();
    }

    public class ReportDocument
    {
        public ReportDocument()
        {
            for (int i = 1; i <= 5; i++)
                ReportDefinition.Sections.Add(new Section());
        }

        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public DataSet DataSource { get; private set; }

        public void Load(string filename)
        {
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }
    }

    public class ReportClass : ReportDocument
    {
    }
}
