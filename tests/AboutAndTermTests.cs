/*
 * Checks that the About form shows the assembly's description, and that language codes map to
 * image indexes without regard to case, with 0 for unknown or empty codes.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DiversityScientificTerms.Tests
{
    public class AboutAndTermTests
    {
        [Fact]
        public void AboutShowsTheProgramsDescription()
        {
            using (FormAbout about = new FormAbout())
            {
                // The description must be non-empty, or an empty label would match it trivially.
                string description = typeof(FormAbout).Assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
                Assert.False(string.IsNullOrEmpty(description));
                Assert.Equal(description, Reflection.Get<Label>(about, "labelDescription").Text);
            }
        }

        [Fact]
        public void LanguageCodesMapToTheirImagesInAnyCase()
        {
            // Seven images: index 0 for codes without an image, then one per code below, so
            // codes[i] must map to i + 1.
            Assert.Equal(7, Term.ImageListLanguage.Images.Count);
            string[] codes = { "en", "DE", "Fr", "es", "IT", "la" };
            for (int i = 0; i < codes.Length; i++)
                Assert.Equal(i + 1, Term.LanguageImageIndex(codes[i]));
            Assert.Equal("Latein.ico", Term.ImageListLanguage.Images.Keys[Term.LanguageImageIndex("LA")]);
            Assert.Equal(0, Term.LanguageImageIndex("nl"));
            Assert.Equal(0, Term.LanguageImageIndex(""));
        }
    }
}
