/*
 * Queryable is 0 and List is 1, by declaration order.
 */
namespace Application.Enums.Panel;

public enum DataTableBuliderExecuteType
{
    Queryable,
    List
}
