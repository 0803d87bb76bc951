using System.Windows.Forms;

namespace Clinic.BaseClass
{
    /// <summary>
    /// 输入法设置
    /// </summary>
    public class clsIme
    {
        /// <summary>
        /// 把窗体的输入法设为半角，其上的控件随之继承。
        /// </summary>
        public static void SetIme(Form frm)
        {
            frm.ImeMode = ImeMode.OnHalf;
        }
    }
}
