using Application.Contracts.Application.MemoryCache.Api;
using Application.DTOs.Shared;
using Application.Extentions.Shared;
using Microsoft.AspNetCore.Mvc;

namespace Api.Controllers;

/// <summary>
/// Called by the Panel after a client, provider or client-provider change; HashId is the
/// DES-encrypted UTC Unix time until which the call is valid (sent as now + 60 seconds).
/// </summary>
[ApiController]
public class UpdateClientController : ControllerBase
{
    private readonly IClientsMemoryCache _clientsMemoryCache;

    public UpdateClientController(IClientsMemoryCache clientsMemoryCache)
    {
        _clientsMemoryCache = clientsMemoryCache;
    }

    [HttpPost("UpdateClient")]
    public async Task<IActionResult> UpdateClient(HashIdentifierDTOModel request)
    {
        DateTime validUntil;
        try
        {
            validUntil = Convert.ToInt64(request.HashId.DecriptWithDESAlgoritm(false)).ConvertUnixToDateTime();
        }
        catch
        {
            return Unauthorized();
        }

        if (DateTime.UtcNow > validUntil)
            return Unauthorized();

        await _clientsMemoryCache.Update();
        return Ok();
    }
}
