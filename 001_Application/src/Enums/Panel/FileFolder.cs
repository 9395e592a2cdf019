/*
 * Single member, ClientUserChatDetail, with the implicit value 0.
 */
namespace Application.Enums.Panel;

public enum FileFolder
{
    ClientUserChatDetail,
}
