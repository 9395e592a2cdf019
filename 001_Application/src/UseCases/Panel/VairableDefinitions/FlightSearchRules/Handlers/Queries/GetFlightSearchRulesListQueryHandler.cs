/*
 * Builds the panel's rule list as a filtered query. Each filter on the request is applied only
 * when it is set. Every rule is then projected into a list DTO with localized status texts and a
 * modification date formatted for the current user's calendar and time zone. The query goes into
 * the SysResult without being enumerated here, so it runs when the caller reads it.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.ComponentModel.DataAnnotations;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Handlers.Queries;

internal class GetFlightSearchRulesListQueryHandler : IRequestHandler<GetFlightSearchRulesListQuery, SysResult>
{
    private readonly IRepository<FlightSearchRulesModel> _repository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetFlightSearchRulesListQueryHandler(IRepository<FlightSearchRulesModel> repository,
        ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetFlightSearchRulesListQuery request, CancellationToken cancellationToken)
    {
        var data = _repository.SelectAllAsQuerable();
        // A value of -1 means no filter. Rules with no provider rows also pass: filtering on
        // provider 5 keeps a rule with providers {5, 7} and a rule with none, and drops a rule
        // with only {7}.
        if (request.Filter.ProviderId != -1)
        {
            data = data
                .Where(c => !c.FlightSearchRuleProviders.Any() || c.FlightSearchRuleProviders.Any(d => d.ProviderId == request.Filter.ProviderId));
        }
        // Client filtering follows the same rule, so rules with no client rows pass whenever this
        // filter is set.
        if (request.Filter.ClientId != -1)
        {
            data = data
                .Where(c => !c.FlightSearchRuleClients.Any() || c.FlightSearchRuleClients.Any(d => d.ClientId == request.Filter.ClientId));
        }
        // Status is turned into a bool with Convert.ToBoolean, so 0 selects inactive rules and any
        // other value selects active ones.
        if (request.Filter.Status != -1)
        {
            data = data
             .Where(c => c.IsActive == Convert.ToBoolean(request.Filter.Status));
        }
        if (request.Filter.FlightRuleInclusionTypeId != -1)
        {
            data = data
            .Where(c => c.FlightRuleInclusionTypeId == request.Filter.FlightRuleInclusionTypeId);
        }
        // Title matching is a substring search, applied only when the title is not blank.
        if (!string.IsNullOrWhiteSpace(request.Filter.Title))
        {
            data = data
                .Where(c => c.Title.Contains(request.Filter.Title));
        }
      
        var list = data
          .Select(c =>
          new Application.DTOs.Panel.VairableDefinitions.FlightSearchRulesDTOModel()
          {
              Id = c.Id,
              Title = c.Title,
              FlightRuleInclusionTypeName = c.FlightRuleInclusionType.Title_FA,
              IsActive = c.IsActive.ToActiveStatus(),
              IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
              IsAddedBySystemName = c.IsAddedBySystem ? SharedResources.Yes : SharedResources.No,

              ModDateTime = c.ModDateTime.Value.ToLocalDateTimeLongFormatString(
                      _currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
          });

        return new SysResult()
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = list
        };
    }
}
