/*
 * A MediatR request carrying an API username and an unhashed password, answered with a client id
 * as int.
 */
using Application.DTOs.Api.Flights.System.Authentication;
using MediatR;

namespace Application.UseCases.Api.Partners.ClientUsers.Queries;

public class GetClientIdByApiUsernamePassQuery : IRequest<int>
{
    public string APIUsername { get; set; }
    public string Password { get; set; }
}
