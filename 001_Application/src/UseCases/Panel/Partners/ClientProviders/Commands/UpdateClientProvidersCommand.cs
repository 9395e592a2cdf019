/*
 * Request to change one client-provider link, identified by Id, carrying two boolean flags and the
 * acting user's id.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Commands;

public class UpdateClientProvidersCommand : IRequest<SysResult>
{  
    public int Id { get; set; }
    public bool IsUpdateAllowedToReserve { get; set; }
    public bool IsUpdateIsActive { get; set; }
    public int CurrentUserId { get; set; }
}
