/*
 * Answers the airlines combo-box query by turning every airline row into a selectable item and
 * running that projection through the repository's ExecuteQuery. The awaited list is wrapped in a
 * successful SysResult with the fetched-successfully message.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Airlines.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.Collections.Generic;
using System.Linq;

namespace Application.UseCases.Panel.VairableDefinitions.Airlines.Handlers.Queries
{
    internal class GetAirlinesForComboBoxQueryHandler : IRequestHandler<GetAirlinesForComboBoxQuery, SysResult<List<ComboBoxItems>>>
    {
        private readonly IRepository<AirlinesModel> _AirlinesRepository;

        public GetAirlinesForComboBoxQueryHandler(IRepository<AirlinesModel> AirlinesRepository)
        {
            _AirlinesRepository = AirlinesRepository;
        }
        public async Task<SysResult<List<ComboBoxItems>>> Handle(GetAirlinesForComboBoxQuery request, CancellationToken cancellationToken)
        {
            var Airlines = _AirlinesRepository.SelectAllAsQuerable()
                    .Select(c => new ComboBoxItems { Value = c.Id.ToString(), Text = c.Name + " (" + c.Code + ")", Data = c.Code });
            var resultValue = await _AirlinesRepository.ExecuteQuery<ComboBoxItems>(Airlines);
            // No filter or ordering is applied, and the result is marked successful however many
            // items come back.
            return new SysResult<List<ComboBoxItems>>
            { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = resultValue };
        }
    }
}
