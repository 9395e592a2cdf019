/*
 * OneWay is 1, RoundTripBundled is 2 and RoundTripSeperated is 3, so zero names none.
 */
namespace Application.Enums.Shared;

public enum TripType
{
    OneWay = 1,

    RoundTripBundled = 2,

    RoundTripSeperated = 3
}
