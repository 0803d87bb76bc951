// Stand-in for the Crystal Reports engine (a renderer): a report is its sections' text objects
// and the DataSet it is given. No .rpt file is read; each report class lays out its own objects.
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
        public string Name { get; set; }

        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class ReportDefinition
    {
        public List<Section> Sections { get; } = new List<Section>();
    }

    public class ReportDocument
    {
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        public string FileName { get; private set; }

        public DataSet DataSource { get; private set; }

        public void Load(string filename)
        {
            FileName = filename;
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
