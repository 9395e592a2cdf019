/*
 * Result of an Excel export: the raw file bytes and the name to give the file.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class ExcelExportResultDTOModel
    {
        public byte[] FileContent { get; set; }
        public string FileName { get; set; }
    }
}
