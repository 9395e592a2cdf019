/*
 * Reservation contents: the travellers, the overall reservation info, the booked services and the
 * payment schedule. All four are required but stay null until assigned.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumReservationDataDTOModel
{
    public List<PaximumTravellerDTOModel> Travellers { set; get; } = null!;
    public PaximumReservationInfoDTOModel ReservationInfo { set; get; } = null!;
    public List<PaximumServiceDTOModel> Services { set; get; } = null!;
    public PaximumPaymentDetailDTOModel PaymentDetail { set; get; } = null!;
}
