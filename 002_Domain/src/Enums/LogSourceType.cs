/*
 * Source codes 1 and 2; Supplier is another name for Provider.
 */
namespace Domain.Enums
{
    public enum LogSourceType
    {
        System = 1,
        Provider = 2,
        Supplier = Provider
    }
}
