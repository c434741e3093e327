// Stand-in for the maker's Evvetia.Print library (not served by any registry): builds a PDF report
// from a text template and a model, through iTextSharp.LGPLv2.Core. The template is UTF-8 text in a
// small subset of Velocity, read line by line:
//   $Name, ${Name}, $Name.Property, $item.Property  the value (a list prints as "a | b | c");
//                                                  a bare name is a property of the model
//   #foreach($item in $List) ... #end                repeats the lines for each element
//   #if($Value) ... #else ... #end                   true, a non-empty text or list counts as yes
// Every other line becomes a paragraph; a line starting with "= " is a bold centred heading.
// The text is set in <Fonts>/TIMES.TTF, as in the project's own reports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Evvetia.Print.PdfHelper.Reports
{
    public static class BaseBuilder
    {
        private static readonly Regex Value = new Regex(@"\$\{?([A-Za-z_]\w*(?:\.[A-Za-z_]\w*)*)\}?");

        private static readonly Regex Foreach = new Regex(@"^#foreach\s*\(\s*\$(\w+)\s+in\s+\$\{?([\w.]+)\}?\s*\)$");

        private static readonly Regex If = new Regex(@"^#if\s*\(\s*\$\{?([\w.]+)\}?\s*\)$");

        public static byte[] CreatePdfPage(object model, byte[] template, string templateName, bool portrait)
        {
            if (template == null)
                throw new ArgumentException($"Шаблон отчета {templateName} не найден.");

            var lines = Encoding.UTF8.GetString(template).TrimStart('\uFEFF').Replace("\r\n", "\n").Split('\n');
            var text = new List<string>();
            Render(lines, 0, lines.Length, model, new Dictionary<string, object>(), text);

            var baseFont = BaseFont.CreateFont(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "TIMES.TTF"),
                BaseFont.IDENTITY_H, false);
            var regular = new Font(baseFont, 10);
            var bold = new Font(baseFont, 12, Font.BOLD);
            using (var output = new MemoryStream())
            {
                var document = new Document(portrait ? PageSize.A4 : PageSize.A4.Rotate());
                var writer = PdfWriter.GetInstance(document, output);
                document.Open();
                foreach (var line in text)
                {
                    if (line.StartsWith("= "))
                        document.Add(new Paragraph(line.Substring(2), bold) { Alignment = Element.ALIGN_CENTER });
                    else
                        document.Add(new Paragraph(line.Length == 0 ? " " : line, regular));
                }
                document.Close();
                writer.Close();
                return output.ToArray();
            }
        }

        private static void Render(string[] lines, int from, int to, object model, Dictionary<string, object> scope, List<string> output)
        {
            for (var i = from; i < to; i++)
            {
                var line = lines[i].Trim();
                var loop = Foreach.Match(line);
                var condition = If.Match(line);
                if (loop.Success || condition.Success)
                {
                    var end = FindEnd(lines, i, to, out var elseLine);
                    if (loop.Success)
                    {
                        var items = Evaluate(loop.Groups[2].Value, model, scope) as IEnumerable ?? new object[0];
                        foreach (var item in items)
                        {
                            var inner = new Dictionary<string, object>(scope) { [loop.Groups[1].Value] = item };
                            Render(lines, i + 1, end, model, inner, output);
                        }
                    }
                    else if (IsTrue(Evaluate(condition.Groups[1].Value, model, scope)))
                        Render(lines, i + 1, elseLine >= 0 ? elseLine : end, model, scope, output);
                    else if (elseLine >= 0)
                        Render(lines, elseLine + 1, end, model, scope, output);
                    i = end;
                }
                else
                    output.Add(Value.Replace(lines[i], m => Format(Evaluate(m.Groups[1].Value, model, scope))));
            }
        }

        private static int FindEnd(string[] lines, int start, int to, out int elseLine)
        {
            elseLine = -1;
            var depth = 0;
            for (var i = start + 1; i < to; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("#foreach") || line.StartsWith("#if"))
                    depth++;
                else if (line == "#else" && depth == 0)
                    elseLine = i;
                else if (line == "#end")
                {
                    if (depth == 0)
                        return i;
                    depth--;
                }
            }
            throw new FormatException($"В шаблоне отчета нет #end для строки {start + 1}.");
        }

        private static object Evaluate(string path, object model, Dictionary<string, object> scope)
        {
            var parts = path.Split('.');
            object value;
            var rest = parts.AsEnumerable();
            if (scope.TryGetValue(parts[0], out value))
                rest = parts.Skip(1);
            else
                value = model;

            foreach (var name in rest)
            {
                if (value == null)
                    return null;
                var property = value.GetType().GetProperty(name);
                if (property == null)
                    throw new FormatException($"В модели отчета нет значения {path}.");
                value = property.GetValue(value);
            }
            return value;
        }

        private static bool IsTrue(object value)
        {
            switch (value)
            {
                case null:
                    return false;
                case bool flag:
                    return flag;
                case string text:
                    return text.Length > 0;
                case IEnumerable list:
                    return list.Cast<object>().Any();
                default:
                    return true;
            }
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case string text:
                    return text;
                case IEnumerable list:
                    return string.Join(" | ", list.Cast<object>().Select(Format));
                default:
                    return value.ToString();
            }
        }
    }
}
