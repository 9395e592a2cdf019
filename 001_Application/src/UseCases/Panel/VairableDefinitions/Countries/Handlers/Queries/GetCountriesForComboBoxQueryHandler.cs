/*
 * Answers the countries combo-box query by projecting every country into an item with the id as
 * text for Value, the name for Text and the code for Data. The projection goes through the
 * repository's ExecuteQuery, and the awaited list is returned inside a successful SysResult.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Countries.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.Collections.Generic;
using System.Linq;

namespace Application.UseCases.Panel.VairableDefinitions.Countries.Handlers.Queries
{
    internal class GetCountriesForComboBoxQueryHandler : IRequestHandler<GetCountriesForComboBoxQuery, SysResult<List<ComboBoxItems>>>
    {
        private readonly IRepository<CountriesModel> _countriesRepository;

        public GetCountriesForComboBoxQueryHandler(IRepository<CountriesModel> CountriesRepository)
        {
            _countriesRepository = CountriesRepository;
        }
        public async Task<SysResult<List<ComboBoxItems>>> Handle(GetCountriesForComboBoxQuery request, CancellationToken cancellationToken)
        {
            var Countries = _countriesRepository.SelectAllAsQuerable()
                    .Select(c => new ComboBoxItems { Value = c.Id.ToString(), Text = c.Name, Data = c.Code });
            var resultValue = await _countriesRepository.ExecuteQuery<ComboBoxItems>(Countries);
            // No filter or ordering is applied, so every country row is returned and the result is
            // marked successful even when none exist.
            return new SysResult<List<ComboBoxItems>>
            { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = resultValue };
        }
    }
}
