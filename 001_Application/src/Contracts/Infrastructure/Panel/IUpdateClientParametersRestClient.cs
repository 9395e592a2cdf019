/*
 * Declares a parameterless asynchronous call that reports its outcome only as a bool.
 */
namespace Application.Contracts.Infrastructure.Panel;

public interface IUpdateClientParametersRestClient
{
    Task<bool> SendRequestToServer();
 
}
