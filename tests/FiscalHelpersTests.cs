/*
 * Checks the fiscal helpers in FuncoesGlobais against fixed expected values. It covers mapping
 * between civil and accounting months for a year that starts in October, finding the accounting
 * year of a month, and validating taxpayer numbers by the location of the company's seat. Each
 * assertion calls a static helper directly, with no shared state.
 */
using System;
using Xunit;
using F9 = SOLRITO.Utils.PRI.Plat.FuncoesGlobais;
using Loc = SOLRITO.Utils.PRI.Plat.EnumLocalizacaoSede;

namespace SOLRITO.Utils.Tests
{
    public class FiscalHelpersTests
    {
        [Fact]
        public void MonthsAndYearsMapOntoAFiscalYearStartingInOctober()
        {
            // With start month 10, October is accounting month 1, so March is 6 and September is
            // 12; month 14, above 12, comes back unchanged.
            Assert.Equal(6, F9.MapeiaMesCivilMesContabilistico(3, 10));
            Assert.Equal(12, F9.MapeiaMesCivilMesContabilistico(9, 10));
            Assert.Equal(14, F9.MapeiaMesCivilMesContabilistico(14, 10));
            // The reverse mapping turns accounting month 6 into March and month 1 into October.
            Assert.Equal(3, F9.MapeiaMesContabilisticoMesCivil(6, 10));
            Assert.Equal(10, F9.MapeiaMesContabilisticoMesCivil(1, 10));
            // For 2024 with start 10, month 3 is expected to give 2023 and month 13 to give 2024,
            // while month 16 falls outside the range and gives -1.
            Assert.Equal(2023, F9.DaAnoContabilistico(3, 2024, 10));
            Assert.Equal(2024, F9.DaAnoContabilistico(13, 2024, 10));
            Assert.Equal(-1, F9.DaAnoContabilistico(16, 2024, 10));
        }

        /// <summary>
        /// The same nine digits pass for mainland Portugal but fail for Brazil, and France accepts
        /// both a nine-digit and a fourteen-digit number.
        /// </summary>
        [Theory]
        [InlineData("123456789", Loc.lsPortugalCont, true)]
        [InlineData("123456788", Loc.lsAcores, false)]
        [InlineData("732829320", Loc.lsFranca, true)]
        [InlineData("73282932000074", Loc.lsFranca, true)]
        [InlineData("123456789", Loc.lsBrasil, false)]
        public void ValidaNumContribuintePerLocation(string number, Loc location, bool valid)
        {
            Assert.Equal(valid, F9.ValidaNumContribuinte(number, location));
        }

        /// <summary>
        /// The first letter of a CIF decides its control character: A must end in a digit and Q in
        /// a letter.
        /// </summary>
        [Theory]
        [InlineData("12345678z", true)]  // NIF, upper-cased first
        [InlineData("X1234567L", true)]  // NIE
        [InlineData("A58818501", true)]  // CIF with a control digit
        [InlineData("A5881850A", false)] // A takes a digit
        [InlineData("Q2826000H", true)]  // CIF with a control letter
        [InlineData("Q28260008", false)] // Q takes a letter
        [InlineData("0 123456T", false)] // digits only
        [InlineData("B1234", false)]
        public void SpanishNumbersAreCheckedByTheirControlCharacter(string number, bool valid)
        {
            Assert.Equal(valid, F9.ValidaNumContribuinte(number, Loc.lsEspanha));
        }
    }
}
