/*
 * Turns a list of objects of any type into an .xlsx file in memory with ClosedXML and returns its
 * bytes with a timestamped name. Reflection picks the columns: the caller's header mapping in its
 * given order, or else every public instance property with headers from GetHeaderName. Row 1 holds
 * the headers and each later row holds one item. IsNumericType decides which cells get numeric
 * values and which get text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using ClosedXML.Excel;

namespace Infrastructure.ExcelBuilder
{
    public class ConvertDTOModelToExcel : IConvertDTOModelToExcel, IScoped
    {
        /// <summary>
        /// headerMapping pairs property names with header text; a null or empty list means every
        /// public property is exported.
        /// </summary>
        public ExcelExportResultDTOModel GenerateExcel<T>(LanguageDirection dir, List<T> data,
            List<(string FieldName, string Translation)> headerMapping = null)
        {
            // The name uses local time to the second, so two exports in the same second get the
            // same name.
            var fileName = $"FlightOrders_{DateTime.Now:yyyyMMdd_HHmmss}.xlsx";

            using var stream = new MemoryStream();

            using var workbook = new XLWorkbook();
            var worksheet = workbook.Worksheets.Add(typeof(T).Name);
            // Only LanguageDirection.RTL turns right-to-left on; any other value leaves the sheet
            // left-to-right.
            worksheet.RightToLeft = dir == LanguageDirection.RTL;

            // Keyed by property name so mapped names can be looked up, and the match is
            // case-sensitive.
            var properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .ToDictionary(p => p.Name, p => p);

            var columnsToInclude = new List<PropertyInfo>();
            var columnHeaders = new List<string>();
            if (headerMapping != null && headerMapping.Any())
            {
                // Mapping entries that name no public property are skipped without error, and
                // headers stay aligned because both lists grow together.
                foreach (var (propertyName, headerName) in headerMapping)
                {
                    if (properties.ContainsKey(propertyName))
                    {
                        columnsToInclude.Add(properties[propertyName]);
                        columnHeaders.Add(headerName);
                    }
                }
            }
            else
            {
                columnsToInclude = properties.Values.ToList();
                foreach (var prop in columnsToInclude)
                {
                    columnHeaders.Add(GetHeaderName(prop));
                }
            }

            // Headers are written even when data is empty, giving a file with only row 1.
            for (int i = 0; i < columnsToInclude.Count; i++)
            {
                worksheet.Cell(1, i + 1).Value = columnHeaders[i];
            }

            var headerRow = worksheet.Row(1);
            headerRow.Style.Font.Bold = true;
            headerRow.Style.Fill.BackgroundColor = XLColor.LightGray;
            headerRow.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

            var row = 2;
            foreach (var item in data)
            {
                for (int i = 0; i < columnsToInclude.Count; i++)
                {
                    object value = columnsToInclude[i].GetValue(item);
                    var cell = worksheet.Cell(row, i + 1);
                    
                    // Nulls become empty text, so a nullable number with no value leaves a blank
                    // cell, not zero.
                    if (value == null)
                    {
                        cell.Value = "";
                    }
                    else if (IsNumericType(columnsToInclude[i].PropertyType))
                    {
                        // E.g. a decimal 12.5 is stored as the number 12.5, and an int? holding 3
                        // also lands here because IsNumericType unwraps Nullable.
                        cell.Value = Convert.ToDouble(value);
                    }
                    else
                    {
                        // Everything else, including enums, DateTime and bool, is written as its
                        // ToString text.
                        cell.Value = value.ToString();
                    }
                }
                row++;
            }

            worksheet.Columns().AdjustToContents();
            // The workbook is saved into the stream before ToArray copies the bytes; both are
            // disposed when the method returns.
            workbook.SaveAs(stream);

            return new ExcelExportResultDTOModel()
            {
                FileContent = stream.ToArray(),
                FileName = fileName
            };
        }
        /// <summary>
        /// Only these seven types, plain or nullable, count as numbers; others such as uint or
        /// ulong fall to the text branch.
        /// </summary>
        private bool IsNumericType(Type type)
        {
            Type underlyingType = Nullable.GetUnderlyingType(type) ?? type;
            
            return underlyingType == typeof(int) || 
                   underlyingType == typeof(long) || 
                   underlyingType == typeof(short) || 
                   underlyingType == typeof(byte) ||
                   underlyingType == typeof(decimal) || 
                   underlyingType == typeof(double) ||
                   underlyingType == typeof(float);
        }
        /// <summary>
        /// A DisplayAttribute Name is used as a resource key when ResourceType is set, falling back
        /// to the property name if the key is missing. Without ResourceType the Name is used
        /// literally, and with no attribute or an empty Name the property name is used.
        /// </summary>
        private string GetHeaderName(PropertyInfo prop)
        {
            var displayAttr = prop.GetCustomAttribute<DisplayAttribute>();

            if (displayAttr != null && !string.IsNullOrEmpty(displayAttr.Name))
            {
                if (displayAttr.ResourceType != null)
                {
                    var resourceManager = new ResourceManager(displayAttr.ResourceType);
                    return resourceManager.GetString(displayAttr.Name) ?? prop.Name;
                }
                return displayAttr.Name;
            }

            return prop.Name;
        }
    }
}
