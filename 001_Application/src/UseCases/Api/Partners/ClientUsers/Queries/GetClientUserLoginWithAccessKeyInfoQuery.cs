/*
 * A MediatR request wrapping an AuthenticationWithAccessKeyRequestDTOModel, answered with the same
 * AuthenticationResponseDTOModel type as the plain login query.
 */
using Application.DTOs.Api.Flights.System.Authentication;
using MediatR;

namespace Application.UseCases.Api.Partners.ClientUsers.Queries;

public class GetClientUserLoginWithAccessKeyInfoQuery : IRequest<AuthenticationResponseDTOModel>
{
    public AuthenticationWithAccessKeyRequestDTOModel AuthenticationWithAccessKeyRequest{ get; set; }
}
