/*
 * Request to delete one client-provider link by its Id.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Commands;

public class DeleteClientProvidersCommand : IRequest<SysResult>
{  
    public int Id { get; set; } 

}
