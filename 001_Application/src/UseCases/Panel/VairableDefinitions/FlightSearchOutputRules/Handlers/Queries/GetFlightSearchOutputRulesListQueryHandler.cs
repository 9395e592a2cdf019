/*
 * Builds the filtered list of flight search output rules for the panel. Each filter field turns a
 * where clause on or off, and -1 turns it off. The matching rules are then projected to list DTOs
 * with display names and a local modification time. The LINQ query is deferred, so filtering and
 * mapping run only when the caller enumerates Value, not inside Handle.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Handlers.Queries
{
    internal class GetFlightSearchOutputRulesListQueryHandler : IRequestHandler<GetFlightSearchOutputRulesListQuery, SysResult>
    {
        private readonly IRepository<FlightSearchOutputRulesModel> _repository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetFlightSearchOutputRulesListQueryHandler(IRepository<FlightSearchOutputRulesModel> repository, ICurrentUserContext currentUserContext)
        {
            _repository = repository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Handle(GetFlightSearchOutputRulesListQuery request, CancellationToken cancellationToken)
        {
            // Each active filter below narrows this same query in turn. Every condition is added
            // with Where, so all active filters must match together.
            var data = _repository.SelectAllAsQuerable();

            if (request.Filter.FlightTypeId != -1)
            {
                data = data.Where(c => c.FlightTypeId == request.Filter.FlightTypeId);
            }

            if (request.Filter.FlightRuleInclusionTypeId != -1)
            {
                data = data.Where(c => c.FlightRuleInclusionTypeId == request.Filter.FlightRuleInclusionTypeId);
            }

            if (request.Filter.ProviderId != -1)
            {
                // A rule with no providers counts as applying to every provider. For example,
                // ProviderId 5 matches rules that list 5 and also rules with an empty provider
                // list. The client and airline filters below follow the same rule.
                data = data.Where(c => !c.FlightSearchOutputRuleProviders.Any() || c.FlightSearchOutputRuleProviders.Any(d=>d.ProviderId==request.Filter.ProviderId));
            }

            if (request.Filter.ClientId != -1)
            {
                data = data.Where(c => !c.FlightSearchOutputRuleClients.Any() || c.FlightSearchOutputRuleClients.Any(d=>d.ClientId==request.Filter.ClientId));
            }

            if (request.Filter.AirlineId != -1)
            {
                data = data.Where(c => !c.FlightSearchOutputRuleAirlines.Any() || c.FlightSearchOutputRuleAirlines.Any(d=>d.AirlineId==request.Filter.AirlineId));
            }


            if (request.Filter.Status != -1)
            {
                // For a numeric Status, Convert.ToBoolean maps 0 to false and any other value to
                // true. So 0 lists inactive rules, and any other value except -1 lists active
                // ones.
                data = data.Where(c => c.IsActive == Convert.ToBoolean(request.Filter.Status));
            }


            if (!String.IsNullOrWhiteSpace(request.Filter.Title))
            {
                data = data.Where(c => c.Title.Contains(request.Filter.Title));
            }

            // ModDateTime is read with the null-forgiving operator, so a rule without it fails
            // when the result is enumerated. Create always sets it. The time is formatted with the
            // current user's calendar type and time zone.
            var MappedResult = data.Select(c => new FlightSearchOutputRulesDTOModel
            {
                Id = c.Id,
                Title = c.Title,
                FlightTypeName = c.FlightType.Title_FA,
                IsActive = c.IsActive.ToActiveStatus(),
                IsActiveName =c.IsActive ? SharedResources.Active : SharedResources.Deactive,
                FlightRuleInclusionTypeName = c.FlightRuleInclusionType.Title_FA,
                ModDateTime = c.ModDateTime!.Value.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
            });


            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = MappedResult,
            };
        }
    }
}
