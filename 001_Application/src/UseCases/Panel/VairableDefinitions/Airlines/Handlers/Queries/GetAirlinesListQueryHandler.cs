/*
 * Lists airlines for the panel, narrowed by optional status, country and search filters and
 * ordered by Id. Each row becomes a DTO with its country's name and a localized active or deactive
 * label. The query is placed in the result as it stands, so this handler reads no rows itself.
 */
using MediatR;
using Application.DTOs.Panel.VairableDefinitions;
using Application.UseCases.Panel.VairableDefinitions.Airlines.Queries;
using Application.Contracts.Persistence.Shared;
using Domain.Models.VairableDefinitions;
using Application.Objects.Panel;
using Application.Resources.Panel;


namespace Application.UseCases.Panel.VairableDefinitions.Airlines.Handlers.Queries
{
    internal class GetAirlinesListQueryHandler : IRequestHandler<GetAirlinesListQuery, SysResult>
    {
        private readonly IRepository<AirlinesModel> _airlinesRepository;

        public GetAirlinesListQueryHandler(IRepository<AirlinesModel> airlinesRepository)
        {
            _airlinesRepository = airlinesRepository;
        }

        public async Task<SysResult> Handle(GetAirlinesListQuery request, CancellationToken cancellationToken)
        {
            var query = _airlinesRepository.SelectAllAsQuerable();
            // A value of -1 means "any" for both status and country. Any other status goes through
            // Convert.ToBoolean, so 0 keeps inactive airlines and any non-zero number keeps active
            // ones.
            if (request.airlinesRequestFilters.Status != -1)
                query = query.Where(c => c.IsActive == Convert.ToBoolean(request.airlinesRequestFilters.Status));
            if (request.airlinesRequestFilters.CountryId != -1)
                query = query.Where(c => c.CountryId == request.airlinesRequestFilters.CountryId);
            // Blank or whitespace search text is ignored. Otherwise a row matches when its Code or
            // its Name contains the text.
            if (!string.IsNullOrWhiteSpace(request.airlinesRequestFilters.SearchValue))
                query = query.Where(c => c.Code.Contains(request.airlinesRequestFilters.SearchValue) || c.Name.Contains(request.airlinesRequestFilters.SearchValue));
            var result = query
                       .OrderBy(c => c.Id)
                       .Select(c => new AirlinesDTOModel
                       {
                           Id = c.Id,
                           ID = c.Id,
                           CallSign = c.Callsign,
                           IATA = c.IATA,
                           ICAO = c.ICAO,
                           IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
                           Code = c.Code,
                           Name = c.Name,
                           Country = c.Country.Name
                       });
            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = result,
            };
        }
    }
}
