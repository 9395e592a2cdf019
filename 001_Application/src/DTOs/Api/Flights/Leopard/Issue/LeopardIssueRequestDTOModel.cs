/*
 * Holds a request that carries only a LeoRefrenceID string, null until set.
 */
namespace Application.DTOs.Api.Flights.Leopard.Issue
{
    public class LeopardIssueRequestDTOModel
    {
        public string? LeoRefrenceID { get; set; }
    }
}
