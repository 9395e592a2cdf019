namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    /// <summary>
    /// One traveller in a reservation, sent in the request and echoed back in the response.
    /// </summary>
    public class PaximumTravellerDTOModel
    {
        /// <summary>
        /// TravellerId comes from the begin-transaction response and ties this entry to a slot in
        /// the transaction.
        /// </summary>
        public string? TravellerId { get; set; }
        /// <summary>
        ///  unknown = 0,  adult = 1,  child = 2,  infant = 3
        /// </summary>
        public int? PassengerType { get; set; }
        /// <summary>
        /// unknown = 0, other = 1, customer = 2, agentSelf = 3
        /// </summary>
        public int? Type { get; set; }
        /// <summary>
        /// mr = 0, ms = 1, mrs = 2, miss = 3, dr = 4, madam = 5
        /// </summary>
        public int? Title { get; set; }
        /// <summary>
        /// male = 0, female = 1
        /// </summary>
        public int? Gender { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        /// <summary>
        /// At most one traveller is expected to be the leader, but nothing here enforces it.
        /// </summary>
        public bool? IsLeader { get; set; }
        /// <summary>
        /// BirthDate is not nullable, so an unset value is sent as DateTime.MinValue.
        /// </summary>
        public DateTime BirthDate { get; set; }
        /// <summary>
        /// Age is kept alongside BirthDate and is not checked against it.
        /// </summary>
        public int? Age { get; set; }
        public PaximumNationalityDTOModel? Nationality { get; set; }
        public string? IdentityNumber { get; set; }
        public PaximumPassportInfoDTOModel? PassportInfo { get; set; }
        public PaximumAddressDTOModel? Address { get; set; }
        /// <summary>
        /// Services list the per-traveller items and their prices.
        /// </summary>
        public List<PaximumTravellerServiceDTOModel>? Services { get; set; }
        public int? OrderNumber { get; set; }
        /// <summary>
        /// unknown = 0, identityNumber = 1, gender = 2, nationality = 3,,passportInfo = 4, phone = 5, email = 6
        /// </summary>
        public List<string>? RequiredFields { get; set; }
        public PaximumAdditionalFieldDTOModel? AdditionalFields { get; set; }
        /// <summary>
        /// UnderContract = 0, OnHold = 1, Completed = 2, Cancelled = 3, Changed = 4, Boarded = 5, Flown = 6, NoShow = 7 
        /// </summary>
        public int? Status { get; set; }
    }
}
