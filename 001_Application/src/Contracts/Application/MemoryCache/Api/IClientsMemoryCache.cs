/*
 * Cache contract for client records: look one up by id, resolve a client id from API username and
 * password, list all of them, or call the argument-less Update.
 */
using Application.DTOs.Api.Partners;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Api
{
    public interface IClientsMemoryCache
    {
        public Task<ClientsDTOModel> Find(int clientId);
        public Task<int> GetClientId(string apiUsername, string password);
        public Task<List<ClientsDTOModel>> GetAll();
        public Task Update();
    }
}
