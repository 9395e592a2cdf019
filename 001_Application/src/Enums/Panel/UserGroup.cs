/*
 * The values 1, 2 and 4 are powers of two, but no Flags attribute is declared.
 */
namespace Application.Enums.Panel;

public enum UserGroup
{
    Admin = 1,
    Supporter = 2,
    ClientUser = 4
}
