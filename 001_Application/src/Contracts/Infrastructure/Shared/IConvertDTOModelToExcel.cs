/*
 * Contract turning a list of any type into an Excel export, with optional pairs mapping field
 * names to translated headers.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;

namespace Application.Contracts.Infrastructure.Shared;

public interface IConvertDTOModelToExcel
{
    public ExcelExportResultDTOModel GenerateExcel<T>(LanguageDirection dir, List<T> data, List<(string FieldName, string Translation)>? headerMapping = null);
}
