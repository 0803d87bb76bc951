/*
 * Points Address_Update at the suffer_relation table and passes it two display strings.
 */
namespace Clinic
{
    /// <summary>
    /// 修改默认购物者：购物者关系表 suffer_relation 列在表格里，勾选的行写回名称。
    /// </summary>
    public class Suffer_relation_update : Address_Update
    {
        public Suffer_relation_update() : base("suffer_relation", "默认购物者", "修改默认购物者")
        {
        }
    }
}
