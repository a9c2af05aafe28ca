/*
 * Checks the resource class as code sees it: the label texts, the 51 bitmap icons, the shared
 * ResourceManager and fallback from another culture. The icon test finds icons by reflection over
 * static non-public Bitmap properties and takes each expected size from the property name. The
 * culture test changes the static Culture and restores it in a finally block, so a failed assert
 * cannot leave it set for later reads.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TelsaNex.Licensing.Data.Ui.Properties;
using Xunit;

namespace TelsaNex.Licensing.Data.Ui.Tests {
    public class ResourcesTests {
        [Fact]
        public void LabelsReturnTheirText() {
            Assert.Equal("Licenses", Resources.LicensesNode);
            Assert.Equal("Terms and Conditions", Resources.TermsAndConditionsNode);
            Assert.Equal("Dependencies", Resources.DependenciesNode);
            Assert.Equal("Libraries", Resources.DependenciesLibrariesNode);
            Assert.Equal("Libraries", Resources.GroupLibrariesName);
            Assert.Equal("Third Party", Resources.DependenciesThirdPartyNode);
            Assert.Equal("Third Party", Resources.GroupThirdPartyName);
            Assert.Equal("(no name)", Resources.NoName);
        }

        [Fact]
        public void IconsAreBlankBitmapsOfTheSizeInTheirName() {
            PropertyInfo[] icons = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(Bitmap)).ToArray();
            Assert.Equal(51, icons.Length);
            foreach (PropertyInfo icon in icons) {
                Bitmap bitmap = (Bitmap)icon.GetValue(null);
                Assert.NotNull(bitmap);
                // The size is the text after the last underscore with the trailing x removed, so
                // Link_48x gives 48 and an expected 48x48 bitmap.
                int size = int.Parse(icon.Name.Substring(icon.Name.LastIndexOf('_') + 1).TrimEnd('x'));
                Assert.Equal(new Size(size, size), bitmap.Size);
                // Only the centre pixel is sampled, and an alpha of 0 there means it is fully
                // transparent.
                Assert.Equal(0, bitmap.GetPixel(size / 2, size / 2).A);
            }
        }

        [Fact]
        public void ResourceManagerIsSharedAndLooksUpByName() {
            // The same instance must come back on each read, not a new manager per call.
            Assert.Same(Resources.ResourceManager, Resources.ResourceManager);
            Assert.Equal("Licenses", Resources.ResourceManager.GetString("LicensesNode"));
            Assert.IsType<Bitmap>(Resources.ResourceManager.GetObject("Link_48x"));
            // Unknown names return null rather than throwing, for both strings and objects.
            Assert.Null(Resources.ResourceManager.GetString("NoSuchName"));
            Assert.Null(Resources.ResourceManager.GetObject("NoSuchName"));
        }

        [Fact]
        public void AnotherCultureFallsBackToTheNeutralResources() {
            try {
                Resources.Culture = CultureInfo.GetCultureInfo("de-DE");
                Assert.Equal("Terms and Conditions", Resources.TermsAndConditionsNode);
                Assert.Equal(new Size(48, 48), Resources.TermsConditionsList_48x.Size);
            } finally {
                // Null clears the de-DE override so the check below and other tests read without
                // it.
                Resources.Culture = null;
            }
            Assert.Equal("Terms and Conditions", Resources.TermsAndConditionsNode);
        }
    }
}
