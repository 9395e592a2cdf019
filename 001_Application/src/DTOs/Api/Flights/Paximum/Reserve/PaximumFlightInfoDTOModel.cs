/*
 * Flight info of a reserved service: its id and baggage allowances.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumFlightInfoDTOModel
    {
        public string Id { get; set; }
        public List<PaximumBaggageInformationDTOModel> BaggageInformations { get; set; }
    }
}
