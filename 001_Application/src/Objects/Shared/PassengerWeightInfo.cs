/*
 * Pairs a passenger type string with an integer weight.
 */
namespace Application.Objects.Shared;

public class PassengerWeightInfo
{
    public string PassengerType { get; set; }
    public int Weight { get; set; }
}
