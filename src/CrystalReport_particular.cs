/*
 * The constructor adds a text object named text8 to the second section, which Section2 returns as
 * Sections[1] of the report definition.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Clinic
{
    /// <summary>
    /// 账单明细报表：户主上次还款之后的账单明细；Section2 的 text8 是标题。
    /// </summary>
    public class CrystalReport_particular : ReportClass
    {
        public CrystalReport_particular()
        {
            Section2.ReportObjects.Add(new TextObject { Name = "text8" });
        }

        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
    }
}
