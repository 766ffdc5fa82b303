// Part of the MvvmCross stand-in: one binding as described (fluently or by an MvxBind text).
using MvvmCross.Converters;

namespace MvvmCross.Binding
{
    public class MvxBindingDescription
    {
        public string TargetName { get; set; }

        public string SourcePath { get; set; }

        public IMvxValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }

        public object FallbackValue { get; set; }

        public object CommandParameter { get; set; }

        public bool HasCommandParameter { get; set; }

        public MvxBindingMode Mode { get; set; }

        /// <summary>
        /// Parses an MvxBind text: "Target Path, Converter=Name, ConverterParameter=P, Mode=TwoWay,
        /// FallbackValue=F; Target2 Path2".
        /// </summary>
        public static IEnumerable<MvxBindingDescription> Parse(string text)
        {
            // Semicolons and commas split even inside quotes here, and every value stays a string;
            // the MvvmCross parser keeps quoted text whole and types numbers and booleans.
            foreach (var part in (text ?? "").Split(';').Select(p => p.Trim()).Where(p => p.Length > 0))
            {
                var pieces = part.Split(',').Select(p => p.Trim()).ToArray();
                var head = pieces[0].Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                var description = new MvxBindingDescription
                {
                    TargetName = head[0],
                    SourcePath = head.Length > 1 ? head[1].Trim() : "",
                };
                if (description.SourcePath == ".")
                    description.SourcePath = "";
                foreach (var option in pieces.Skip(1))
                {
                    var eq = option.IndexOf('=');
                    if (eq < 0)
                        continue;
                    var name = option.Substring(0, eq).Trim();
                    var value = option.Substring(eq + 1).Trim().Trim('\'', '"');
                    switch (name)
                    {
                        case "Converter":
                            // An unknown converter name throws here; MvvmCross warns and binds
                            // without a converter.
                            description.Converter = MvxValueConverterLookup.Find(value) ?? throw new InvalidOperationException($"No value converter named {value}");
                            break;
                        case "ConverterParameter":
                            description.ConverterParameter = value;
                            break;
                        case "FallbackValue":
                            description.FallbackValue = value;
                            break;
                        case "CommandParameter":
                            description.CommandParameter = value;
                            description.HasCommandParameter = true;
                            break;
                        case "Mode":
                            description.Mode = Enum.Parse<MvxBindingMode>(value);
                            break;
                    }
                }
                yield return description;
            }
        }
    }
}
