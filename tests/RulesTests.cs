/*
 * Checks DataInterface.TestExpr, which validates a rule formula against a list of column
 * shortcuts. It also checks GetDocType, which maps a document prefix to a type and a subtype.
 */
using System.Collections.Generic;
using Xunit;

namespace GeneratorZD.Tests
{
    public class RulesTests
    {
        [Fact]
        public void TestExprAcceptsFormulasOverShortcutsAndRefusesBadOrEmptyOnes()
        {
            var shortcuts = new List<string> { "R14", "PW1", "A", "B", "R1" };
            // Lower-case shortcuts and a decimal comma are accepted.
            Assert.True(DataInterface.TestExpr("a > b && (pw1 + r14) >= 2,5", shortcuts));
            Assert.True(DataInterface.TestExpr("A < B || !(R1 = 0)", shortcuts));
            Assert.False(DataInterface.TestExpr("A B", shortcuts));
            Assert.False(DataInterface.TestExpr("A +", shortcuts));
            Assert.False(DataInterface.TestExpr("  ", shortcuts));
            // X is not among the shortcuts, so the formula is refused.
            Assert.False(DataInterface.TestExpr("X > 1", shortcuts));
        }

        [Fact]
        public void TestExprNeedsLongerShortcutsFirst()
        {
            // R1 replaced inside R14 leaves "1.1 4", which does not parse.
            Assert.False(DataInterface.TestExpr("R14 > 0", new List<string> { "R1", "R14" }));
        }

        [Fact]
        public void GetDocTypeMapsPrefixesCaseSensitively()
        {
            int type, subType;
            Assert.True(DataInterface.GetDocType("FSzal", out type, out subType));
            Assert.Equal(2, type);
            Assert.Equal(3, subType);
            Assert.False(DataInterface.GetDocType("fs", out type, out subType));
            // On failure both outputs are set to -1.
            Assert.Equal(-1, type);
            Assert.Equal(-1, subType);
        }
    }
}
