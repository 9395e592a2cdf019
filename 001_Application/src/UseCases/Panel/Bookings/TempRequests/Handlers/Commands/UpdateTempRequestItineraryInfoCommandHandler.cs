/*
 * Validates and stores the itinerary section of a temp request. Entry 0 is treated as the outbound
 * leg and entry 1, if present, as the inbound leg; each must start at its first segment's origin
 * and end at its last segment's destination. Every leg's segments must depart in strictly
 * increasing time, and every baggage allowance must give piece and weight together. Child or
 * infant baggage is zeroed when the stored record has no such passengers. Only then is the list
 * serialized into ItineraryInfo_JSON.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Application.Utilities;
using Domain.Models.Bookings;
using MediatR;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Commands;

public class UpdateTempRequestItineraryInfoCommandHandler : IRequestHandler<UpdateTempRequestItineraryInfoCommand, SysResult>
{
    private readonly IRepository<TempRequestsModel> _tempRequestsRepository;

    public UpdateTempRequestItineraryInfoCommandHandler(IRepository<TempRequestsModel> tempRequestsRepository)
    {
        _tempRequestsRepository = tempRequestsRepository;
    }

    public async Task<SysResult> Handle(UpdateTempRequestItineraryInfoCommand inputParams, CancellationToken cancellationToken)
    {
        // The record is looked up by the first entry's TempRequestId, so the list needs at least
        // one entry; First and Last below also need at least one segment in each checked leg.
        var _existingRecord = await _tempRequestsRepository.SingleOrDefaultAsync(c => c.Id == inputParams.Request[0].TempRequestId);
        _existingRecord.MustNotNull(SharedResources.DataWasNotFound);

        // Validation: MissMatch of Origins
        if (inputParams.Request[0].OriginCode != inputParams.Request[0].ItineraryInfoDetails.First().OriginCode)
        {
            throw new ValidationException(SharedResources.OutboundOriginMismatch);
        }

        // Validation: MissMatch of Destinations
        if (inputParams.Request[0].DestinationCode != inputParams.Request[0].ItineraryInfoDetails.Last().DestinationCode)
        {
            throw new ValidationException(SharedResources.OutboundDestinationMismatch);
        }

        // Entries beyond the second are not checked for origin or destination, though they still
        // go through the segment and baggage checks below.
        if (inputParams.Request.Count > 1)
        {
            // Validation: MissMatch of Origins
            if (inputParams.Request[1].OriginCode != inputParams.Request[1].ItineraryInfoDetails.First().OriginCode)
            {
                throw new ValidationException(SharedResources.InboundOriginMismatch);
            }

            // Validation: MissMatch of Destinations
            if (inputParams.Request[1].DestinationCode != inputParams.Request[1].ItineraryInfoDetails.Last().DestinationCode)
            {
                throw new ValidationException(SharedResources.InboundDestinationMismatch);
            }
        }

        // Validation: Check Segments of itinerary
        foreach (var item in inputParams.Request)
        {
            // ToList copies the segments so they can be indexed. The check runs per leg, so the
            // first inbound segment is never compared with the last outbound one.
            ValidateSegmentDateTime(item.ItineraryInfoDetails.ToList());
        }

        // Flattens every segment's checked and hand allowances into adult, child and infant
        // piece/weight pairs, six per segment, and rejects the request if any pair has exactly one
        // zero. For example, piece 1 with weight 0 fails, while 2 pieces at 30 or 0 at 0 pass.
        // This runs before the zeroing below, so child and infant values must be consistent even
        // when they are later cleared.
        if (
            inputParams.Request
            .SelectMany(r => r.ItineraryInfoDetails)
            .SelectMany(d => new[] { d.CheckedBaggage, d.HandBaggage })
            .SelectMany(c => new[] {
                        new { BaggagePiece = c.Adult_BaggagePiece, BaggageWeight = c.Adult_BaggageWeight },
                        new { BaggagePiece = c.Child_BaggagePiece, BaggageWeight = c.Child_BaggageWeight },
                        new { BaggagePiece = c.Infant_BaggagePiece, BaggageWeight = c.Infant_BaggageWeight }
            })
            .Where(c => (c.BaggagePiece != 0 && c.BaggageWeight == 0) || (c.BaggagePiece == 0 && c.BaggageWeight != 0))
            .Any())
        {
            throw new ValidationException(SharedResources.TheQuantityAndWeightOfTheBaggageDoNotMatch);
        }

        // Match Child & Infant Baggage to PassengerCounts
        foreach (var item in inputParams.Request
                                        .SelectMany(c => c.ItineraryInfoDetails
                                                          .Select(d => new
                                                          {
                                                              CheckedBaggage = d.CheckedBaggage,
                                                              HandBaggage = d.HandBaggage
                                                          })))
        {
            // The anonymous objects share the request's baggage objects, so these assignments
            // change the DTOs that get serialized. With ChildCount 0, any child allowance sent is
            // stored as zero pieces and zero weight.
            if (_existingRecord.ChildCount == 0)
            {
                item.HandBaggage.Child_BaggagePiece = 0;
                item.HandBaggage.Child_BaggageWeight = 0;
                item.CheckedBaggage.Child_BaggagePiece = 0;
                item.CheckedBaggage.Child_BaggageWeight = 0;
            }

            // InfantCount is handled independently of ChildCount, so a record with children but no
            // infants keeps the child values and loses only the infant ones.
            if (_existingRecord.InfantCount == 0)
            {
                item.HandBaggage.Infant_BaggagePiece = 0;
                item.HandBaggage.Infant_BaggageWeight = 0;
                item.CheckedBaggage.Infant_BaggagePiece = 0;
                item.CheckedBaggage.Infant_BaggageWeight = 0;
            }
        }

        // The stored JSON is the mutated request list and replaces the whole itinerary section;
        // only ItineraryInfo_IsChanged is raised.
        _existingRecord.ItineraryInfo_JSON = JsonConvert.SerializeObject(inputParams.Request);
        _existingRecord.ItineraryInfo_IsChanged = true;
        _existingRecord.ModUserId = inputParams.CurrentUserId;
        _existingRecord.ModDateTime = DateTime.UtcNow;

        _tempRequestsRepository.Update(_existingRecord);
        await _tempRequestsRepository.SaveChangesAsync();

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded
        };
    }

    /// <summary>
    /// Parses each segment's departure date and time as Gregorian and requires each to be strictly
    /// later than the one before, so an equal time fails too. With departures at 10:00 then 09:30
    /// on the same day, i is 1 and the message names segment 0. With zero or one segment the loop
    /// does not run. A plain Exception is thrown here, unlike the ValidationException used by the
    /// other checks.
    /// </summary>
    private void ValidateSegmentDateTime(List<DTOs.Panel.Bookings.TempRequests.TempRequestItineraryInfoDetailsDTOModel> segments)
    {
        for (int i = 1; i < segments.Count; i++)
        {
            var newSegment = StringDateTime.ToDateTime(segments[i].DepartureDate, segments[i].DepartureTime, CalendarType.Gregorian);
            var oldSegment = StringDateTime.ToDateTime(segments[i - 1].DepartureDate, segments[i - 1].DepartureTime, CalendarType.Gregorian);
            if (newSegment <= oldSegment)
            {
                throw new Exception($"Invalid date format at segment {i - 1}");
            }
        }
    }
}
