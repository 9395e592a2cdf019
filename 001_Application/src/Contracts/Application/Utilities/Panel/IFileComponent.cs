/*
 * Contract that saves file data, passed as a string, into a folder and returns a string.
 */
using Application.Enums.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Utilities.Panel
{
    public interface IFileComponent
    {
        public Task<string> SaveAsync(FileFolder _fileFolder, string _fileData);
    }
}
