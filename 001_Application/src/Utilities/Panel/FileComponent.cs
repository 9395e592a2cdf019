using Application.Contracts.Application.Utilities.Panel;
using Application.Contracts.Common;
using Application.Enums.Panel;
using Application.Objects.Shared;
using Microsoft.Extensions.Options;

namespace Application.Utilities.Panel;

/// <summary>
/// Writes a base64 file (plain or as a data URL) under appFilePath/{folder} and returns its path
/// relative to there, which readers put after cdnUrl.
/// </summary>
public class FileComponent : IFileComponent, IScoped
{
    private readonly IOptions<AppConfig> _appConfig;

    public FileComponent(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }

    public async Task<string> SaveAsync(FileFolder _fileFolder, string _fileData)
    {
        var header = _fileData.Contains(',') ? _fileData[.._fileData.IndexOf(',')] : "";
        var extension = header.StartsWith("data:") && header.Contains('/') ? "." + header[(header.IndexOf('/') + 1)..].Split(';', '+')[0] : "";
        var fileName = $"{Guid.NewGuid():N}{extension}";
        var folder = Path.Combine(_appConfig.Value.appFilePath ?? "", _fileFolder.ToString());
        Directory.CreateDirectory(folder);
        await File.WriteAllBytesAsync(Path.Combine(folder, fileName), Convert.FromBase64String(_fileData[(_fileData.IndexOf(',') + 1)..]));
        return $"{_fileFolder}/{fileName}";
    }
}
