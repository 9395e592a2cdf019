/*
 * MediatR command carrying one provider credit entry and the id of the user recording it, which
 * defaults to 0.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ProviderCredits.Commands;

public class CreateProviderCreditsCommand : IRequest<SysResult>
{
    public ProvidersCreditsDTOModel viewModel { get; set; }
    public int CurrentUserId { get; set; } = 0;
}
