/*
 * Optional search details: a response list type code and a paging flag.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumDetailDTOModel
    {
        public int? flightResponseListType { get; set; }
        public bool? enablePaging { get; set; }
    }
}
