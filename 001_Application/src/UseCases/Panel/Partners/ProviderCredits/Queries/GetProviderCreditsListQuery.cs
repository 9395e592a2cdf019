/*
 * MediatR request for the credit entries of the provider given by providerId.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;
namespace Application.UseCases.Panel.Partners.ProviderCredits.Queries;

#region Query
public class GetProviderCreditsListQuery : IRequest<SysResult>
{
    public int providerId { get; set; }
}
#endregion
