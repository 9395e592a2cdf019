/*
 * A parameterless MediatR request whose response is the list of currency DTOs.
 */
using Application.DTOs.Api.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.Currencies.Queries;

public class GetCurrenciesListQuery : IRequest<List<CurrenciesDTOModel>>
{

}
