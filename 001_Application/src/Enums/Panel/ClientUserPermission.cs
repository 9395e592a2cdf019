/*
 * These numbers differ from the same-named SystemUserPermission members, for example
 * RequestFinancials is 1 here and 10 there.
 */
namespace Application.Enums.Panel;

public enum ClientUserPermission
{
    RequestFinancials = 1,

    ClientUserChats = 2,

    Notifications = 3,

    RequestPassengers = 4
}
