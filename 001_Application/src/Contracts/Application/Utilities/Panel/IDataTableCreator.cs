/*
 * Panel helper that fills a SysResult with grid data for entity type T from a table request.
 */
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Utilities.Panel
{
    public interface IDataTableCreator
    {
        public Task<SysResult> GetGridData<T>(SysResult result, DataTableRequest request) where T : class;
    }
}
