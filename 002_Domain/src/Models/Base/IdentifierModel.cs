/*
 * Base class supplying the integer Id that handlers look rows up by.
 */
namespace Domain.Models.Base
{
    public class IdentifierModel
    {
        public int Id { get; set; }
    }
}
