/*
 * Checks TableControl's data access and drawing. SetValues takes a 4x3 array for the data rows,
 * and SetValue and GetValue address one cell by row and column. Reads out of range return null,
 * and changing Rows or Cols clears the cells.
 */
using System.Drawing;
using BrareZo;
using Xunit;

namespace BrareZo.Tests
{
	public class TableControlTests
	{
		// The default table: 5 rows (a header and 4 data rows) by 3 columns.
		static string[,] Data()
		{
			return new string[,] { { "a", "b", "c" }, { "d", "e", "f" }, { "g", "h", "i" }, { "j", "k", "l" } };
		}

		[Fact]
		public void HoldsTheDataRowsUnderTheHeader()
		{
			TableControl table = new TableControl();
			table.ColumnStrings = new string[] { "Name", "Value", "Unit" };
			table.ColumnStartColor = table.ColumnEndColor = Color.Black;
			table.TableStartColor = table.TableEndColor = Color.White;

			Assert.True(table.SetValues(Data()));
			// Rows and columns count from 0 over the data rows only, so (3,2) is the last cell of
			// the last data row.
			table.SetValue(3, 2, "z");
			Assert.Equal("z", table.GetValue(3, 2));
			Assert.Equal("e", table.GetValues()[1, 1]);

			Bitmap shot = Ui.Draw(table);
			// y 5 lies in the header row, drawn in the black column colour; y 50 lies in the white
			// data area.
			Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(8, 5).ToArgb());
			Assert.Equal(Color.White.ToArgb(), shot.GetPixel(8, 50).ToArgb());
		}

		[Fact]
		public void SetValuesRefusesDataOfTheWrongShape()
		{
			TableControl table = new TableControl();
			table.SetValues(Data());
			// A 5x3 array would count the header as a data row, and 4x2 lacks a column. Both are
			// refused, and the earlier data stays.
			Assert.False(table.SetValues(new string[5, 3]));
			Assert.False(table.SetValues(new string[4, 2]));
			Assert.Equal("a", table.GetValue(0, 0));
		}

		[Fact]
		public void GetValueOutOfRangeIsNull()
		{
			TableControl table = new TableControl();
			table.SetValues(Data());
			Assert.Null(table.GetValue(4, 0));
			Assert.Null(table.GetValue(0, 3));
		}

		[Fact]
		public void ChangingRowsOrColsClearsTheCells()
		{
			TableControl table = new TableControl();
			table.SetValues(Data());
			// Setting Rows to 5, the default it already has, still clears the cells.
			table.Rows = 5;
			Assert.Null(table.GetValue(0, 0));

			table.SetValues(Data());
			table.Cols = 3;
			Assert.Null(table.GetValue(0, 0));
		}
	}
}
