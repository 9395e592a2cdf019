/*
 * Provides two login endpoints. Each wraps its request DTO in a MediatR query and returns the
 * handler's response: one uses the credentials in AuthenticationRequestDTOModel, the other an
 * access key.
 */
using Application.DTOs.Api.Flights.System.Authentication;
using Application.UseCases.Api.Partners.ClientUsers.Queries;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace Api.Controllers;

[ApiController]
public class AuthenticationController : ControllerBase
{
    private readonly IMediator _mediator;

    public AuthenticationController(IMediator mediator)
    {
        _mediator = mediator;
    }

    /// <summary>
    /// The class has no Route attribute, so these templates are the full paths, with no controller
    /// prefix.
    /// </summary>
    [HttpPost("Authentication")]
    public async Task<AuthenticationResponseDTOModel> Authentication(AuthenticationRequestDTOModel request)
        => await _mediator.Send(new GetClientUserLoginInfoQuery { AuthenticationRequest = request });

    [HttpPost("AuthenticationWithAccessKey")]
    public async Task<AuthenticationResponseDTOModel> AuthenticationWithAccessKey(AuthenticationWithAccessKeyRequestDTOModel request)
        => await _mediator.Send(new GetClientUserLoginWithAccessKeyInfoQuery { AuthenticationWithAccessKeyRequest = request });
}
