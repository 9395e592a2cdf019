/*
 * The only member, All, is -1; every other integer has no name.
 */
namespace Application.Enums.Panel;

public enum SelectEntityType
{
    All = -1,
}
