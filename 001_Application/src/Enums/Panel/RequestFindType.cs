/*
 * No explicit values, so ForEdit is 0 through ForExtraService at 3.
 */
namespace Application.Enums.Panel;

public enum RequestFindType
{
    ForEdit,
    ForView,
    ForAddBySystem,
    ForExtraService
}
