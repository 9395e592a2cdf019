/*
 * Checks that ConvertDTOModelToExcel writes a list of objects as an xlsx file, by reading the
 * returned bytes back with ClosedXML. The sheet is named after the element type, with one header
 * row and one row per item. The first test covers Display names, right-to-left direction and an
 * empty nullable cell. The second test passes a column mapping that sets the order and the header
 * text.
 */
using System.ComponentModel.DataAnnotations;
using Application.Enums.Panel;
using ClosedXML.Excel;
using Infrastructure.ExcelBuilder;

namespace Infrastructure.Tests;

public class ConvertDTOModelToExcelTests
{
    public class Row
    {
        [Display(Name = "Passenger")]
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public int? Seats { get; set; }
    }

    /// <summary>
    /// The second item leaves Seats null, to check how a missing nullable value is written.
    /// </summary>
    private static readonly List<Row> Rows = [new() { Name = "Ali", Amount = 12.5m, Seats = 2 }, new() { Name = "Sara", Amount = 3m }];

    [Fact]
    public void GenerateExcel_WritesHeadersAndRows()
    {
        var result = new ConvertDTOModelToExcel().GenerateExcel(LanguageDirection.RTL, Rows);

        using var sheet = new XLWorkbook(new MemoryStream(result.FileContent));
        var ws = sheet.Worksheet(nameof(Row));
        Assert.StartsWith("FlightOrders_", result.FileName);
        Assert.True(ws.RightToLeft);
        var headers = Enumerable.Range(1, 3).Select(c => ws.Cell(1, c).GetString()).ToList();
        // Without a mapping the column order is not fixed, so the headers are compared sorted and
        // each cell is located by its header's position. Name appears under its Display name.
        Assert.Equal(["Amount", "Passenger", "Seats"], headers.Order());
        var amount = headers.IndexOf("Amount") + 1;
        var seats = headers.IndexOf("Seats") + 1;
        Assert.Equal("Ali", ws.Cell(2, headers.IndexOf("Passenger") + 1).GetString());
        Assert.Equal(12.5, ws.Cell(2, amount).GetDouble());
        Assert.Equal(2, ws.Cell(2, seats).GetDouble());
        Assert.True(ws.Cell(3, seats).IsEmpty() || ws.Cell(3, seats).GetString() == "");
        // One header row plus two data rows gives 3 used rows.
        Assert.Equal(3, ws.LastRowUsed().RowNumber());
    }

    [Fact]
    public void GenerateExcel_WithMapping_OrdersAndRenamesColumns()
    {
        var result = new ConvertDTOModelToExcel().GenerateExcel(LanguageDirection.LTR, Rows, [("Amount", "Sum"), ("Name", "Who"), ("Missing", "X")]);

        using var sheet = new XLWorkbook(new MemoryStream(result.FileContent));
        var ws = sheet.Worksheet(1);
        Assert.False(ws.RightToLeft);
        // The mapping sets the order and names of the columns. The pair for a property that does
        // not exist is expected to add no column, and unmapped Seats is left out, so column 3 is
        // empty.
        Assert.Equal(("Sum", "Who", ""), (ws.Cell(1, 1).GetString(), ws.Cell(1, 2).GetString(), ws.Cell(1, 3).GetString()));
        // Row 3 holds the second item: 3 under Sum, then its name under Who.
        Assert.Equal((3.0, "Sara"), (ws.Cell(3, 1).GetDouble(), ws.Cell(3, 2).GetString()));
    }
}
