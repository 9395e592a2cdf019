/*
 * Contract that exposes the id of the client making the current call.
 */
namespace Application.Contracts.Application.Identities.Api
{
    public interface ICurrentClientUserContext
    {
        public int GetClientId();
    }
}
