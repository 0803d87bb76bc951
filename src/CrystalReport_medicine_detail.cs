/*
 * The constructor adds a text object named text8 to the report's second section. Section2 returns
 * that section as Sections[1] of the report definition.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Clinic
{
    /// <summary>
    /// 商品详单报表：商品名称、生产厂家、规格、单位、单价；Section2 的 text8 是标题。
    /// </summary>
    public class CrystalReport_medicine_detail : ReportClass
    {
        public CrystalReport_medicine_detail()
        {
            Section2.ReportObjects.Add(new TextObject { Name = "text8" });
        }

        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
    }
}
