/*
 * Credit entry kinds are numbered 1 to 5, so zero matches no member.
 */
namespace Application.Enums.Panel;

public enum ClientCreditTypes
{
    Manual = 1,
    ApiTicketIssue = 2,
    ManualTicketIssue = 3,
    ExtraService = 4,
    Refund = 5
}
