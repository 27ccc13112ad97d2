/*
 * Checks the Resources helpers. It covers localized strings looked up by key with argument
 * substitution, and the fallback to the key itself when no entry exists. It also covers month and
 * weekday names, language-code and LCID conversion, and lookups of resource lists, icon lists,
 * icons and images. The expected strings are Portuguese whatever language argument is passed.
 */
using System;
using System.Reflection;
using SOLRITO.Utils.Globalization;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void LocalisedMessagesComeFromTheUserMsgTable()
        {
            // A lowercase key still finds its entry. An unknown key comes back as the key itself,
            // upper-cased, as res_x1 becomes RES_X1 below.
            Assert.Equal("Segunda-feira", Resources.GetLocalString("res_weekday_monday"));
            // Extra arguments fill the {0}-style placeholders. GetUserMessage returns the raw text
            // with {0} still in it.
            Assert.Equal("O diário D1 não existe.", Resources.GetLocalString("RES_CHK_DIARY_NOT_EXIST", "D1"));
            Assert.Equal("RES_NOT_THERE", Resources.GetLocalString("RES_NOT_THERE"));
            Assert.Equal("O diário D2 não existe.", Resources.GetUserMessage("RES_CHK_DIARY_NOT_EXIST", Assembly.GetExecutingAssembly()).Replace("{0}", "D2"));
            // Text that is not a key is returned unchanged, even when no assembly is given.
            Assert.Equal("plain text", Resources.GetUserMessage("plain text", null));
            Assert.Equal("RES_X1", Resources.GetLocalStringNTries(Assembly.GetExecutingAssembly(), "res_x1", typeof(ResourcesTests)));
            Assert.Equal("Maio", Resources.GetStringMonth(5));
            // Month 13 and weekday 0 are out of range and come back as the number in text. Weekday
            // 1 is Sunday.
            Assert.Equal("13", Resources.GetStringMonth(13));
            Assert.Equal("Domingo", Resources.GetStringWeekDay(1));
            Assert.Equal("0", Resources.GetStringWeekDay(0));
        }

        [Fact]
        public void GetStringReadsTheCallersResource()
        {
            Assert.Equal("Olá", Resources.GetString("U10_GREETING"));
            // The en language argument still gives the Portuguese text.
            Assert.Equal("Olá", Resources.GetString("en", "U10_GREETING"));
        }

        [Fact]
        public void GetStringFallsBackToTheName()
        {
            // An empty key gives an empty string. A missing key falls back to the key, even with
            // an empty culture or a null assembly.
            Assert.Equal("", Resources.GetString("pt-PT", "", "p1"));
            Assert.Equal("KEY", Resources.GetString("", "KEY", "p1"));
            Assert.Equal("KEY", Resources.GetString("pt-PT", "KEY", "p1"));
            Assert.Equal("KEY", Resources.GetString((Assembly)null, "pt-PT", "KEY", "p1"));
        }

        [Fact]
        public void LanguageCodesAndIconLists()
        {
            Assert.Equal("pt", Resources.GetInvariantLanguageCode("pt-BR"));
            Assert.Equal("en", Resources.GetInvariantLanguageCode("en"));
            Assert.Equal(2070, Resources.GetLcidFromLangCode("pt-PT"));
            Assert.Equal("pt-PT", Resources.GetLangCodeFromLcid(2070));
            Assert.Throws<ArgumentException>(() => Resources.GetLcidFromLangCode("zz-!!"));
            Assert.Throws<ArgumentException>(() => Resources.GetLangCodeFromLcid(-5));
            // The list holds manifest resource names, so the expected entry carries the namespace
            // the resources were embedded under.
            Assert.Contains("SLIM.Utils.Globalization.UserMsg.resources", Resources.GetResourcesList(typeof(UserMsg).Assembly));
            // Through reflection, so the test project needs no WinForms reference.
            dynamic large = typeof(Resources).GetMethod("GetLargeIconsImageList").Invoke(null, new object[] { "NoIcons" });
            // An unknown icon set still yields an image list, with no images in it. Large images
            // are 32 pixels wide and small ones 16.
            Assert.Equal(32, (int)large.ImageSize.Width);
            Assert.Equal(0, (int)large.Images.Count);
            dynamic small = typeof(Resources).GetMethod("GetSmallIconsImageList").Invoke(null, new object[] { "NoIcons" });
            Assert.Equal(16, (int)small.ImageSize.Width);
            // Missing icons and images come back as null rather than throwing.
            Assert.Null(Resources.GetIcon("NoIcons", 0));
            Assert.Null(Resources.GetImage(Assembly.GetExecutingAssembly(), "none.png"));
        }
    }
}
