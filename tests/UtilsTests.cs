/*
 * Unit tests that fix how Utils reads a string field from JSON text, Base64-encodes text as UTF-8,
 * and splits an endpoint URL into host, path, service and region.
 */
using System;
using Xunit;

namespace Sylelia.AppSyncLite.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void GetValueFromJsonReadsKeptFieldWithColonInValue()
        {
            // The value itself holds a colon, so the extraction must not stop at the first colon
            // after the key.
            Assert.Equal("sub:1", Utils.GetValueFromJson("{\"type\":\"data\",\"id\":\"sub:1\"}", "id"));
        }

        [Fact]
        public void GetValueFromJsonBuildsPatternForOtherFieldAndIsEmptyWhenAbsent()
        {
            string json = "{\"name\":\"x\"}";
            Assert.Equal("x", Utils.GetValueFromJson(json, "name"));
            // A missing key gives an empty string, not null or an exception.
            Assert.Equal(string.Empty, Utils.GetValueFromJson(json, "id"));
        }

        [Fact]
        public void Base64EncodeUsesUtf8()
        {
            // The é is two UTF-8 bytes, so five bytes in all encode to eight characters with one
            // padding sign.
            Assert.Equal("Y2Fmw6k=", Utils.Base64Encode("café"));
        }

        [Fact]
        public void ParseUrlPartsSplitsEndpoint()
        {
            var parts = Utils.ParseUrlParts("https://abc.appsync-api.us-east-1.amazonaws.com/graphql");
            Assert.Equal("abc.appsync-api.us-east-1.amazonaws.com", parts.Host);
            Assert.Equal("/graphql", parts.Path);
            // The expected service and region come from the host's dot-separated labels.
            Assert.Equal("appsync", parts.Service);
            Assert.Equal("us-east-1", parts.Region);
        }

        [Fact]
        public void ParseUrlPartsThrowsForHostWithFewerThanThreeLabels()
        {
            // A host with only two labels gives this exception, not a parse error.
            Assert.Throws<IndexOutOfRangeException>(() => Utils.ParseUrlParts("https://example.com/graphql"));
        }
    }
}
