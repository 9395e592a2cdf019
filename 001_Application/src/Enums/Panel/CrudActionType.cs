/*
 * None is 0, so an unset value defaults to None.
 */
namespace Application.Enums.Panel;

public enum CrudActionType
{
    None = 0,
    Add = 1,
    Update = 2,
    Delete = 3,
    Read = 4
}
