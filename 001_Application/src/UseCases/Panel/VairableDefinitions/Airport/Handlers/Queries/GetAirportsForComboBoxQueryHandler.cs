/*
 * Answers the airports combo-box query by projecting every airport into an item whose Value is the
 * id as text, Text is the name and Data is the code. It runs the projection through the
 * repository, awaits the list and wraps it in a successful SysResult.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.Collections.Generic;
using System.Linq;

namespace Application.UseCases.Panel.VairableDefinitions.Airport.Handlers.Queries
{
    internal class GetAirportsForComboBoxQueryHandler : IRequestHandler<GetAirportsForComboBoxQuery, SysResult<List<ComboBoxItems>>>
    {
        private readonly IRepository<AirportsModel> _airportsRepository;

        public GetAirportsForComboBoxQueryHandler(IRepository<AirportsModel> AirportsRepository)
        {
            _airportsRepository = AirportsRepository;
        }
        public async Task<SysResult<List<ComboBoxItems>>> Handle(GetAirportsForComboBoxQuery request, CancellationToken cancellationToken)
        {
            var Airports = _airportsRepository.SelectAllAsQuerable()
                    .Select(c => new ComboBoxItems { Value = c.Id.ToString(), Text = c.Name, Data = c.Code });
            var resultValue = await _airportsRepository.ExecuteQuery<ComboBoxItems>(Airports);
            // No status filter or ordering is applied, and success is reported however many items
            // come back.
            return new SysResult<List<ComboBoxItems>>
            { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = resultValue };
        }
    }
}
