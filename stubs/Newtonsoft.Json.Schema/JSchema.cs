// Stand-in for Newtonsoft.Json.Schema (served only under the AGPL or a paid licence, so not used):
// the JSchema.Parse / JToken.IsValid members the code calls, validating with NJsonSchema.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Newtonsoft.Json.Schema
{
    /// <summary>
    /// A parsed JSON schema.
    /// </summary>
    public class JSchema
    {
        internal NJsonSchema.JsonSchema Schema { get; private set; }

        public static JSchema Parse(string json)
        {
            // Re-serialise first so that single-quoted schema text reaches NJsonSchema as plain JSON.
            var normalised = JToken.Parse(json).ToString(Formatting.None);
            return new JSchema { Schema = NJsonSchema.JsonSchema.FromJsonAsync(normalised).GetAwaiter().GetResult() };
        }
    }

    /// <summary>
    /// One way in which a value breaks the schema.
    /// </summary>
    public class ValidationError
    {
        public string Message { get; set; }
        public string Path { get; set; }
    }

    public static class SchemaExtensions
    {
        public static bool IsValid(this JToken source, JSchema schema)
        {
            return source.IsValid(schema, out IList<ValidationError> _);
        }

        public static bool IsValid(this JToken source, JSchema schema, out IList<ValidationError> errorMessages)
        {
            errorMessages = schema.Schema.Validate(source)
                .Select(e => new ValidationError { Message = e.Kind.ToString(), Path = e.Path })
                .ToList();
            return errorMessages.Count == 0;
        }
    }
}
