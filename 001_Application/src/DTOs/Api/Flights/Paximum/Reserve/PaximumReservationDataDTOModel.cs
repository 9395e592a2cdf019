/*
 * Reservation data carried by reservation responses: travellers, reservation info, services and an
 * optional payment detail.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumReservationDataDTOModel
    {
        public List<PaximumTravellerDTOModel> Travellers { get; set; }
        public PaximumReservationInfoDTOModel ReservationInfo { get; set; }
        public List<PaximumServiceDTOModel> Services { get; set; }
        public PaximumPaymentDetailDTOModel? PaymentDetail { get; set; }
    }
}
