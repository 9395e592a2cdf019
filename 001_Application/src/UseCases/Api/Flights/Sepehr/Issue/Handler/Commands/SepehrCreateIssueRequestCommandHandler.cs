/*
 * Builds the Sepehr booking request from a stored reservation request without calling the
 * provider. Lock IDs and fare names are cut from combined reference strings. The first proposal
 * group becomes the departure segment, and for multi-route requests the last group becomes the
 * return segment. Passengers are split into adult, child and infant lists, each entry carrying
 * either a national ID or passport details. Credentials are copied from the client provider.
 */
using Application.DTOs.Api.Flights.Sepehr.Issue.Request;
using Application.UseCases.Api.Flights.Sepehr.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Issue.Handler.Commands;

internal class SepehrCreateIssueRequestCommandHandler : IRequestHandler<SepehrCreateIssueRequestCommand, SepehrBookRequestDTOModel>
{
    /// <summary>
    /// Runs synchronously and returns an already completed task, and nothing is sent to Sepehr
    /// here.
    /// </summary>
    public Task<SepehrBookRequestDTOModel> Handle(SepehrCreateIssueRequestCommand inputParams, CancellationToken cancellationToken)
    {

        // ReservationIDEx holds the lock IDs. For a single route it is the whole string; otherwise
        // it is two IDs joined by " & ".
        string idStr = inputParams.ReserveRequest.ReservationIDEx;
        int? ETKT = null;
        // ITKT, the return-leg lock ID, stays null for single-route requests.
        int? ITKT = null;
        // Any ReqRouteCount other than 1 takes the two-ID path, so the string must then contain "
        // & ".
        if (inputParams.ReserveRequest.ReqRouteCount == 1)
        {
            if (!string.IsNullOrWhiteSpace(idStr))
            {
                // A blank ID leaves ETKT null. A non-blank one must parse as an Int32, or
                // Convert.ToInt32 throws FormatException.
                ETKT = Convert.ToInt32(idStr);
            }
        }
        else
        {
            if (!string.IsNullOrWhiteSpace(idStr.Substring(0, idStr.IndexOf(" & "))))
            {
                ETKT = Convert.ToInt32(idStr.Substring(0, idStr.IndexOf(" & ")));
            }
            // The second ID starts three characters past the separator and runs to the end. For
            // "123 & 456" the separator index is 3, so ETKT comes from "123", and ITKT comes from
            // the 9 - 3 - 3 = 3 characters starting at index 6, "456".
            if (!string.IsNullOrWhiteSpace(idStr.Substring(idStr.IndexOf(" & ") + 3, idStr.Length - idStr.IndexOf(" & ") - 3)))
            {
                ITKT = Convert.ToInt32(idStr.Substring(idStr.IndexOf(" & ") + 3, idStr.Length - idStr.IndexOf(" & ") - 3));
            }
        }
        // The departure segment reads First() of the proposal groups and the return segment reads
        // Last(), each taking its first detail's flight number, so groups and details must be
        // non-empty. A missing date gives a null string. FareName is split on " | " like the IDs,
        // so "Y1 | Y2" gives "Y1" to the departure segment and "Y2" to the return segment.
        // Passengers are chosen by upper-cased AgeType ADL, CHD or INF, and any other value lands
        // in no list. A blank PlaceOfIssue sends DocumentNumber as the national ID; otherwise it
        // is sent as a passport number, with PlaceOfBirth as nationality. Title is MS only for
        // gender FEMALE.
        return Task.FromResult(new SepehrBookRequestDTOModel
        {
            UserName = inputParams.ClientProvider.Provider.Username,
            Password = inputParams.ClientProvider.Provider.Password,
            DepartureSegment = new SepehrBookFlightSegmentRequestDTOModel()
            {
                FlightNumber = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.First().RequestFlightProposalGroupDetails.First().FlightNumber,
                DepartureDateTime = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.First().DepartureDateTime?.ToString("yyyy-MM-dd HH:mm"),
                OriginIataCode = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.First().OriginCode,
                DestinationIataCode = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.First().DestinationCode,
                FareName = inputParams.ReserveRequest.ReqRouteCount == 1 ? inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx : inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx.Substring(0, inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx.IndexOf(" | ")),
                LockId = ETKT
            },
            ReturningSegment = inputParams.ReserveRequest.ReqRouteCount == 1 ? null : new SepehrBookFlightSegmentRequestDTOModel
            {
                FlightNumber = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.Last().RequestFlightProposalGroupDetails.First().FlightNumber,
                DepartureDateTime = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.Last().DepartureDateTime?.ToString("yyyy-MM-dd HH:mm"),
                OriginIataCode = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.Last().OriginCode,
                DestinationIataCode = inputParams.ReserveRequest.RequestFlightProposal.RequestFlightProposalGroups.Last().DestinationCode,
                FareName = inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx.Substring(inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx.IndexOf(" | ") + 3, inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx.Length - inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx.IndexOf(" | ") - 3),
                LockId = ITKT
            },
            AdultPassengerList = inputParams.ReserveRequest.RequestPassengers.Where(c => c.AgeType.ToUpper() == "ADL").Select(p => new SepehrBookPassengerRequestDTOModel
            {
                Title = p.Gender.ToUpper() == "FEMALE" ? "MS" : "MR",
                FirstName = p.FirstName_EN,
                LastName = p.LastName_EN,
                BirthDate = p.DateOfBirth?.ToString("yyyy-MM-dd"),
                IranianNationalId = string.IsNullOrWhiteSpace(p.PlaceOfIssue) ? p.DocumentNumber : null,
                Passport = string.IsNullOrWhiteSpace(p.PlaceOfIssue) ? null : new()
                {
                    Number = p.DocumentNumber,
                    ExpiryDate = p.PassportExpiryDate?.ToString("yyyy-MM-dd"),
                    NationalityCountryCode = p.PlaceOfBirth,
                    PlaceOfIssueCountryCode = p.PlaceOfIssue
                }
            }).ToList(),
            ChildPassengerList = inputParams.ReserveRequest.RequestPassengers.Where(c => c.AgeType.ToUpper() == "CHD").Select(p => new SepehrBookPassengerRequestDTOModel
            {
                Title = p.Gender.ToUpper() == "FEMALE" ? "MS" : "MR",
                FirstName = p.FirstName_EN,
                LastName = p.LastName_EN,
                BirthDate = p.DateOfBirth?.ToString("yyyy-MM-dd"),
                IranianNationalId = string.IsNullOrWhiteSpace(p.PlaceOfIssue) ? p.DocumentNumber : null,
                Passport = string.IsNullOrWhiteSpace(p.PlaceOfIssue) ? null : new()
                {
                    Number = p.DocumentNumber,
                    ExpiryDate = p.PassportExpiryDate?.ToString("yyyy-MM-dd"),
                    NationalityCountryCode = p.PlaceOfBirth,
                    PlaceOfIssueCountryCode = p.PlaceOfIssue
                }
            }).ToList(),
            InfantPassengerList = inputParams.ReserveRequest.RequestPassengers.Where(c => c.AgeType.ToUpper() == "INF").Select(p => new SepehrBookPassengerRequestDTOModel
            {
                Title = p.Gender.ToUpper() == "FEMALE" ? "MS" : "MR",
                FirstName = p.FirstName_EN,
                LastName = p.LastName_EN,
                BirthDate = p.DateOfBirth?.ToString("yyyy-MM-dd"),
                IranianNationalId = string.IsNullOrWhiteSpace(p.PlaceOfIssue) ? p.DocumentNumber : null,
                Passport = string.IsNullOrWhiteSpace(p.PlaceOfIssue) ? null : new()
                {
                    Number = p.DocumentNumber,
                    ExpiryDate = p.PassportExpiryDate?.ToString("yyyy-MM-dd"),
                    NationalityCountryCode = p.PlaceOfBirth,
                    PlaceOfIssueCountryCode = p.PlaceOfIssue
                }
            }).ToList(),
            MobileNumber = "+980000000000",
            Email = "booking@mail.example",
            TotalPayable = inputParams.ReserveRequest.RequestFlightProposal.TotalPriceRef,
            YourLocalInventoryPnr = inputParams.ReserveRequest.Reference
        });
    }
}
