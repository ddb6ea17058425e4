using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using Xunit;

namespace Resources.Tests
{
    // Each class's ResourceManager looks its strings up by a manifest name; a .resx embedded under
    // any other name leaves every key of the class null.
    public class ResourceStringsTests
    {
        [Fact]
        public void AKeyOfAGivenClassGivesTheTextItsSummaryShows()
        {
            // AccountStrings sits in Resources/Views but asks for ...Views.Account.AccountStrings.
            Assert.Equal("Password is required.", AccountStrings.MSG3);
        }

        [Fact]
        public void AKeyOfAWrittenClassGivesItsText()
        {
            Assert.Equal("Settings saved.", LoggerStrings.MSG30);
        }
    }
}
