/*
 * Checks that Register.Register stores a string and a negative int under named keys, returns each
 * unchanged, and gives null for a name never set.
 */
using Xunit;

namespace ChildBrowser.Tests
{
    public class RegisterTests
    {
        [Fact]
        public void StringAndIntValuesRoundTrip()
        {
            Register.Register reg = new Register.Register();
            Assert.True(reg.SetRegisterValue("test-string", "значение"));
            Assert.True(reg.SetRegisterValue("test-int", -42));
            Assert.Equal("значение", reg.GetRegisterValue("test-string"));
            Assert.Equal(-42, reg.GetRegisterValue("test-int"));
            Assert.Null(reg.GetRegisterValue("test-missing"));
        }
    }
}
