/*
 * One traveller on a reservation: identity, personal details, nationality, optional passport,
 * address and extra fields, and the services booked for them.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumTravellerDTOModel
{
    public string TravellerId { set; get; } = null!;
    /// <summary>
    /// Type, Title, PassengerType, Gender, Age, OrderNumber and Status are nullable ints, so absent
    /// values read as null, not zero.
    /// </summary>
    public int? Type { set; get; }
    public int? Title { set; get; }
    public int? PassengerType { set; get; }
    public int? Gender { set; get; }
    public string Name { set; get; } = null!;
    public string Surname { set; get; } = null!;
    public bool? IsLeader { set; get; }
    /// <summary>
    /// BirthDate is non-nullable, so an unset date reads as DateTime.MinValue.
    /// </summary>
    public DateTime BirthDate { set; get; }
    public int? Age { set; get; }
    public PaximumNationalityDTOModel Nationality { set; get; } = null!;
    public string IdentityNumber { set; get; } = null!;
    public PaximumPassportInfoDTOModel? PassportInfo { set; get; }
    public PaximumAddressDTOModel? Address { set; get; }
    public List<PaximumTravellerServiceDTOModel> Services { set; get; } = null!;
    public int? OrderNumber { set; get; }
    public PaximumAdditionalFieldDTOModel? AdditionalFields { set; get; }
    public int? Status { set; get; }
}
