/*
 * Takes no parameters; the handler answers it with every provider type as combo-box items.
 */
using MediatR;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Partners.ProviderTypes.Queries
{
    public class GetProviderTypesForComboBoxQuery : IRequest<SysResult<List<ComboBoxItems>>>
    {
    }
}
