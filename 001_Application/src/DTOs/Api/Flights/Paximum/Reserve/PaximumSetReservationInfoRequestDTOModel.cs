/*
 * Set-reservation-info request: transaction id, travellers, optional note and agency reservation
 * number.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumSetReservationInfoRequestDTOModel
    {
        public string TransactionId { get; set; }
        public List<PaximumTravellerDTOModel> Travellers { get; set; }
        public string? ReservationNote { get; set; }
        public string AgencyReservationNumber { get; set; }
    }
}
