/*
 * Builds the provider-type list as value/text pairs for a combo box. Each provider type becomes
 * its Id as a string and its Name. The projected query goes back to the same repository to run,
 * and the rows are wrapped in a success result.
 */
using MediatR;
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Domain.Models.ConstDefinitions;
using Application.UseCases.Panel.Partners.ProviderTypes.Queries;
using Application.Resources.Panel;

namespace Application.UseCases.Panel.Partners.ProviderTypes.Handlers.Queries
{
    internal class GetProviderTypesForComboBoxQueryHandler : IRequestHandler<GetProviderTypesForComboBoxQuery, SysResult<List<ComboBoxItems>>>
    {
        /// <summary>
        /// The handler builds its query from this repository and also runs it through this
        /// repository.
        /// </summary>
        private readonly IRepository<ProviderTypesModel> _ProviderTypesRepository;

        public GetProviderTypesForComboBoxQueryHandler(IRepository<ProviderTypesModel> ProviderTypesRepository)
        {
            _ProviderTypesRepository = ProviderTypesRepository;
        }

        public async Task<SysResult<List<ComboBoxItems>>> Handle(GetProviderTypesForComboBoxQuery request, CancellationToken cancellationToken)
        {
            // The projection is still only a query here; ExecuteQuery on the next step is what
            // reads rows.
            var query =
               _ProviderTypesRepository.SelectAllAsQuerable()
                       .Select(c => new ComboBoxItems
                       {
                           Value = c.Id.ToString(),
                           Text = c.Name
                       });
            var comboBoxItems = await _ProviderTypesRepository.ExecuteQuery(query);
            // IsSuccess is set to true without conditions, so whatever list ExecuteQuery returns,
            // including an empty one, is reported as a success.
            return new SysResult<List<ComboBoxItems>>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = comboBoxItems
            };
        }
    }
}
