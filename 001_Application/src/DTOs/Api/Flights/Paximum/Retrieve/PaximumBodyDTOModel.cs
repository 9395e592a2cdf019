/*
 * Body of a reservation-detail response, carrying the reservation number in plain and encrypted
 * form, the nested reservation data, and an optional expiry time and status.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumBodyDTOModel
{
    public string TransactionId { set; get; } = null!;
    public string ReservationNumber { set; get; } = null!;
    public string EncryptedReservationNumber { set; get; } = null!;
    public DateTime? ExpiresOn { set; get; }
    public PaximumReservationDataDTOModel ReservationData { set; get; } = null!;
    public int? Status { set; get; }
}
