/*
 * Pins the numeric values of enums that native callers depend on: out-of-order disc event codes,
 * the match between disc and device type numbers, the value ranges that tell video formats from
 * photo formats, and which error is the zero default.
 */
namespace ImporterWrapper.Tests
{
    using System;
    using Xunit;

    /// <summary>
    /// The numbers that native callers rely on, as the comments in src/ state them.
    /// </summary>
    public class NumberingTests
    {
        [Fact]
        public void DiscEventCodesKeepTheirImplicitAndOutOfOrderValues()
        {
            Assert.Equal(11, (int) discEventCode.DiscUpdateUICopyStart);
            Assert.Equal(12, (int) discEventCode.DiscUpdateUICopyProgress);
            Assert.Equal(13, (int) discEventCode.DiscUpdateUICopyComplete);
            Assert.Equal(14, (int) discEventCode.DiscUpdate_UICopyCancel);
            Assert.Equal(51, (int) discEventCode.DiscUpdatePowerProgram);
            Assert.Equal(52, (int) discEventCode.DiscUpdatePowerResume);
        }

        [Fact]
        public void DiscTypesMatchTheDeviceTypesOfTheSameName()
        {
            for (int code = 1; code <= 8; code++)
            {
                // The name comes from deviceType, so code 3 looks up "discType" plus the name of
                // deviceType 3. Enum.Parse throws, and the test fails, if dvdDiscType has no
                // member with that name.
                dvdDiscType disc = Enum.Parse<dvdDiscType>("discType" + (deviceType) code);
                Assert.Equal(code, (int) disc);
            }
            // Value 9 is not checked, and HddNoSupport pairs with a member whose name differs, so
            // it is compared by value.
            Assert.Equal((int) deviceType.HddNoSupport, (int) dvdDiscType.discTypeHddCamNoSupport);
            Assert.Equal(10, (int) dvdDiscType.discTypeHddCamNoSupport);
        }

        [Fact]
        public void FormatRangesTellVideoFromPhoto()
        {
            // Members whose names have neither prefix are not checked.
            foreach (FORMAT format in Enum.GetValues<FORMAT>())
            {
                string name = format.ToString();
                if (name.StartsWith("vzFormat_Video_"))
                {
                    // Video formats have only a lower bound.
                    Assert.True((int) format >= 0x300, name);
                }
                else if (name.StartsWith("vzFormat_Photo_"))
                {
                    Assert.InRange((int) format, 0x200, 0x2FF);
                }
            }
        }

        [Fact]
        public void DefaultErrorIsInsufficiencyDiskFreeSpaceNotOk()
        {
            // default(ERRORTYPE) is 0, so a zero-initialised error means
            // InsufficiencyDiskFreeSpace, not OK.
            Assert.Equal(ERRORTYPE.InsufficiencyDiskFreeSpace, default(ERRORTYPE));
            Assert.Equal(9, (int) ERRORTYPE.OK);
        }
    }
}
