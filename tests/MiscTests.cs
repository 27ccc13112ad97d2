/*
 * Covers the helpers in Misc and Combinatorial. These include sorting a collection by a property
 * name or by BaseFields, min and max, the numeric check, SHA-256 hashing, cloning and
 * serialisation round trips, ID computation from GUID parts with a running counter, and
 * permutation generation. Each test builds its own data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class MiscTests
    {
        public class Row
        {
            public string Code { get; set; }
            public int N { get; set; }
        }

        [Fact]
        public void SortsComparesHashesAndClones()
        {
            IList list = new ArrayList { new Row { N = 2 }, new Row { N = 9 }, new Row { N = 5 }, new Row { N = 1 } };
            // Sorting by the single property name N orders descending, giving 9, 5, 2, 1.
            Misc.QuickSortCollection(ref list, 0, list.Count - 1, "N");
            Assert.Equal(new[] { 9, 5, 2, 1 }, list.Cast<Row>().Select(r => r.N));

            Assert.Equal(7L, Misc.Max(3L, 7L));
            Assert.Equal(new DateTime(2020, 1, 1), Misc.Min(new DateTime(2020, 1, 1), new DateTime(2021, 1, 1)));
            Assert.True(Misc.IsNumeric("125"));
            Assert.False(Misc.IsNumeric("12a"));
            // The expected value is the standard SHA-256 digest of abc in lowercase hex.
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Misc.EncryptSHA256Managed("abc"));

            var r1 = new Row { Code = "A", N = 4 };
            // The copy is a new object that carries the same values.
            Row copy = r1.CloneWithJson();
            Assert.NotSame(r1, copy);
            Assert.Equal("A", copy.Code);
            var back = (Row)Misc.DeSerializeObject(typeof(Row), Misc.SerializeObject(r1));
            Assert.Equal(4, back.N);
            // An empty string gives a new default Row instead of failing.
            Assert.IsType<Row>(Misc.DeSerializeObject(typeof(Row), ""));
            // RunNoThrow swallows the exception, so the test carries on.
            Misc.RunNoThrow(() => throw new InvalidOperationException());
        }

        [Fact]
        public void SortsByFieldsAscending()
        {
            IList list = new ArrayList { new Row { Code = "B", N = 1 }, new Row { Code = "A", N = 2 }, new Row { Code = "A", N = 1 } };
            // Name and value pairs list the sort keys, Code and then N, and the sort is ascending:
            // A1, A2, B1.
            Misc.QuickSortCollection(ref list, 0, list.Count - 1, new BaseFields("Code", "", "N", 0));
            Assert.Equal(new[] { "A1", "A2", "B1" }, list.Cast<Row>().Select(r => r.Code + r.N));
        }

        [Fact]
        public void ComputesIdsInEachPart()
        {
            long counter = 1;
            // Part 1 gets the counter added, so 00000000 plus 1 is 00000001, and the counter moves
            // to 2.
            Guid first = Misc.ComputeID("00000000", "0ffa", "d049", "b9a8", "c9c5877066b0", 1, ref counter);
            Assert.Equal(new Guid("00000001-0ffa-d049-b9a8-c9c5877066b0"), first);
            Assert.Equal(2, counter);
            // Part 5 adds 2 to 000000000001, giving 000000000003, and the counter becomes 3.
            Guid last = Misc.ComputeID("00000000", "0ffa", "d049", "b9a8", "000000000001", 5, ref counter);
            Assert.Equal(new Guid("00000000-0ffa-d049-b9a8-000000000003"), last);
            // Part 2 is ffff, so adding 3 overflows its four hex digits; the call throws and the
            // counter stays at 3.
            Assert.Throws<ArgumentException>(() => Misc.ComputeID("0", "ffff", "0", "0", "0", 2, ref counter));
            Assert.Equal(3, counter);
            // There is no part 6 among the five GUID parts.
            Assert.Throws<ArgumentException>(() => Misc.ComputeID("0", "0", "0", "0", "0", 6, ref counter));
        }

        [Fact]
        public void GeneratesAllPermutations()
        {
            var values = new Combinatorial.Permutation();
            values.Add(1); values.Add(2); values.Add(3);
            List<Combinatorial.Permutation> perms = Combinatorial.Permutations.GeneratePermutations(ref values);
            // Three values give 3! = 6 permutations, all distinct, and the input still holds its
            // three values.
            Assert.Equal(6, perms.Count);
            Assert.Equal(6, perms.Select(p => string.Concat(p.Cast<object>())).Distinct().Count());
            Assert.Equal(3, values.Count());
            // The permutations compare so that the first one generated sorts before the last.
            Assert.True(perms[0].CompareTo(perms[5]) < 0);
        }
    }
}
