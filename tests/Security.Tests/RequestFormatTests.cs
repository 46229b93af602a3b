/*
 * Tests how EumFunction parses request entities made of Key[value] pairs. Factory turns the
 * FunctionType number into a command object that reports that number back, and gives null for
 * numbers it does not know. GetParamstrByKey takes the text after "Key[" up to the first ']', or
 * up to "]" plus a given next key, so a value can hold ']'. Parsed parameters sit in private
 * fields, which are read through reflection.
 */
using System.Reflection;
using WebSockert;
using Xunit;

namespace Security.Tests
{
    // The 9651 request format: ProcessEntity-k{FunctionType[n]Param1[..]...TrueNext[i]FalseNext[j]}
    public class RequestFormatTests
    {
        /// <summary>
        /// Appended after each FunctionType prefix, so every command built in the loop gets a value
        /// for Param1 to Param7 and both next keys.
        /// </summary>
        const string AllParams = "Param1[1]Param2[1]Param3[1]Param4[1]Param5[1]Param6[1]Param7[1]TrueNext[0]FalseNext[0]";

        [Fact]
        public void FactoryPicksEachCommandAndReportsItsNumber()
        {
            // Any number from 1 to 100 that Factory does not map fails at NotNull.
            for (int n = 1; n <= 100; n++)
            {
                EumFunction function = EumFunction.Factory("FunctionType[" + n + "]" + AllParams);
                Assert.NotNull(function);
                Assert.Equal(n, function.GetFunctionType());
            }
        }

        [Fact]
        public void UnknownFunctionTypeGivesNoFunction()
        {
            // Numbers above and below the range both give null rather than throwing.
            Assert.Null(EumFunction.Factory("FunctionType[999]" + AllParams));
            Assert.Null(EumFunction.Factory("FunctionType[0]" + AllParams));
        }

        [Fact]
        public void NextKeyLetsAValueHoldBracket()
        {
            // For type 49, m_param1 runs up to "]Param2[", so it keeps "CN=a]b", and m_param2 runs
            // up to "]TrueNext[", so it keeps "x]y".
            string entity = "FunctionType[49]Param1[CN=a]b]Param2[x]y]TrueNext[0]FalseNext[0]";
            EumFunction sign = EumFunction.Factory(entity);
            Assert.Equal("CN=a]b", Field(sign, "m_param1"));
            Assert.Equal("x]y", Field(sign, "m_param2"));

            // without a next key, or when it is absent, the value ends at the first ']'
            Assert.Equal("CN=a", EumFunction.GetParamstrByKey("Param1", entity));
            Assert.Equal("CN=a", EumFunction.GetParamstrByKey("Param1", entity, ""));
            Assert.Equal("CN=a", EumFunction.GetParamstrByKey("Param1", entity, "Param9["));
        }

        [Fact]
        public void MissingKeyGivesEmpty()
        {
            string entity = "FunctionType[10]Param1[CN=a]TrueNext[0]";
            Assert.Equal("", EumFunction.GetParamstrByKey("Param2", entity));
            // A key with no closing ']' after it, or an empty entity, also gives an empty string.
            Assert.Equal("", EumFunction.GetParamstrByKey("Param1", "Param1[no end"));
            Assert.Equal("", EumFunction.GetParamstrByKey("Param1", ""));
            // a key found only inside other text is no key: Param1 must be followed by '['
            Assert.Equal("v", EumFunction.GetParamstrByKey("Param1", "XParam1xParam1[v]"));

            // A parameter missing from the entity leaves its field as "", not null.
            EumFunction sign = EumFunction.Factory(entity);
            Assert.Equal("", Field(sign, "m_param2"));
        }

        static object Field(EumFunction function, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // the test fails with a NullReferenceException.
            return function.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(function);
        }
    }
}
