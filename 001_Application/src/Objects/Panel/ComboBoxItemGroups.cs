/*
 * Groups a sequence of ComboBoxItems under a single Title string.
 */
using System.Collections.Generic;

namespace Application.Objects.Panel;

public class ComboBoxItemGroups
{
    public string Title { get; set; }

    public IEnumerable<ComboBoxItems> ComboBoxItems { get; set; }
}
