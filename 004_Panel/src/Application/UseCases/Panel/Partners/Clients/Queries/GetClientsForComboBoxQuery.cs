/*
 * MediatR request for grouped client combo-box items wrapped in a SysResult. Its handler can
 * narrow them by optional user group, user id and city id.
 */
using Application.Contracts.Infrastructure.Persistenc;
using Application.Contracts.Panel.Persistence;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Domain.Enums;
using MediatR;
using static Domain.Converter;

namespace Application.UseCases.Panel.Partners.Clients.Queries
{
    public class GetClientsForComboBoxQuery : IRequest<SysResult<List<ComboBoxItemGroups>>>
    {
        public UserGroup? userGroup {  get; set; }
        public long? userId { get; set; }
        public int? CityId { get; set; }

    }
}
