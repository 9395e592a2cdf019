/*
 * Pairs an int location id with its LocationType.
 */
using Application.Enums.Panel;

namespace Application.DTOs.Panel.VairableDefinitions
{
    public class LocationTypeWithIdDTOModel
    {
        public int Id { get; set; }

        public LocationType LocationType { get; set; }
    }
}
