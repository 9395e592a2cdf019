/*
 * Carries the currency id that selects which currency's change history is listed.
 */
using MediatR;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyChangeHistories.Queries;

public class GetCurrencyChangeHistoriesListQuery : IRequest<SysResult>
{
    public int CurrencyId { get; set; }
}
