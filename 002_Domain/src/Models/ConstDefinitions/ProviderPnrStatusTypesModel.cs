/*
 * Empty entity that carries only the inherited integer Id.
 */
using Domain.Models.Base;

namespace Domain.Models.ConstDefinitions
{
    public class ProviderPnrStatusTypesModel : IdentifierModel
    {
    }
}
