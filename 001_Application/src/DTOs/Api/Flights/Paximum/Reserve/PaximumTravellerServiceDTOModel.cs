namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    /// <summary>
    /// A service assigned to a single traveller, with its own price.
    /// </summary>
    public class PaximumTravellerServiceDTOModel
    {
        public string? Id { get; set; }
        /// <summary>
        /// 1-Flight, 2-Insurance,  3-Extra Baggage, 5-Extra Fees, 6-Promotion, 100-Free Service, 101-Package
        /// </summary>
        public  int Type { get; set; }  
        /// <summary>
        /// unknown = 0,  adult = 1,  child = 2,  infant = 3
        /// </summary>
        public int PassengerType { get; set; }
        public PaximumPriceDTOModel? Price { get; set; }


    }
}
