/*
 * Describes one request's financial line: its date, route, total, passenger count, reference and
 * clearance state. IsFinancialCleared and IsFinancialClearedExpr are set independently, and
 * nothing here keeps them in step.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class RequestFinantialsDTOModel
    {
        public int Id { get; set; }
        public int RequestId { get; set; }

        public string RequestDateTime { get; set; }
        public string Route { get; set; }
        public int? PassengerCount { get; set; }

        public decimal TotalPrice { get; set; }

        public string Reference { get; set; }

        public bool IsFinancialCleared { get; set; }

        public string IsFinancialClearedExpr { get; set; }
        public string FinancialDescription { get; set; }
    }
}
