/*
 * Request to link a provider to a client; viewModel carries both ids, and CurrentUserId is stored
 * as the modifying user.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Commands;

public class CreateClientProvidersCommand : IRequest<SysResult>
{  
    public ClientProvidersDTOModel viewModel { get; set; }
    
    public int CurrentUserId { get; set; }
}
