/*
 * Checks the seven generated resource classes against their neutral resources: sample values, a
 * one-to-one match between string properties and keys, and fallback to English for a culture with
 * no resources.
 */
namespace Computator.NET.Tests
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using Computator.NET.Localization;
    using Computator.NET.Localization.Charting;
    using Computator.NET.Localization.Dialogs;
    using Computator.NET.Localization.Menu;
    using Xunit;

    public class ResourceTests
    {
        /// <summary>
        /// These are the same seven classes the example program prints.
        /// </summary>
        private static readonly Type[] Classes =
        {
            typeof(Strings), typeof(MenuStrings), typeof(BenchmarkForm), typeof(EditChartWindow),
            typeof(EditChart3DWindow), typeof(EditComplexChartWindow), typeof(EditChartProperties),
        };

        [Theory]
        [InlineData(typeof(Strings), "Brent_s_method", "Brent's method")]
        [InlineData(typeof(MenuStrings), "saveAsToolStripMenuItem_Text", "Save &as...")]
        [InlineData(typeof(BenchmarkForm), "label1_Text", "Computation time = 0.425 (s);\n\nMultiplication count = 102.田田田;")]
        [InlineData(typeof(EditChartWindow), "button4_Text", "&Align...")]
        [InlineData(typeof(EditChart3DWindow), "label4_Text", "Angle (after 'this' x-axis direction) =")]
        [InlineData(typeof(EditComplexChartWindow), "label3_Text", "Pen width =")]
        [InlineData(typeof(EditChartProperties), "this_Text", "'This' chart")]
        public void EachClassReturnsTheTextOfItsComment(Type resourceClass, string property, string text)
        {
            // The properties are static, so null is passed as the target.
            Assert.Equal(text, resourceClass.GetProperty(property).GetValue(null));
        }

        [Fact]
        public void EveryPropertyHasItsKeyAndEveryKeyItsProperty()
        {
            foreach (var type in Classes)
            {
                var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                    .Where(p => p.PropertyType == typeof(string)).ToList();
                foreach (var property in properties)
                    Assert.True(property.GetValue(null) != null, type.Name + "." + property.Name + " has no key");
                var manager = (ResourceManager)type.GetProperty("ResourceManager").GetValue(null);
                // Passing createIfNotExists true and tryParents false loads only the invariant
                // (neutral) set. Since every property already resolved to a value, equal counts
                // mean there are also no keys left without a property.
                var keys = manager.GetResourceSet(CultureInfo.InvariantCulture, true, false).Cast<object>().Count();
                Assert.Equal(properties.Count, keys);
            }
        }

        [Fact]
        public void CultureWithoutResourcesFallsBackToEnglish()
        {
            var polish = new CultureInfo("pl-PL");
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Culture overrides the thread UI culture for Strings alone. Because pl-PL has no
                // resources, the lookup falls back to the neutral English text.
                Strings.Culture = polish;
                Assert.Equal("Unhandled UI exception", Strings.Unhandled_UI_Exception);
                // Clearing the override lets the next check go through the thread UI culture
                // instead.
                Strings.Culture = null;
                Thread.CurrentThread.CurrentUICulture = polish;
                Assert.Equal("&File", MenuStrings.fileToolStripMenuItem_Text);
            }
            finally
            {
                // Both settings are static or per-thread, so they are restored to keep other tests
                // unaffected.
                Strings.Culture = null;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }
    }
}
