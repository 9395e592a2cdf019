/*
 * Parameterless MediatR request for the full airline list that fills a memory cache.
 */
using Application.DTOs.Shared.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Shared.Airlines.Queries;

public class GetAirlinesForMemoryCacheQuery : IRequest<List<AirlinesMemoryCacheDTOModel>>
{
}
