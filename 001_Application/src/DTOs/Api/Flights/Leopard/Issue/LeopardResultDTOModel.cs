/*
 * Holds an issue result: reference fields, a Pnr list whose items may be null, a nullable
 * TktTimeLimit, a PriceChange flag and three passenger counts, each starting at 0.
 */
namespace Application.DTOs.Api.Flights.Leopard.Issue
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
