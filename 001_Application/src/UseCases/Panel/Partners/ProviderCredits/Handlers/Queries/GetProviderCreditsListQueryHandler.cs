/*
 * Lists a provider's credit entries as display DTOs. Entries are filtered by providerId with the
 * provider loaded, sorted newest change first and by Id for ties, and mapped to text fields
 * formatted for the current user's calendar and time zone. The projection is never enumerated
 * here, so it runs only when the caller reads Value.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Partners;
using Domain.Models.Partners;
using Application.Objects.Panel;
using Application.Resources.Panel;
using MediatR;
using System.Linq.Dynamic.Core;
using Application.UseCases.Panel.Partners.ProviderCredits.Queries;
using System.Linq.Expressions;
using Application.Contracts.Application.Identities.Panel;
using Application.Extentions.Shared;

namespace Application.UseCases.Panel.Partners.ProviderCredits.Handlers.Queries;

#region handler
    
internal class GetProviderCreditsListQueryHandler : IRequestHandler<GetProviderCreditsListQuery, SysResult>
{
    private readonly IRepository<ProviderCreditsModel> _providerCreditsRepository;
    private readonly ICurrentUserContext _currentUserContext;
    public GetProviderCreditsListQueryHandler(IRepository<ProviderCreditsModel> providerCreditsRepository, ICurrentUserContext currentUserContext)
    {
        _providerCreditsRepository = providerCreditsRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetProviderCreditsListQuery request, CancellationToken cancellationToken)
    {
        // ThenBy(Id) fixes the order of entries that share a ChangeDateTime. ChangeDateTime joins
        // the local long date and the short date with "  -  ". AmountExpr shows -1250 as (1,250)
        // and 1250 as 1,250. ChangeTypeName calls only positive amounts Increase, so 0 shows as
        // Decrease.
        var result = _providerCreditsRepository
                      .Where(c => c.ProviderId == request.providerId, c => c.Provider)
                      .OrderByDescending(c => c.ChangeDateTime)
                      .ThenBy(c => c.Id)
                      .Select(c => new ProvidersCreditsDTOModel
                      {
                          Id = c.Id,
                          ProviderName = c.Provider.Name,
                          ChangeDateTime = c.ChangeDateTime.ToLocalDateLongFormatString(_currentUserContext.GetCalendarType(),_currentUserContext.GetTimeZone()) + "  -  " + c.ChangeDateTime.ToShortDateString(),
                          ChangeTypeName = c.Amount > 0 ? SharedResources.Increase : SharedResources.Decrease,
                          Amount = c.Amount,
                          AmountExpr = c.Amount >= 0 ? c.Amount.ToString("#,##0") : Math.Abs(c.Amount).ToString("(#,##0)"),
                          Comment = c.Comment
                      });
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
}
#endregion
