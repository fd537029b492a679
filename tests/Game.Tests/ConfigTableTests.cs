/*
 * Checks that the game's config tables survive their byte form. Rows are placed in a table's
 * static Data, written with GetDicBytes and read back with Load, which rebuilds Data from the
 * bytes. A hand-written tab-separated table shows that a repeated key keeps the later row.
 */
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace Game.Tests
{
    public class ConfigTableTests
    {
        [Fact]
        public void RowsWrittenByTheirTableLoadBackTheSame()
        {
            Class_level.Data = new Dictionary<int, Class_level>
            {
                [1] = new Class_level { Level = 1, Exp = 100, ApMaxIncrease = 2, ApRecover = 5,
                    Reward = new[] { new Struct_Burst2Int { Key = 1001, Value = 50 }, new Struct_Burst2Int { Key = 1002, Value = 3 } } },
                [2] = new Class_level { Level = 2, Exp = 250, ApMaxIncrease = 0, ApRecover = 6, Reward = new Struct_Burst2Int[0] },
            };
            // GetDicBytes is called on a fresh instance, yet the test expects it to hold the rows
            // of the static Data, so the whole table goes to bytes and back.
            Class_level.Load(new Class_level().GetDicBytes());

            Assert.Equal(2, Class_level.Data.Count);
            Class_level one = Class_level.Data[1];
            Assert.Equal(new[] { 100, 2, 5 }, new[] { one.Exp, one.ApMaxIncrease, one.ApRecover });
            Assert.Equal(new[] { 1001, 50, 1002, 3 }, new[] { one.Reward[0].Key, one.Reward[0].Value, one.Reward[1].Key, one.Reward[1].Value });
            // An empty Reward array has to come back as empty, not as null.
            Assert.Empty(Class_level.Data[2].Reward);
            Assert.Equal(6, Class_level.Data[2].ApRecover);

            Class_energy.Data = new Dictionary<string, Class_energy>
            {
                ["e1"] = new Class_energy { ID = "e1", Period = "1", Reward = new Struct_Burst2Int { Key = 3, Value = 20 },
                    desctxt = "two\tcells\nand a \\ line", timetxt = "", ClaimCost = null },
            };
            Class_energy.Load(new Class_energy().GetDicBytes());

            Class_energy e = Class_energy.Data["e1"];
            Assert.Equal(20, e.Reward.Value);
            Assert.Null(e.ClaimCost);
            Assert.Equal("two\tcells\nand a \\ line", e.desctxt);
            Assert.Equal("", e.timetxt);
        }

        [Fact]
        public void ARepeatedKeyKeepsTheLaterRow()
        {
            // Cells are split by tabs and rows by newlines, and k1 appears twice, so two distinct
            // keys remain.
            string table = "3\nk1\ttext one\tx\nk2\tother\ty\nk1\ttext two\tz\n";
            Class_language.Load(Encoding.UTF8.GetBytes(table));

            Assert.Equal(2, Class_language.Data.Count);
            Assert.Equal("text two", Class_language.Data["k1"].English);
        }
    }
}
