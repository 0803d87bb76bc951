/*
 * Reuses the Address_Insert form, passing it the table suffer_relation and two strings.
 */
namespace Clinic
{
    /// <summary>
    /// 添加默认购物者：往购物者关系表 suffer_relation 里添加一个名称。
    /// </summary>
    public class Suffer_relation_insert : Address_Insert
    {
        public Suffer_relation_insert() : base("suffer_relation", "默认购物者", "添加默认购物者")
        {
        }
    }
}
