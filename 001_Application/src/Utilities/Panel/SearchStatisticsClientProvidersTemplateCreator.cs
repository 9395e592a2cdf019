/*
 * Expands two optional id lists into the client/provider key pairs used for search statistics.
 * Null lists count as empty. A side left empty appears as a null id in every key, and when both
 * sides have ids, their full cross product is produced.
 */
using Application.DTOs.Panel.Partners;

namespace Application.Utilities.Panel;

public static class SearchStatisticsClientProvidersTemplateCreator
{
    public static List<ClientProviderKeyDTOModel> Create(List<int> targetClientIds, List<int> targetProviderIds)
    {
        targetClientIds = targetClientIds ?? new List<int>();
        targetProviderIds = targetProviderIds ?? new List<int>();

        var result = new List<ClientProviderKeyDTOModel>();

        // When both lists are empty, exactly one key with both ids null is returned, so the result
        // is never empty.
        if (targetClientIds.Count == 0 && targetProviderIds.Count == 0)
        {
            result.Add(new ClientProviderKeyDTOModel
            {
                ClientId = null,
                ProviderId = null
            });
        }
        else if (targetClientIds.Count > 0 && targetProviderIds.Count == 0)
        {
            foreach (var clientId in targetClientIds)
            {
                result.Add(new ClientProviderKeyDTOModel
                {
                    ClientId = clientId,
                    ProviderId = null
                });
            }
        }
        else if (targetClientIds.Count == 0 && targetProviderIds.Count > 0)
        {
            foreach (var providerId in targetProviderIds)
            {
                result.Add(new ClientProviderKeyDTOModel
                {
                    ClientId = null,
                    ProviderId = providerId
                });
            }
        }
        else
        {
            // Example: clients [1,2] and providers [7,8,9] give six keys in client-major order:
            // (1,7), (1,8), (1,9), (2,7), (2,8), (2,9). Duplicate input ids are not removed and
            // produce duplicate keys.
            foreach (var clientId in targetClientIds)
            {
                foreach (var providerId in targetProviderIds)
                {
                    result.Add(new ClientProviderKeyDTOModel
                    {
                        ClientId = clientId,
                        ProviderId = providerId
                    });
                }
            }
        }

        return result;
    }

}
