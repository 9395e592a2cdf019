/*
 * Parameterless request for the currency list; its result carries an untyped Value.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;

public class GetCurrenciesListQuery : IRequest<SysResult>
{
}
