/*
 * Creates a data set with a single table named medicine, declared without any columns.
 */
using System.Data;

namespace Clinic
{
    /// <summary>
    /// 类型化数据集：含表 medicine；窗体用 Fill 填入的结果另成一表（Tables[1]）。
    /// </summary>
    public class DataSet_medicine_select : DataSet
    {
        public DataSet_medicine_select()
        {
            this.DataSetName = "DataSet_medicine_select";
            this.Tables.Add("medicine");
        }
    }
}
