/*
 * Checks parsing, formatting and conversion of the `Length`, `Area`, `Mass`, `Volume` and
 * `NthPower` unit types, which all hold millimetre-based values. A `TestUnitsProvider` selects
 * imperial units, precision or the area and mass unit. Each type is also checked through its
 * formatter, `IConvertible` and its `TypeConverter`.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using TALLENEX.Shared.Utility;
using Xunit;

namespace TALLENEX.Tests.Units
{
    public class UnitsTests
    {
        /// <summary>
        /// A precision of 16 rounds inch fractions to sixteenths.
        /// </summary>
        private static readonly IUnitsProvider Imperial = new TestUnitsProvider { Units = UnitsOfMeasurement.Imperial, ImperialPrecision = 16 };

        [Fact]
        public void LengthParsesAndFormatsMetricAndFeetInches()
        {
            // One foot and 2 3/4 inches is 14.75 in, and 14.75 × 25.4 = 374.65 mm; text without
            // marks or a provider is read as millimetres.
            Assert.Equal(374.65, Length.Parse("1' 2 3/4\"").Millimeters, 6);
            Assert.Equal(-457.2, Length.Parse("-1' 6\"").Millimeters, 6);
            Assert.Equal(200.5, Length.Parse("200.5").Millimeters, 6);
            Assert.Equal(457.2, Length.Parse("1' 6\"", Imperial).Millimeters, 6);
            Length length = 374.65;
            Assert.Equal("1' 2 3/4\"", length.ToString(Imperial));
            // Passing true puts the fraction in brackets.
            Assert.Equal("1' 2 [3/4]\"", length.GetFeetAndInches(16, true));
            Assert.Equal("374.650", length.ToString(UnitsOfMeasurement.Metric, 16));
            // 1000 mm is 39.37 in, which rounds at precision 0 to 39 in, that is 3 feet and 3
            // inches.
            Assert.Equal("3' 3\"", ((Length)1000).GetFeetAndInches(0));
        }

        [Fact]
        public void LengthRejectsMalformedText()
        {
            // A dash between feet and inches is rejected, and under imperial units a bare number
            // without marks is rejected too.
            Assert.Throws<FormatException>(() => Length.Parse("1'-2 3/4\""));
            Assert.Throws<FormatException>(() => Length.Parse("12", Imperial));
            Length result;
            Assert.False(Length.TryParse("abc", UnitsOfMeasurement.Metric, out result));
        }

        [Fact]
        public void AreaMassAndVolumeConvertBetweenUnits()
        {
            Area area = 1.5e6;
            // 1.5e6 mm² is 1.5 m², which formats with "I" as square feet (1.5 / 0.09290304 ≈
            // 16.146) and with "II" as square inches (1.5e6 / 645.16 ≈ 2325.005).
            Assert.Equal("16.146", area.ToString("I", CultureInfo.InvariantCulture));
            Assert.Equal("2325.005", area.ToString("II", CultureInfo.InvariantCulture));
            Assert.Equal(185806.08, Area.Parse("2", new TestUnitsProvider { Units = UnitsOfMeasurement.Imperial, UnitsOfArea = UnitsOfArea.FeetSquared }).MillimetersSquared, 6);

            Mass mass = 1000;
            Assert.Equal("2204.623", mass.ToString("LB", CultureInfo.InvariantCulture));
            Assert.Equal("0.984", mass.ToString(UnitsOfMass.LongTons));
            // 2000 lb × 0.45359237 kg gives 907.18474 kg.
            Assert.Equal(907.18474, Mass.Parse("2000", new TestUnitsProvider { UnitsOfMass = UnitsOfMass.Pounds }).Kilograms, 6);

            Volume cubicFoot = 28316846.592;
            Assert.Equal("1.000", cubicFoot.ToString("I", CultureInfo.InvariantCulture));
            Assert.Equal("1728.000", cubicFoot.ToString("II", CultureInfo.InvariantCulture));
            // With no provider, the number is read in cubic metres, so 1 gives 1e9 mm³.
            Assert.Equal(1e9, Volume.Parse("1", null).MillimetersCubed, 3);
        }

        [Fact]
        public void UnitFormattersFormatNumbersInTheGivenCultureAndLeaveTextAlone()
        {
            foreach (ICustomFormatter formatter in new ICustomFormatter[] { new AreaFormatter(), new LengthFormatter(), new MassFormatter(), new VolumeFormatter() })
            {
                Assert.EndsWith(" of P1", string.Format((IFormatProvider)formatter, "{0} of {1}", 1, "P1"));
                // Passing de-DE must give a comma as the decimal separator.
                Assert.Contains(",", formatter.Format(null, 1.5, CultureInfo.GetCultureInfo("de-DE")));
            }
        }

        [Fact]
        public void NthPowerConvertsByItsPower()
        {
            NthPower value = new NthPower(4, 1e12);
            // With power 4, the value is in mm⁴, so 1e12 mm⁴ = 1 m⁴, and dividing by 25.4⁴ gives
            // about 2402509.610 in⁴.
            Assert.Equal(1, value.Meters, 9);
            Assert.Equal("2402509.610", value.ToString("II", CultureInfo.InvariantCulture));
            Assert.False(double.IsNaN(((NthPower)3).Meters));
            // With no provider and power 2, "5" is read as 5 m², which is 5e6 mm².
            Assert.Equal(5e6, NthPower.Parse("5", null, 2).Millimeters, 3);
            Assert.Equal("5.000", string.Format(new NthPowerFormatter(), "{0:MM}", new NthPower(2, 5)));
            Assert.Throws<NthPowerException>(() => new NthPower(21));
        }

        [Fact]
        public void UnitsChangeTypeToTheirValue()
        {
            Assert.Equal(25.4, (double)Convert.ChangeType((Length)25.4, typeof(double)));
            Assert.Equal(3, (int)((IConvertible)(Mass)3.2).ToType(typeof(int), null));
        }

        [Theory]
        [InlineData(typeof(Length), "1' 2 3/4\"", 374.65)]
        [InlineData(typeof(Area), "2", 2e6)]
        [InlineData(typeof(Mass), "12.5", 12.5)]
        [InlineData(typeof(Volume), "0.5", 5e8)]
        [InlineData(typeof(NthPower), "3", 3000)]
        public void EachUnitConvertsThroughItsTypeConverter(Type type, string text, double expected)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            Assert.True(converter.CanConvertFrom(typeof(string)));
            // Invariant text is parsed in the same base units as `Parse` with no provider, so "2"
            // m² gives 2e6 mm² and "0.5" m³ gives 5e8 mm³. The value is then converted to text and
            // back, and it must still match.
            object value = converter.ConvertFromInvariantString(text);
            Assert.IsType(type, value);
            Assert.Equal(expected, ((IConvertible)value).ToDouble(null), 6);
            string back = converter.ConvertToInvariantString(value);
            Assert.Equal(expected, ((IConvertible)converter.ConvertFromInvariantString(back)).ToDouble(null), 6);
            Assert.ThrowsAny<Exception>(() => converter.ConvertFromInvariantString("not a number"));
        }
    }
}
