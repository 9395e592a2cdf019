/*
 * Parameterless request for currency combo-box items, answered with a typed SysResult list.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;

public class GetCurrenciesForComboBoxQuery : IRequest<SysResult<List<ComboBoxItems>>>
{
}
