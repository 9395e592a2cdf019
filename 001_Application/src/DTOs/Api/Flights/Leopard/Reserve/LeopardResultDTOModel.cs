/*
 * Holds a reserve result with the same fields as the Issue result but as its own type: references,
 * a Pnr list with nullable items, a nullable TktTimeLimit, a flag and counts.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
{
    public class LeopardResultDTOModel
    {
        public string? LeoRefrenceID { get; set; }
        public string? Refrence { get; set; }
        public List<string?>? Pnr { get; set; }
        public DateTime? TktTimeLimit { get; set; }
        public bool PriceChange { get; set; }
        public int AdultCount { get; set; }
        public int ChildCount { get; set; }
        public int InfantCount { get; set; }

    }
}
