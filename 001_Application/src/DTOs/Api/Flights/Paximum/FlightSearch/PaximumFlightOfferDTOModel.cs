/*
 * One priced offer for a flight: total and single-adult price, per-passenger breakdown, fees, seat
 * and reservable info, cabin classes, baggage and the offer id.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumFlightOfferDTOModel
    {
        public int SegmentNumber { get; set; }
        /// <summary>
        /// bir kişinin ücreti 
        /// </summary>
        public PaximumPriceDTOModel? SingleAdultPrice { get; set; }
        public PaximumPriceBreakDownDTOModel PriceBreakDown { get; set; }
        public PaximumPriceDTOModel? ServiceFee { get; set; }
        public PaximumSeatInfoDTOModel? SeatInfo { get; set; }
        public List<PaximumFlightClassDTOModel> FlightClassInformations { get; set; }
        public List<PaximumBaggageInformationDTOModel>? BaggageInformations { get; set; }
        public PaximumReservableInfoDTOModel ReservableInfo { get; set; }
        /// <summary>
        /// Optional; the flight also carries its own GroupKey.
        /// </summary>
        public string? GroupKey { get; set; }
        public PaximumFeesDTOModel Fees { get; set; }
        /// <summary>
        /// her segment için unique olmalı IssueRequest için
        /// </summary>
        public string OfferId { get; set; }
        public bool? IsPackageOffer { get; set; }
        public bool? HasBrand { get; set; }
        public int? Route { get; set; }
        public PaximumProviderDTOModel FlightProvider { get; set; }
        /// <summary>
        /// Non-nullable, so a missing expiry reads as DateTime.MinValue.
        /// </summary>
        public DateTime ExpiresOn { get; set; }
        public PaximumPriceDTOModel Price { get; set; }
        /// <summary>
        /// Non-nullable int here while the flight's Provider is nullable; an unset value reads as
        /// 0.
        /// </summary>
        public int Provider { get; set; }
    }
}
