namespace Persistence.Contents;

/// <summary>
/// Declares no members, so it adds no contract of its own.
/// </summary>
public interface IMainDBContext
{
}
