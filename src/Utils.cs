/*
 * Extracts string values from flat JSON text with regular expressions, Base64-encodes text as
 * UTF-8, and splits a URL into host, path, service and region. Each method is static and stands
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Sylelia.AppSyncLite
{
    public class Utils
    {
        /// <summary>
        /// Cached patterns for three common keys; like built ones, they match only "key":"value"
        /// with no space around the colon, ending at the next quote.
        /// </summary>
        static Dictionary<string, Regex> RegexProcessor = new Dictionary<string, Regex> {
            {"type", new Regex(@"(?:""type"":"")(.*?)(?:"")")},
            {"id", new Regex(@"(?:""id"":"")(.*?)(?:"")")},
            {"payload", new Regex(@"(?:""payload"":"")(.*?)(?:"")")}
        };

        public static string GetValueFromJson(string json, string field)
        {
            // Other field names build a new pattern on each call, with the name inserted as regex
            // text.
            Regex regex = RegexProcessor.ContainsKey(field) ? RegexProcessor[field] : new Regex(@"(?:""" + field + @""":"")(.*?)(?:"")");
            Match match = regex.Match(json);
            if (match.Success)
            {
                // Keeps text after the first colon and drops quotes, so "type":"start" yields
                // start.
                return match.Value.Substring(match.Value.IndexOf(':') + 1).Replace("\"", "");

            }
            else
            {
                return string.Empty;
            }
        }

        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static UrlParseData ParseUrlParts(string url){
            var uri = new Uri(url);
            // For abc.appsync-api.us-east-1.amazonaws.com, labels 1 and 2 give Service appsync and
            // Region us-east-1; fewer than three labels throws IndexOutOfRangeException.
            var host_parts = uri.Host.Split(new Char[] { '.' });
            return new UrlParseData {
                Host = uri.Host,
                Path = uri.AbsolutePath,
                Service = host_parts[1].Replace("-api", ""),
                Region = host_parts[2]
            };
        }

        public class UrlParseData
        {
            public string Host;
            public string Path;
            public string Service;
            public string Region;
        }


    }
}
