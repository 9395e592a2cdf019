/*
 * MediatR command carrying the provider DTO with updated values and the current user's id, which
 * defaults to 0.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.Providers.Commands;

public class UpdateProvidersCommand : IRequest<SysResult>
{
    public ProvidersDTOModel Request { get; set; }
    public int CurrentUserId { get; set; } = 0;
}
