namespace Clinic.BaseClass
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class CVariables
    {
        /// <summary>
        /// 超市名称，程序启动时读取。
        /// </summary>
        public static string 超市名称;
    }
}
