/*
 * Each language carries a LanguageDirection attribute: Farsi is right-to-left and English is
 * left-to-right.
 */
using Application.Enums.Attributes;

namespace Application.Enums.Panel;

public enum Language
{
    [LanguageDirection(LanguageDirection.RTL)]
    Farsi = 1,

    [LanguageDirection(LanguageDirection.LTR)]
    English = 2
}
