namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    /// <summary>
    /// Transaction state shared by the begin and set-reservation responses.
    /// </summary>
    public class PaximumBodyDTOModel
    {
        /// <summary>
        /// This id must be carried into the set-reservation and commit requests that follow.
        /// </summary>
        public string TransactionId { get; set; }
        /// <summary>
        /// After this time the transaction can no longer be used and a new one must be started.
        /// </summary>
        public DateTime? ExpiresOn { get; set; }
        public PaximumReservationDataDTOModel ReservationData { get; set; }
        /// <summary>
        /// UnderContract = 0,OnHold = 1,Completed = 2,Cancelled = 3,Changed = 4,Boarded = 5,Flown = 6,NoShow = 7
        /// </summary>
        public int? Status { get; set; }
        public int? TransactionType { get; set; }
    }
}
