/*
 * Builds a filtered, projected query over fare rules for a list and returns it inside a SysResult
 * without running it. Each filter is applied only when its value isn't the -1 sentinel, or for the
 * title when it isn't blank. Every applied filter narrows the same query, so they combine with
 * AND.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Handlers.Queries;

internal class GetFlightFareRulesListQueryHandler : IRequestHandler<GetFlightFareRulesListQuery, SysResult>
{
    private readonly IRepository<FlightFareRulesModel> _repository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetFlightFareRulesListQueryHandler(IRepository<FlightFareRulesModel> repository, ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetFlightFareRulesListQuery request, CancellationToken cancellationToken)
    {
        var query = _repository.SelectAllAsQuerable();

        # region Filter

        // A rule with no provider rows counts as applying to every provider, so it passes this
        // filter alongside rules that list the requested one. For example, with ProviderId 5,
        // rules with providers {} and {5, 7} stay and a rule with {7} is dropped. The client and
        // airline filters below follow the same rule.
        if (request.Filter.ProviderId != -1)
        {
            query = query.Where(c => !c.FlightFareRuleProviders.Any() || c.FlightFareRuleProviders.Any(d => d.ProviderId == request.Filter.ProviderId));
        }

        if (request.Filter.ClientId != -1)
        {
            query = query.Where(c => !c.FlightFareRuleClients.Any() || c.FlightFareRuleClients.Any(d => d.ClientId == request.Filter.ClientId));
        }

        if (request.Filter.AirlineId != -1)
        {
            query = query.Where(c => !c.FlightFareRuleAirlines.Any() || c.FlightFareRuleAirlines.Any(d => d.AirlineId == request.Filter.AirlineId));
        }

        // Status goes through Convert.ToBoolean, so 0 selects inactive rules and any other value
        // except -1 selects active ones.
        if (request.Filter.Status != -1)
        {
            query = query.Where(c => c.IsActive == Convert.ToBoolean(request.Filter.Status));
        }

        if (request.Filter.FlightFareRuleTypeId != -1)
        {
            query = query.Where(c => c.FlightFareRuleTypeId == request.Filter.FlightFareRuleTypeId);
        }

        if (!string.IsNullOrWhiteSpace(request.Filter.Title))
        {
            query = query.Where(c => c.Title.Contains(request.Filter.Title));
        }

        #endregion Filter

        // The query is deferred and not enumerated here, so rows are read only when the caller
        // enumerates Value. Farsi shows the rule type's Title_FA, and any other language shows
        // Title_EN.
        var result = query.Select(c => new FlightFareRulesDTOModel
        {
            Id = c.Id,
            FlightFareRuleTypeName = _currentUserContext.GetLanguage() == Application.Enums.Panel.Language.Farsi ? c.FlightFareRuleType.Title_FA : c.FlightFareRuleType.Title_EN,
            Inx = c.Inx,
            Title = c.Title,
            IsActive = c.IsActive.ToActiveStatus(),
            IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
            CurrencyName = c.Currency.Name,
            ModDateTime = c.ModDateTime.Value.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone())
        });

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
}
