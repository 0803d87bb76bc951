/*
 * Creates a data set with four tables, balance, suffer, balance_all and encash, declared without
 * columns, so their shape comes from whatever fills them.
 */
using System.Data;

namespace Clinic
{
    /// <summary>
    /// 报表数据集：账单明细 balance、购物者 suffer、账单 balance_all、还款 encash。
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            this.DataSetName = "DataSet1";
            this.Tables.Add("balance");
            this.Tables.Add("suffer");
            this.Tables.Add("balance_all");
            this.Tables.Add("encash");
        }
    }
}
