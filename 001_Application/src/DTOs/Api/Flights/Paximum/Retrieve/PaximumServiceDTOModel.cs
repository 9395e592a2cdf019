/*
 * One booked service in a Paximum retrieve result. It holds identifiers, an order number, flags,
 * int-coded confirmation and service statuses, passenger counts, and two nullable price objects,
 * NetPrice and Price.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve
{
    public class PaximumServiceDTOModel
    {
        public string? Id { get; set; }
        public string? PnrNo { get; set; }
        public string? MainServiceId { get; set; }
        public int OrderNumber { get; set; }
        public PaximumServiceDetailsDTOModel? ServiceDetails { get; set; }
        public bool IsMainService { get; set; }
        public bool IsRefundable { get; set; }
        public bool Bundle { get; set; }
        public int ConfirmationStatus { get; set; }
        public int ServiceStatus { get; set; }
        /// <summary>
        /// Passenger counts per age group are plain ints, not lists of travellers.
        /// </summary>
        public int Adult { get; set; }
        public int Child { get; set; }
        public int Infant { get; set; }
        public PaximumPriceDTOModel? NetPrice { get; set; }
        public PaximumPriceDTOModel? Price { get; set; }
    }
}
