/*
 * States whether a flight search rule exists and can carry that rule's nullable id.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class FlightSearchRuleExistenceDTOModel
    {
        public int? FlightSearchRuleId { get; set; }
        public bool IsExist { get; set; }
    }
}
