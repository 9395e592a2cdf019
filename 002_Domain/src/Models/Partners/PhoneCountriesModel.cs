/*
 * Empty entity that carries only the inherited integer Id.
 */
using Domain.Models.Base;

namespace Domain.Models.Partners
{
    public class PhoneCountriesModel : IdentifierModel
    {
    }
}
