/*
 * Empty model with no properties, so an instance carries no fields.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue;

public class AirtourOtherServiceInformationsDTOModel
{
}
