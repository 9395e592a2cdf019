/*
 * Returns every provider as a plain id and name pair for flight-search selection. It runs one
 * projected query and wraps the resulting list in a successful result.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Domain.Models.Partners;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Queries
{
    internal class GetProvidersForFlightSearchQueryHandler : IRequestHandler<GetProvidersForFlightSearchQuery, SysResult<List<ComboBoxItems>>>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;

        public GetProvidersForFlightSearchQueryHandler(IRepository<ProvidersModel> providersRepository)
        {
            _providersRepository = providersRepository;
        }

        public async Task<SysResult<List<ComboBoxItems>>> Handle(GetProvidersForFlightSearchQuery request, CancellationToken cancellationToken)
        {
            // No filter is applied, so inactive, reservation-blocked and multi-currency providers
            // are all included. No ordering is given either, so item order is whatever the store
            // returns. Value holds the id as a string and Text holds the name.
            var final = await _providersRepository.ExecuteQuery(
                _providersRepository
                .SelectAllAsQuerable()
                .Select(c => new ComboBoxItems
                {
                    Value = c.Id.ToString(),
                    Text = c.Name
                }));

            // An empty provider table still counts as success and returns an empty list.
            return new SysResult<List<ComboBoxItems>>()
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = final
            };
        }
    }
}
