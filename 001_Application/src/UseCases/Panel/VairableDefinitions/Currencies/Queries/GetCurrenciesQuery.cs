/*
 * Requests one currency by Id; the handler looks it up with an exact match.
 */
using MediatR;
using Application.Objects.Panel;
using Application.DTOs.Panel.VairableDefinitions;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
public class GetCurrenciesQuery : IRequest<SysResult<CurrenciesDTOModel>>
{
    public int Id { get; set; }
}
