/*
 * All is -1, which keeps it apart from Settlement 1 and NonSettlement 0.
 */
namespace Application.Enums.Panel;

public enum RequestFinancialStatusType
{
    All = -1,

    Settlement = 1,

    NonSettlement = 0,
}
