/*
 * Declares a single product kind, Default, whose value is 0.
 */
namespace NorvaBex.GameClient
{
    // 产品类型
    public enum ProductType
    {
        Default,
    }
}
