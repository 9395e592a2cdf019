/*
 * System is 1 and Manual is 2, so zero names neither.
 */
namespace Application.Enums.Shared;

public enum RequestCreationMethodType
{
    System = 1,
    Manual = 2,
}
