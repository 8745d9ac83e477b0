/*
 * Checks that inPairsString joins the given count of items per row with the separator, puts a
 * newline between rows, and returns an empty string for empty input.
 */
using System;
using ShareController.PublicFun;
using Xunit;

namespace ShareController.Tests
{
    public class StringPublicFunTests
    {
        [Fact]
        public void InPairsStringJoinsRowsOfGivenCount()
        {
            StringPublicFun fun = new StringPublicFun();
            Assert.Equal("a,b" + Environment.NewLine + "c,d" + Environment.NewLine + "e", fun.inPairsString(new[] { "a", "b", "c", "d", "e" }, 2, ","));
            Assert.Equal("", fun.inPairsString(new string[0], 2, ","));
        }
    }
}
