/*
 * Request body that names the basket to check out by its integer id, which reads as 0 when unset.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaCheckOutRequestDTOModel
    {
        public int BasketId { get; set; }
    }
}
