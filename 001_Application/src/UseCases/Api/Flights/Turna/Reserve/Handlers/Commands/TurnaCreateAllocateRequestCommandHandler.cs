/*
 * Builds a Turna allocate request without calling any service. It combines a search form, built
 * from the stored flight search, with an allocate form, whose IDs are cut out of one delimited
 * proposal reference string. Nullable origin, destination and date fields are cast or read with
 * .Value, so they must be set for every leg that is used, or an InvalidOperationException is
 * thrown.
 */
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Handlers.Commands;
internal class TurnaCreateAllocateRequestCommandHandler : IRequestHandler<TurnaCreateAllocateRequestCommand, TurnaAllocateRequestDTOModel>
{
    public Task<TurnaAllocateRequestDTOModel> Handle(TurnaCreateAllocateRequestCommand inputParams, CancellationToken cancellationToken)
    {

        // The first leg is always added, from the route-1 fields.
        List<TurnaSearchFormLegDTOModel> legs = new() {
            new TurnaSearchFormLegDTOModel()
            {
                Origin = inputParams.flightSearch.OriginCode1,
                OriginIsCity = (bool)inputParams.flightSearch.OriginCode1IsCity,
                Destination = inputParams.flightSearch.DestinationCode1,
                DestinationIsCity = (bool)inputParams.flightSearch.DestinationCode1IsCity,
                DepartureDay = (DateTime)inputParams.flightSearch.DepartureDate1
            }
            };

        // A second leg is added only when ReqRouteCount is above 1, and no third leg is ever
        // built.
        if (inputParams.flightSearch.ReqRouteCount > 1)
        {
            legs.Add(new TurnaSearchFormLegDTOModel()
            {
                Origin = inputParams.flightSearch.OriginCode2,
                OriginIsCity = inputParams.flightSearch.OriginCode2IsCity.Value,
                Destination = inputParams.flightSearch.DestinationCode2,
                DestinationIsCity = inputParams.flightSearch.DestinationCode2IsCity.Value,
                DepartureDay = (DateTime)inputParams.flightSearch.DepartureDate2
            });
        }


        // Exactly three passenger entries are sent, ADT, CHD and INF, even when a count is zero.
        TurnaSearchFormDTOModel searchForm = new()
        {
            Legs = legs,
            Paxes = new()
            {
                new TurnaSearchFormPaxDTOModel
                {
                    Type = "ADT",
                    Count = inputParams.flightSearch.AdultCount
                },
                new TurnaSearchFormPaxDTOModel
                {
                    Type = "CHD",
                    Count = inputParams.flightSearch.ChildCount
                },
                new TurnaSearchFormPaxDTOModel
                {
                    Type = "INF",
                    Count = inputParams.flightSearch.InfantCount
                }
            }
        };

        // For a reference such as "X | A & B # C &1 D @ E &2 F", the slices below give: form Id A,
        // form ReferenceId B, leg-1 Id C, leg-1 ReferenceId D, leg-2 Id E and leg-2 ReferenceId F.
        // Each slice is trimmed. The delimiters must appear in this order, because a missing one
        // makes IndexOf return -1 and the slice goes wrong or Substring throws.
        var Reference = inputParams.flightSearchProposal.FlightProposalReferenceEx;

        List<TurnaSelectedFlightLegDTOModel> SelectedFlightLegs = new();
        // With one route, leg 1's ReferenceId runs from " &1 " to the end of the string. With more
        // routes it stops at " @ ", which the two-route form needs.
        SelectedFlightLegs.Add(new TurnaSelectedFlightLegDTOModel()
        {
            Id = Reference.Substring(Reference.IndexOf(" # ") + 3, Reference.IndexOf(" &1 ") - Reference.IndexOf(" # ") - 3).Trim(),
            ReferenceId = Reference.Substring(Reference.IndexOf(" &1 ") + 4, inputParams.flightSearch.ReqRouteCount == 1 ? Reference.Length - Reference.IndexOf(" &1 ") - 4 : Reference.IndexOf(" @ ") - Reference.IndexOf(" &1 ") - 4).Trim()
        });
        if (inputParams.flightSearch.ReqRouteCount > 1)
        {
            SelectedFlightLegs.Add(new TurnaSelectedFlightLegDTOModel()
            {
                Id = Reference.Substring(Reference.IndexOf(" @ ") + 3, Reference.IndexOf(" &2 ") - Reference.IndexOf(" @ ") - 3).Trim(),
                ReferenceId = Reference.Substring(Reference.IndexOf(" &2 ") + 4, Reference.Length - Reference.IndexOf(" &2 ") - 4).Trim()
            });
        }

        // The " & " slice does not collide with " &1 " or " &2 ", because those have a digit, not
        // a space, after the ampersand.
        TurnaAllocateFormDTOModel allocateForm = new()
        {
            Id = Reference.Substring(Reference.IndexOf(" | ") + 3, Reference.IndexOf(" & ") - Reference.IndexOf(" | ") - 3).Trim(),
            ReferenceId = Reference.Substring(Reference.IndexOf(" & ") + 3, Reference.IndexOf(" # ") - Reference.IndexOf(" & ") - 3).Trim(),
            SelectedFlightLegs = SelectedFlightLegs,
            ResponseMask = new() { IncludeProducts = true }
        };

        TurnaAllocateRequestDTOModel turnaAllocateRequest = new()
        {
            SearchForm = searchForm,
            AllocateForm = allocateForm
        };

        // Nothing is awaited here, so the result is wrapped in an already completed task.
        return Task.FromResult(turnaAllocateRequest);
    }
}
