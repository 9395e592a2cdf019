/*
 * A MediatR request wrapping an AuthenticationRequestDTOModel, answered with an
 * AuthenticationResponseDTOModel for client user login.
 */
using Application.DTOs.Api.Flights.System.Authentication;
using MediatR;

namespace Application.UseCases.Api.Partners.ClientUsers.Queries;

public class GetClientUserLoginInfoQuery : IRequest<AuthenticationResponseDTOModel>
{
    public AuthenticationRequestDTOModel AuthenticationRequest{ get; set; }
}
