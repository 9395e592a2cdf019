/*
 * Id is 0, so the default lookup is by Id.
 */
namespace Application.UseCases.Panel.Identities.Users.Queries;

public enum GetUserRequestFindBy
{
    Id,
    Username
}
