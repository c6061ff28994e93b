// Stand-in for the NuGet package ExcelDataReader.DataSet, which the registry does not serve: the
// AsDataSet extension and its two configuration classes, only as far as ProductPriceController
// uses them, over the real ExcelDataReader 3.6.0 (.xlsx and .xls alike). The web project compiles it.
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        /// <summary>Takes each sheet's first row as its header, not as a data row (the caller reads no column names).</summary>
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        /// <summary>One table a sheet, of the sheet's width; an empty cell is DBNull.</summary>
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            var set = new DataSet();
            reader.Reset();
            do
            {
                var useHeaderRow = configuration?.ConfigureDataTable?.Invoke(reader)?.UseHeaderRow == true;
                var table = set.Tables.Add(reader.Name);
                for (var i = 0; i < reader.FieldCount; i++)
                    table.Columns.Add("Column" + i, typeof(object));
                for (var first = useHeaderRow; reader.Read(); first = false)
                    if (!first)
                        table.Rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
            } while (reader.NextResult());
            return set;
        }
    }
}
