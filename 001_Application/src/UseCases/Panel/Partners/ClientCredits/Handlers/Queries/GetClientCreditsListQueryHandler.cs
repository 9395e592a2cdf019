/*
 * Builds the list of manually entered credits for one client as ClientCreditsReadDTOModel rows
 * inside a SysResult. The query drops system-added rows and includes Client for the name. It
 * orders by ChangeDateTime, newest first, with Id breaking ties. Each row's date is formatted in
 * the current user's calendar and time zone. Value holds the deferred sequence, so rows are
 * produced only when a caller enumerates it.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.ClientCredits.Queries;
using Domain.Models.Partners;

using MediatR;

using Microsoft.Extensions.Options;

namespace Application.UseCases.Panel.Partners.ClientCredits.Handlers.Queries
{
    internal class GetClientCreditsListQueryHandler : IRequestHandler<GetClientCreditsListQuery, SysResult>
    {
        private readonly IRepository<ClientCreditsModel> _clientCreditsRepository;
        private readonly IOptions<AppConfig> _appConfig;
        private readonly ICurrentUserContext _currentUserContext;

        public GetClientCreditsListQueryHandler(
            IRepository<ClientCreditsModel> clientCreditsRepository,
            IOptions<AppConfig> appConfig,
            ICurrentUserContext currentUserContext)
        {
            _clientCreditsRepository = clientCreditsRepository;
            _appConfig = appConfig;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Handle(GetClientCreditsListQuery request, CancellationToken cancellationToken)
        {
            // Because system-added rows are filtered out, IsAddedBySystem and its text always come
            // out false and No; a zero amount is labelled Decrease, since only amounts above 0
            // count as Increase.
            var data = _clientCreditsRepository
                .Where(c => c.ClientId == request.clientId && !c.IsAddedBySystem, c => c.Client)
                .OrderByDescending(c => c.ChangeDateTime)
                .ThenBy(c => c.Id)
                .Select(c => new ClientCreditsReadDTOModel
                {
                    Id = c.Id,
                    ClientName = c.Client.Name,
                    ChangeDateTime = c.ChangeDateTime.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
                    ChangeTypeName = c.Amount > 0m ? SharedResources.Increase : SharedResources.Decrease,
                    Amount = c.Amount,
                    Comment = c.Comment,
                    IsAddedBySystem = c.IsAddedBySystem,
                    IsAddedBySystemText = c.IsAddedBySystem ? SharedResources.Yes : SharedResources.No
                });

            // Task.Run only wraps the already-built result, and the query is not enumerated inside
            // it.
            return await Task.Run(() => new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = data
            });
        }
    }
}
