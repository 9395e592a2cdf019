
/*
 * One payment on a basket, with amount, charge and customer amounts, a total charge amount, charge
 * currency, finalization and credit flags, and the last command and last succeeded command as
 * text.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaPaymentDTOModel
    {
        public decimal Amount { get; set; }
        public int UserId { get; set; }
        public int PaymentType { get; set; }
        public string? Id { get; set; }
        /// <summary>
        /// BasketId is a string here, while the passenger and billing models use an int.
        /// </summary>
        public string BasketId { get; set; } = null!;
        public string? EntryDate { get; set; }
        public string? ModifiedDate { get; set; }
        public int BusinessId { get; set; }
        public string? ChargeCurrency { get; set; }
        public decimal ChargeAmount { get; set; }
        public decimal CustomerAmount { get; set; }
        public string? LastCommand { get; set; }
        public string? LastSucceededCommand { get; set; }
        public bool IsFinalized { get; set; }
        public decimal TotalChargeAmount { get; set; }
        public bool IsPaymentCredit { get; set; }
    }
}
