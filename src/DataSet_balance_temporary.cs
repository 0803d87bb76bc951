/*
 * Creates a data set with a single table named balance_temporary, declared without any columns.
 */
using System.Data;

namespace Clinic
{
    /// <summary>
    /// 类型化数据集：含表 balance_temporary；窗体用 Fill 填入的结果另成一表（Tables[1]）。
    /// </summary>
    public class DataSet_balance_temporary : DataSet
    {
        public DataSet_balance_temporary()
        {
            this.DataSetName = "DataSet_balance_temporary";
            this.Tables.Add("balance_temporary");
        }
    }
}
