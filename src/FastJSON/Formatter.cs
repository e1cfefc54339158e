/*
 * Re-indents a JSON string. It walks the characters once and keeps a depth counter, tabs. It
 * breaks the line after each opening bracket and comma, and before each closing bracket.
 * AppendIndent writes the indentation for the current depth. Text inside quotes is copied
 * verbatim.
 */
using System;
using System.Text;

namespace FastJSON
{
    internal static class Formatter
    {
        public static string Indent = "    ";
        /// <summary>
        /// Appends Indent count times; a zero or negative count appends nothing.
        /// </summary>
        public static void AppendIndent(StringBuilder sb, int count)
        {
            while (count > 0) { sb.Append(Indent); count--; }
        }

        public static string PrettyPrint(string input)
        {
            StringBuilder sb = new StringBuilder();
            int tabs = 0;
            int l = input.Length;
            char[] ch = input.ToCharArray();
            for (int i = 0; i < l; i++)
            {
                var c = ch[i];
                // Encountering a string, just write it all out, including braces and commas
                if (c == '\"')
                {
                    var skip = true;
                    while (skip)
                    {
                        sb.Append(c);
                        // A backslash copies the following character too, so an escaped quote
                        // cannot end the string. The closing quote is not appended here; it is
                        // left in c for the switch below.
                        c = ch[++i];
                        if (c == '\\')
                        {
                            sb.Append(c);
                            c = ch[++i];
                        }
                        else if (c == '\"') skip = false;
                    }
                }
                // Right after a string, c holds its closing quote, which falls to default and is
                // appended. For {"a":1} the result is "{", newline, four spaces, "\"a\" : 1",
                // newline, "}".
                switch (c)
                {
                    case '[':
                    case '{':
                        sb.Append(c);
                        sb.AppendLine();
                        AppendIndent(sb, ++tabs);
                        break;
                    case ']':
                    case '}':
                        sb.AppendLine();
                        // Decrementing before indenting puts a closing bracket at the depth of the
                        // line that opened it.
                        AppendIndent(sb, --tabs);
                        sb.Append(c);
                        break;
                    case ',':
                        sb.Append(c);
                        sb.AppendLine();
                        AppendIndent(sb, tabs);
                        break;
                    case ':':
                        sb.Append(" : ");
                        break;
                    default:
                        // Whitespace outside strings is dropped, so input that is already indented
                        // is rebuilt rather than indented twice.
                        if (!char.IsWhiteSpace(c)) sb.Append(c);
                        break;
                }
            }

            return sb.ToString();
        }
    }
}
