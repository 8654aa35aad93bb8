// Stand-in for the ERP's OData v3 web service, which can't be reached from here. It answers
// GET /<service>/OData/Company('<name>')/<EntitySet>?... on 127.0.0.1 from the file
// <EntitySet>.json in the data folder (service and company are ignored), doing the query work
// that the program's queries use: $filter (conditions joined by "and": Field eq|le|gt literal,
// startswith and substringof), $orderby, $select and server-driven paging through
// "odata.nextLink". Requests must carry the Basic credential of the user and password it was
// started with, or get 401. A text of the form {today}, {today+1} or {today-3} in the data is
// replaced by that day as yyyy-MM-dd when a file is read.
//
// mono ErpStub.exe --user NAME --password PASSWORD [--port 7048] [--page-size 1000] [--data FOLDER]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            var options = new Dictionary<string, string> { { "port", "7048" }, { "page-size", "1000" }, { "data", AppDomain.CurrentDomain.BaseDirectory } };
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i].TrimStart('-')] = args[i + 1];
            }
            string credential = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(options["user"] + ":" + options["password"]));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + options["port"] + "/");
            listener.Start();
            Console.WriteLine("ERP stand-in listening on http://127.0.0.1:" + options["port"]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                try
                {
                    if (context.Request.Headers["Authorization"] != credential)
                    {
                        // This 401 carries no WWW-Authenticate challenge, unlike a server
                        // following HTTP authentication, so a client must send the credential
                        // without being asked.
                        context.Response.StatusCode = 401;
                        body = "Unauthorized";
                    }
                    else
                    {
                        body = Answer(context.Request, options["data"], int.Parse(options["page-size"]));
                        context.Response.ContentType = "application/json;odata=minimalmetadata";
                    }
                }
                catch (Exception e) when (e is FileNotFoundException || e is FormatException)
                {
                    context.Response.StatusCode = e is FileNotFoundException ? 404 : 400;
                    body = e.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Answer(HttpListenerRequest request, string dataFolder, int pageSize)
        {
            string entitySet = request.Url.AbsolutePath.Substring(request.Url.AbsolutePath.LastIndexOf('/') + 1);
            string file = Path.Combine(dataFolder, entitySet + ".json");
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("No entity set " + entitySet);
            }
            string text = Regex.Replace(File.ReadAllText(file), @"\{today([+-]\d+)?\}",
                m => DateTime.Today.AddDays(m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0).ToString("yyyy-MM-dd"));
            var records = JsonConvert.DeserializeObject<JArray>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }).Cast<JObject>();

            string rawQuery = request.RawUrl.Contains("?") ? request.RawUrl.Substring(request.RawUrl.IndexOf('?') + 1) : "";
            var query = rawQuery.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : "");

            // Query options other than $filter, $orderby, $skiptoken and $select, such as $top or
            // $skip, are silently ignored here, whereas an OData v3 service applies them.
            if (query.TryGetValue("$filter", out string filter))
            {
                List<string> conditions = SplitOutside(filter, " and ");
                records = records.Where(record => conditions.All(condition => Matches(record, condition.Trim())));
            }
            if (query.TryGetValue("$orderby", out string orderBy))
            {
                IOrderedEnumerable<JObject> ordered = null;
                foreach (string field in orderBy.Split(',').Select(f => f.Trim()))
                {
                    ordered = ordered == null ? records.OrderBy(r => r[field], TokenComparer.Instance) : ordered.ThenBy(r => r[field], TokenComparer.Instance);
                }
                records = ordered;
            }
            int skip = query.TryGetValue("$skiptoken", out string token) ? int.Parse(token) : 0;
            List<JObject> all = records.ToList();
            IEnumerable<JObject> page = all.Skip(skip).Take(pageSize);
            if (query.TryGetValue("$select", out string select))
            {
                string[] fields = select.Split(',').Select(f => f.Trim()).ToArray();
                page = page.Select(r => new JObject(r.Properties().Where(p => fields.Contains(p.Name))));
            }

            string root = request.Url.GetLeftPart(UriPartial.Authority);
            var answer = new JObject
            {
                ["odata.metadata"] = root + Regex.Replace(request.Url.AbsolutePath, @"Company\(.*$", "") + "$metadata#" + entitySet,
                ["value"] = new JArray(page)
            };
            if (skip + pageSize < all.Count)
            {
                // The skip token here is a plain record offset, so with page size 2 the links
                // carry $skiptoken=2, then 4. An OData server may use any opaque token.
                answer["odata.nextLink"] = root + Regex.Replace(request.RawUrl, @"&\$skiptoken=\d+", "") + (rawQuery == "" ? "?" : "&") + "$skiptoken=" + (skip + pageSize);
            }
            return answer.ToString(Formatting.None);
        }

        /// <summary>
        /// Splits text at each separator that stands outside quotes and parentheses.
        /// </summary>
        static List<string> SplitOutside(string text, string separator)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')') depth--;
                else if (!quoted && depth == 0 && string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + separator.Length;
                    i = start - 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        static bool Matches(JObject record, string condition)
        {
            Match call = Regex.Match(condition, @"^(startswith|substringof)\s*\((.*)\)$");
            if (call.Success)
            {
                List<string> arguments = SplitOutside(call.Groups[2].Value, ",");
                string first = Operand(record, arguments[0].Trim()).ToString(), second = Operand(record, arguments[1].Trim()).ToString();
                // substringof(a, b) is true when b contains a.
                return call.Groups[1].Value == "startswith" ? first.StartsWith(second, StringComparison.Ordinal) : second.Contains(first);
            }
            // Only eq, le and gt are understood. ne, lt and ge give 400 here although OData v3
            // defines them, and or is not treated as a joiner.
            Match comparison = Regex.Match(condition, @"^(\w+)\s+(eq|le|gt)\s+(.+)$");
            if (!comparison.Success)
            {
                throw new FormatException("Unsupported condition: " + condition);
            }
            int order = Compare(record[comparison.Groups[1].Value], Operand(record, comparison.Groups[3].Value.Trim()));
            switch (comparison.Groups[2].Value)
            {
                case "eq": return order == 0;
                case "le": return order <= 0;
                default: return order > 0;
            }
        }

        /// <summary>
        /// A literal ('text', DateTime'...', true, false or a number) as its value, or a field's value.
        /// </summary>
        static object Operand(JObject record, string text)
        {
            if (text.StartsWith("'")) return text.Substring(1, text.Length - 2).Replace("''", "'");
            if (text.StartsWith("DateTime'")) return DateTime.Parse(text.Substring(9, text.Length - 10), CultureInfo.InvariantCulture);
            if (text == "true" || text == "false") return text == "true";
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number)) return number;
            return (object)record[text] ?? "";
        }

        static int Compare(JToken field, object literal)
        {
            string value = field == null ? "" : field.ToString();
            if (literal is DateTime date) return DateTime.Parse(value, CultureInfo.InvariantCulture).CompareTo(date);
            if (literal is bool flag) return ((bool)field).CompareTo(flag);
            if (literal is decimal number) return decimal.Parse(value, CultureInfo.InvariantCulture).CompareTo(number);
            return string.CompareOrdinal(value, (string)literal);
        }

        class TokenComparer : IComparer<JToken>
        {
            public static readonly TokenComparer Instance = new TokenComparer();

            public int Compare(JToken x, JToken y)
            {
                bool numbers = x != null && y != null && (x.Type == JTokenType.Integer || x.Type == JTokenType.Float) && (y.Type == JTokenType.Integer || y.Type == JTokenType.Float);
                return numbers ? ((decimal)x).CompareTo((decimal)y) : string.CompareOrdinal(x?.ToString(), y?.ToString());
            }
        }
    }
}
