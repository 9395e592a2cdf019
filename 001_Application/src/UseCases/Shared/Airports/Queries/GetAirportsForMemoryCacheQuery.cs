/*
 * Parameterless MediatR request for the flattened airport list that fills a memory cache.
 */
using Application.DTOs.Shared.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Shared.Airports.Queries;

public class GetAirportsForMemoryCacheQuery : IRequest<List<AirportsMemoryCacheDTOModel>>
{
}
