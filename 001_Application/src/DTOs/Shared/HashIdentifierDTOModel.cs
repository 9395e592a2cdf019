/*
 * Wraps one hash string that serves as an identifier.
 */
namespace Application.DTOs.Shared
{
    public class HashIdentifierDTOModel
    {
        public string HashId { get; set; }
    }
}
