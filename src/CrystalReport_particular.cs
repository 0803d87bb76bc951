using CrystalDecisions.CrystalReports.Engine;

namespace Clinic
{
    /// <summary>
    /// 账单明细报表：Section2 的 text8 是标题，数据来自 DataSet1。
    /// </summary>
    public class CrystalReport_particular : ReportClass
    {
        public CrystalReport_particular()
        {
            for (int i = 1; i <= 5; i++)
                ReportDefinition.Sections.Add(new Section { Name = "Section" + i });
            Section2.ReportObjects.Add(new TextObject { Name = "text8" });
        }

        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
    }
}
