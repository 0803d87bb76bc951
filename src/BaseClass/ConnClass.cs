/*
 * Each call returns a new, unopened Jet OLE DB connection to db_Clinic.mdb in the program folder;
 * callers open and close it themselves.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace Clinic.BaseClass
{
    /// <summary>
    /// 数据库连接：程序目录下的 db_Clinic.mdb，也是备份与还原所复制的文件。
    /// </summary>
    public class ConnClass
    {
        public static OleDbConnection DataConn()
        {
            return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\db_Clinic.mdb");
        }
    }
}
