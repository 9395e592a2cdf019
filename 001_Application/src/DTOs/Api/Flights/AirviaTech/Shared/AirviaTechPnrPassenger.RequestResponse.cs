/*
 * Lists one passenger on a PNR with related passenger ids, title, names, birthdate, gender,
 * passenger type and ticket details; unlike the request passenger it has no identity or passport
 * fields.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPnrPassengerDTOModel
{
    public string? passengerId { get; set; }

    public List<string>? relatedPassengerIds { get; set; }

    public string? title { get; set; }

    public string? name { get; set; }

    public string? surname { get; set; }

    public string? birthdate { get; set; }

    public string? genderType { get; set; }

    public string? passengerType { get; set; }

    public List<AirviaTechTicketDTOModel>? ticketDetails { get; set; }
}
