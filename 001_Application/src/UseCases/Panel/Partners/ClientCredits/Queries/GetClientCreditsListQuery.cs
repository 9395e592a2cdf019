/*
 * MediatR request naming the client whose credit list is fetched, answered with an untyped
 * SysResult.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Queries;

public class GetClientCreditsListQuery : IRequest<SysResult>
{
    public int clientId { get; set; }
}
