/*
 * Active is 1 and Deactive is 0, so default(ActiveStatus) is Deactive.
 */
namespace Application.Enums.Panel;

public enum ActiveStatus
{
    Active = 1,
    Deactive = 0,
}
