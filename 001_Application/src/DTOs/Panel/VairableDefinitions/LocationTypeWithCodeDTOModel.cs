/*
 * Pairs a location code string with its LocationType.
 */
using Application.Enums.Panel;

namespace Application.DTOs.Panel.VairableDefinitions;

public class LocationTypeWithCodeDTOModel
{
    public string Code { get; set; }

    public LocationType LocationType { get; set; }
}
