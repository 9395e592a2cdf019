/*
 * Breaks down an invoice by passenger type: price, the long values adult, child and inf with their
 * outbound and return detail objects, currency, off, tax, esterdad, couponPrice, service and
 * increaseTaxAmount.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveFactorDetailsDTOModel
    {
        public double price { get; set; }
        /// <summary>
        /// adult, child and inf are longs, but the fare and tax fields in their detail objects are
        /// strings, so any sum needs those parsed first.
        /// </summary>
        public long adult { get; set; }
        public Charter118RetrieveAdultDetailsDTOModel? adult_details { get; set; }
        public Charter118RetrieveReturnAdultDetailsDTOModel? return_adult_details { get; set; }
        public long child { get; set; }
        public Charter118RetrieveChildDetailsDTOModel? child_details { get; set; }
        public Charter118RetrieveReturnChildDetailsDTOModel? return_child_details { get; set; }
        public long inf { get; set; }
        public Charter118RetrieveInfantDetailsDTOModel? inf_details { get; set; }
        public Charter118RetrieveReturnInfantDetailsDTOModel? return_inf_details { get; set; }
        public string? currency { get; set; }
        public string? off { get; set; }
        public double tax { get; set; }
        public double esterdad { get; set; }
        public string? couponPrice { get; set; }
        public long service { get; set; }
        public double increaseTaxAmount { get; set; }
    }
}
