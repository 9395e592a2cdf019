/*
 * Converts between bool and ActiveStatus, where only Active maps to true, and adds a null guard
 * that throws BusinessLogicErrorException.
 */
using Application.Enums.Panel;
using Application.Exceptions.Panel;

namespace Application;

public static class ActiveStatusExtension
{
    public static ActiveStatus ToActiveStatus(this bool value)
    {
        return value ? ActiveStatus.Active : ActiveStatus.Deactive;
    }

    public static bool ToBoolean(this ActiveStatus value)
    {
        return value == ActiveStatus.Active;
    }

    /// <summary>
    /// A null status compares unequal to Active, so it yields false.
    /// </summary>
    public static bool ToBoolean(this ActiveStatus? value)
    {
        return value == ActiveStatus.Active;
    }

    public static void MustNotNull(this object value, string message)
    {
        if (value == null)
            throw new BusinessLogicErrorException(message);
    }
}
