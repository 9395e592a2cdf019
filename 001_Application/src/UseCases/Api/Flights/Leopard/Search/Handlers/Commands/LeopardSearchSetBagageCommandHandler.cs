/*
 * Fills in baggage allowances on a flight search response before it is returned. It sets the
 * response status, stamps the client's currency on each proposal, and gives each proposal and each
 * of its flight details a check-in baggage list. All changes are made in place on the response
 * carried by the command, and Handle returns that same object. When a proposal has no baggage, a
 * default weight comes from an ordered chain of route and airline tests on its first flight group,
 * with the configured DOMCodes string checked first; existing entries are normalized instead. On
 * successful, non-empty responses, every flight detail then gets a fresh list from the same weight
 * chain.
 */
#region Using

using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Search.Commands;
using MediatR;
using Microsoft.Extensions.Options;

#endregion

namespace Application.UseCases.Api.Flights.Leopard.Search.Handlers.Commands;

/// <summary>
/// Implements MediatR's IRequestHandler for LeopardSearchSetBaggaeCommand. It reads the response
/// and client provider from the command and hands back the edited response. Its only field is
/// configuration, so no state carries over from one request to the next.
/// </summary>
internal class LeopardSearchSetBagageCommandHandler : IRequestHandler<LeopardSearchSetBaggaeCommand, FlightSearchResponseDTOModel>
{
    #region Constructor
    /// <summary>
    /// Supplies DOMCodes, a single string that is searched by substring for each upper-cased
    /// airport code followed by a comma. Nothing else in the configuration is read here.
    /// </summary>
    private readonly IOptions<AppConfig> _appConfig;
    public LeopardSearchSetBagageCommandHandler
        (
        IOptions<AppConfig> appConfig
        )
    { 
        _appConfig = appConfig;
    }
    #endregion
    #region Handler

    /// <summary>
    /// Does all its work synchronously and wraps the result in a completed task. Callers therefore
    /// get the same response instance they put into the command, not a copy.
    /// </summary>
    public Task<FlightSearchResponseDTOModel> Handle(LeopardSearchSetBaggaeCommand inputParams, CancellationToken cancellationToken)
    {
        // The status is written before any other check, so a failed response still leaves with
        // "Failed" set even though none of the baggage logic below runs for it.
        inputParams.response.Status = inputParams.response.Successful ? "Successful" : "Failed";
        // Baggage work runs only for a successful response that has a non-null, non-empty
        // FlightProposals list. In any other case the response goes back with just its status
        // changed.
        if (inputParams.response.Successful && inputParams.response.FlightProposals != null && inputParams.response.FlightProposals.Any() && inputParams.response.FlightProposals != null && inputParams.response.FlightProposals.Any())
        {
                foreach (var item in inputParams.response.FlightProposals)
                {
                // Currency is overwritten from the client's currency code for every proposal,
                // whether or not baggage is synthesized below. The client provider and its client
                // must therefore be present whenever proposals exist.
                item.Currency = inputParams.ClientProvider.Client.Currency.Code;

                #region OfferBaggage

                // A null Baggages list leads to a synthesized default entry. A non-null list, even
                // an empty one, leads to the existing entries being normalized instead.
                if (item.Baggages == null)
                {
                    //Add Default
                    if (!string.IsNullOrEmpty(item.FlightGroups.First().AirlineName))
                    {

                        // The weight starts at "30" and is replaced by the first rule in the chain
                        // that matches. Every test reads the first flight group's origin,
                        // destination and airline code, so later groups never influence the
                        // weight. For example, a first group from IKA to IST with airline code
                        // "I3" fails the CPN/IV rule for that route, fails the BUS rule, and stops
                        // at the I3/TBM/HH rule with "25".
                        string bagweight = "30";
                        // Both ends must be found in DOMCodes, each followed by a comma. For
                        // example, with DOMCodes "THR,MHD," a group from "thr" to "mhd" tests
                        // "THR," and "MHD,", both match, and the weight is "20". Because this test
                        // comes first, it wins over every airline rule below, so a "TK" flight
                        // between two listed codes gets "20", not "15". A code at the end of
                        // DOMCodes with no trailing comma never matches.
                        if ((_appConfig.Value.DOMCodes.Contains(item.FlightGroups.First().Origin.ToUpper() + ",") && _appConfig.Value.DOMCodes.Contains(item.FlightGroups.First().Destination.ToUpper() + ",")))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "ESB" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "GZP" && (item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "GZP" && item.FlightGroups.First().Destination.ToUpper() == "IKA" && (item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "ADB" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "IKA" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "TBZ" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "TBZ" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "TBZ" && item.FlightGroups.First().Destination.ToUpper() == "ESB" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "ESB" && item.FlightGroups.First().Destination.ToUpper() == "TBZ" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "BUS" || item.FlightGroups.First().Destination.ToUpper() == "BUS")
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "IKA" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "TBZ" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "TBZ" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "PC" || item.FlightGroups.First().AirlineCode == "VF")
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "MRJ" || item.FlightGroups.First().AirlineCode == "JI")
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "YZD")
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "IS")
                        {
                            bagweight = "25";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "IA")
                        {
                            bagweight = "30";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "IF")
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "D4")
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "G9")
                        {
                            bagweight = "30";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "FZ")
                        {
                            bagweight = "20";
                        }
                        else
                        if (item.FlightGroups.First().AirlineCode == "TK")
                        {
                            bagweight = "15";
                        }
                        // The new list holds exactly one adult check-in entry of one piece with
                        // the chosen weight in KG. Its Id joins the first group's upper-cased
                        // origin, destination, departure formatted as yyyyMMddHHmmss, and the
                        // first detail's flight number with "|". The first group must have a
                        // departure value and at least one flight detail, because First() throws
                        // on an empty sequence and Value throws on a null nullable.
                        item.Baggages = new List<BaggageDTOModel>();
                        item.Baggages.Add(
                        new BaggageDTOModel
                        {
                            Id = item.FlightGroups.First().Origin.ToUpper() + "|" + item.FlightGroups.First().Destination.ToUpper() + "|" + item.FlightGroups.First().Departure.Value.ToString("yyyyMMddHHmmss") + "|" + item.FlightGroups.First().FlightDetails.First().FlightNumber,
                            From = item.FlightGroups.First().Origin.ToUpper(),
                            To = item.FlightGroups.First().Destination.ToUpper(),
                            FlightNo = item.FlightGroups.First().FlightDetails.First().FlightNumber,
                            PassengerType = "Adult",
                            BaggageType = "Checkin",
                            BaggagePiece = "1",
                            BaggageWeight = bagweight,
                            BaggageWeightMeasureUnit = "KG"
                        }
                        );
                    }
                    else
                    {
                        // When the first group has no airline name, no default weight is chosen
                        // and the proposal gets an empty list. After this block Baggages is
                        // therefore never null.
                        item.Baggages = new List<BaggageDTOModel>();
                    }
                }
                else
                {
                    // Existing entries keep their From, To, FlightNo and weight. Their Id is
                    // rebuilt in the same pipe-separated form, but the departure part always comes
                    // from the first flight group, even for an entry that belongs to a later leg.
                    foreach (var baggage in item.Baggages)
                    {
                        baggage.Id = baggage.From + "|" + baggage.To + "|" + item.FlightGroups.First().Departure.Value.ToString("yyyyMMddHHmmss") + "|" + baggage.FlightNo;
                        baggage.PassengerType = "Adult";
                        baggage.BaggageType = "Checkin";
                        // The piece count is cleared to null on supplied entries, while
                        // synthesized entries above get "1". Consumers can use this to tell the
                        // two kinds apart.
                        baggage.BaggagePiece = null;
                    }
                }

                #endregion

                #region CheckNullflightBaggage
                // Runs after the proposal-level step in both branches. It replaces every flight
                // detail's Baggages, so anything the detail held before is discarded.
                foreach (var flightGroup in item.FlightGroups)
                {
                    foreach (var flightDetail in flightGroup.FlightDetails)
                    {
                        // The airline name checked here is the current group's, but the weight
                        // rules use the first group's route and airline. The Id, route and flight
                        // number below come from the current detail.
                        if(!string.IsNullOrEmpty(flightGroup.AirlineName))
                        {
                            // This chain must match the proposal-level chain above rule for rule.
                            // It reads the same first-group fields, so within one proposal every
                            // detail whose group has an airline name gets the same weight. A
                            // change to one chain without the other makes proposal-level and
                            // detail-level weights disagree.
                            string bagweight = "30";
                            if ((_appConfig.Value.DOMCodes.Contains(item.FlightGroups.First().Origin.ToUpper() + ",") && _appConfig.Value.DOMCodes.Contains(item.FlightGroups.First().Destination.ToUpper() + ",")))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "ESB" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "GZP" && (item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "GZP" && item.FlightGroups.First().Destination.ToUpper() == "IKA" && (item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "ADB" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "IKA" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "TBZ" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "TBZ" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "TBZ" && item.FlightGroups.First().Destination.ToUpper() == "ESB" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "ESB" && item.FlightGroups.First().Destination.ToUpper() == "TBZ" && (item.FlightGroups.First().AirlineCode == "CPN" || item.FlightGroups.First().AirlineCode == "IV"))
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "BUS" || item.FlightGroups.First().Destination.ToUpper() == "BUS")
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IKA" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "IKA" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "TBZ" && item.FlightGroups.First().Destination.ToUpper() == "IST" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().Origin.ToUpper() == "IST" && item.FlightGroups.First().Destination.ToUpper() == "TBZ" && (item.FlightGroups.First().AirlineCode == "I3" || item.FlightGroups.First().AirlineCode == "TBM" || item.FlightGroups.First().AirlineCode == "HH"))
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "PC" || item.FlightGroups.First().AirlineCode == "VF")
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "MRJ" || item.FlightGroups.First().AirlineCode == "JI")
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "YZD")
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "IS")
                            {
                                bagweight = "25";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "IA")
                            {
                                bagweight = "30";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "IF")
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "D4")
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "G9")
                            {
                                bagweight = "30";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "FZ")
                            {
                                bagweight = "20";
                            }
                            else
                            if (item.FlightGroups.First().AirlineCode == "TK")
                            {
                                bagweight = "15";
                            }
                            // Each detail gets one adult check-in entry of one piece. Its Id is
                            // built from the detail's own upper-cased origin, destination,
                            // departure in yyyyMMddHHmmss form and flight number, so each leg of a
                            // connection gets a distinct Id. DepartureDateTime must have a value,
                            // or reading Value throws.
                            flightDetail.Baggages = new List<BaggageDTOModel>();
                            flightDetail.Baggages.Add(
                            new BaggageDTOModel
                            {
                                Id = flightDetail.Origin.ToUpper() + "|" + flightDetail.Destination.ToUpper() + "|" + flightDetail.DepartureDateTime.Value.ToString("yyyyMMddHHmmss") + "|" + flightDetail.FlightNumber,
                                From = flightDetail.Origin.ToUpper(),
                                To = flightDetail.Destination.ToUpper(),
                                FlightNo = flightDetail.FlightNumber,
                                PassengerType = "Adult",
                                BaggageType = "Checkin",
                                BaggagePiece = "1",
                                BaggageWeight = bagweight,
                                BaggageWeightMeasureUnit = "KG",

                            });
                        }
                        else
                        {
                        // When a group has no airline name, the detail gets an empty list and the
                        // offer-level list is left as it is.
                        flightDetail.Baggages = new List<BaggageDTOModel>();
                        }

                    }
                }
                #endregion 
            }
        }
        // Returns the mutated input response in an already-completed task, since nothing in the
        // handler is awaited.
        return Task.FromResult(inputParams.response);
    }

    #endregion
}
