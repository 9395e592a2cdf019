/*
 * All is 0, so the default read mode is All.
 */
namespace Application.UseCases.Panel.Identities.ClientUsers.Queries;

public enum ClientUsersReadMode
{
    All = 0,
    Actived = 1
}
