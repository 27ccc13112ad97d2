/*
 * Exercises the DataTable helpers in DT against small in-memory tables. It covers filtered,
 * ordered and distinct views, column aggregates, single-row filters, cloning, mapping rows to
 * objects and back, building an INSERT script, and a CSV save and reload. Each test builds its own
 * table, so no state carries from one test to the next.
 */
using System;
using System.Data;
using IO = System.IO;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class DTTests
    {
        public class Person
        {
            public string Name { get; set; }
            public int Age { get; set; }
        }

        private static DataTable People()
        {
            var dt = new DataTable("P");
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Age", typeof(int));
            dt.Rows.Add("Ana", 30);
            dt.Rows.Add("Rui", 20);
            // The third row repeats the first on purpose, and the sum, count and distinct checks
            // below rely on it.
            dt.Rows.Add("Ana", 30);
            return dt;
        }

        [Fact]
        public void FiltersSortsAggregatesAndDistincts()
        {
            DataTable dt = People();
            DataTable young = DT.GetFilteredDT(dt, "Age < 25");
            Assert.Equal("Rui", young.Rows[0]["Name"]);
            // The sum covers every row, 30 + 20 + 30 = 80, and aggregates come back as double.
            Assert.Equal(80.0, DT.ComputeColAggregate(dt, "Age", Misc.enuAGGREGATE_TYPES.SUM));
            Assert.Equal(20.0, DT.ComputeColAggregate(dt, "Age", Misc.enuAGGREGATE_TYPES.MIN));
            // The optional filter limits the count to the two Ana rows.
            Assert.Equal(2.0, DT.ComputeColAggregate(dt, "Age", Misc.enuAGGREGATE_TYPES.COUNT, "Name = 'Ana'"));
            // Listing Name,Age with true collapses the duplicate Ana row, leaving 2 of 3 rows. The
            // BaseFields filter with false keeps both Ana rows.
            Assert.Equal(2, DT.GetFilteredOrderedDT(dt, true, "Name,Age").Rows.Count);
            Assert.Equal(2, DT.GetFilteredOrderedDT(dt, false, "", new BaseFields("Name", "Ana")).Rows.Count);
        }

        [Fact]
        public void FiltersRowByColumnValue()
        {
            DataTable dt = People();
            dt.Rows.Add(DBNull.Value, 5);
            // Age 30 lies within 25 to 35 and Age 20 does not. A column the table lacks yields
            // false rather than an exception.
            Assert.True(DT.FilterDataRow(dt.Rows[0], new BaseFilter("P", "Age", 25, 35)));
            Assert.False(DT.FilterDataRow(dt.Rows[1], new BaseFilter("P", "Age", 25, 35)));
            Assert.False(DT.FilterDataRow(dt.Rows[0], new BaseFilter("P", "Missing", 25, 35)));
            Assert.True(DT.FilterDataRow(dt.Rows[1], new BaseField("Name", "Rui")));
            // Row 3, added above with a DBNull name, does not match "Rui".
            Assert.False(DT.FilterDataRow(dt.Rows[3], new BaseField("Name", "Rui")));
        }

        [Fact]
        public void ClonesTheSameTableTwice()
        {
            DataTable dt = People();
            Assert.Equal(3, DT.Clone(dt).Rows.Count);
            // Cloning leaves the source table outside any DataSet, which is why the same table can
            // be cloned again.
            Assert.Null(dt.DataSet);
            Assert.Equal(3, DT.Clone(dt).Rows.Count);
            Assert.Equal(3, DT.Clone(DT.Clone(dt)).Rows.Count);
            Assert.Equal(3, DT.CopyDT(dt).Rows.Count);
        }

        [Fact]
        public void MovesRowsToObjectsAndBack()
        {
            DataTable dt = People();
            object p = new Person();
            // Row index 1 is Rui, and its Name and Age columns fill the same-named properties.
            DT.DrToObject(ref dt, 1, ref p);
            Assert.Equal("Rui", ((Person)p).Name);
            Assert.Equal(20, ((Person)p).Age);
            // The object is appended as a new row, at index 3.
            DT.ObjectToDr(ref dt, new Person { Name = "Eva", Age = 9 });
            Assert.Equal("Eva", dt.Rows[3]["Name"]);
        }

        [Fact]
        public void WritesInsertScriptWithNull()
        {
            var dt = new DataTable();
            dt.Columns.Add("A", typeof(string));
            dt.Columns.Add("B", typeof(int));
            dt.Rows.Add("O'Brien", DBNull.Value);
            // The single quote is doubled, DBNull becomes the bare word NULL, and the script ends
            // with a newline.
            Assert.Equal("INSERT INTO T ( A,B ) VALUES ( 'O''Brien',NULL )" + Environment.NewLine,
                DT.BuildSql_SaveDT_Insert(ref dt, "T"));
        }

        [Fact]
        public void SavesAndLoadsCsvWithAccents()
        {
            // The finally block deletes this folder even when an assertion fails.
            string dir = TempDir.New("u03dt");
            try
            {
                string file = IO.Path.Combine(dir, "p.csv");
                var dt = new DataTable();
                dt.Columns.Add("Nome", typeof(string));
                dt.Columns.Add("Cidade", typeof(string));
                dt.Rows.Add("João", "Évora");
                dt.Rows.Add("Rui", DBNull.Value);
                DT.LoadDT2CSV(file, dt);
                DataTable back = DT.LoadCSV2DT(file);
                Assert.Equal("Cidade", back.Columns[1].ColumnName);
                Assert.Equal("João", back.Rows[0]["Nome"]);
                Assert.Equal("Évora", back.Rows[0]["Cidade"]);
                // A DBNull cell reads back as DBNull and accented text survives the round trip. A
                // missing file raises a plain Exception.
                Assert.Equal(DBNull.Value, back.Rows[1]["Cidade"]);
                Assert.Throws<Exception>(() => DT.LoadCSV2DT(IO.Path.Combine(dir, "none.csv")));
            }
            finally { IO.Directory.Delete(dir, true); }
        }
    }
}
