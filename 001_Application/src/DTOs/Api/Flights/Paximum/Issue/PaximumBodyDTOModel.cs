/*
 * Issue body returned on commit: transaction id, reservation number, its encrypted form and
 * reservation data.
 */
namespace Application.DTOs.Api.Flights.Paximum.Issue
{
    public class PaximumBodyDTOModel
    {
        public string TransactionId { get; set; }
        public string ReservationNumber { get; set; }
        public string EncryptedReservationNumber { get; set; }
        public PaximumReservationDataDTOModel ReservationData { get; set; }
    }
}
