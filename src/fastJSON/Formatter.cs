/*
 * Reindents compact JSON text in one pass. PrettyPrint copies string literals unchanged, puts each
 * member or element on its own line indented by depth copies of Indent, writes colons as " : ",
 * and drops whitespace outside strings. For example, {"a":1} becomes {, then a line with three
 * spaces and "a" : 1, then }. IsEscaped reports whether the character at an index follows an odd
 * number of backslashes.
 */
using System.Text;

namespace fastJSON
{
    static class Formatter
    {
        public static string Indent = "   ";
        public static void AppendIndent(StringBuilder sb, int count)
        {
            for (; count > 0; --count) sb.Append(Indent);
        }

        public static bool IsEscaped(StringBuilder sb, int index)
        {
            bool escaped = false;
            // Walks back over consecutive backslashes, toggling once per backslash; e.g. two
            // backslashes before the index leave it unescaped.
            while (index > 0 && sb[--index] == '\\')
                escaped = !escaped;
            return escaped;
        }

        public static string PrettyPrint(string input)
        {
            StringBuilder output = new StringBuilder(input.Length * 2);
            char? quote = null;
            int depth = 0;

            for (int i = 0; i < input.Length; ++i)
            {
                char ch = input[i];

                // A quote starts a string that is copied verbatim up to its closing quote. Each
                // backslash is copied together with the character after it, so an escaped quote
                // does not end the string. The closing quote then falls to the default case and is
                // appended. An unterminated string runs past the end and throws
                // IndexOutOfRangeException.
                if (ch == '"')
                {
                    bool inString = true;
                    while (inString)
                    {
                        output.Append(ch);
                        ch = input[++i];
                        if (ch == '\\')
                        {
                            output.Append(ch);
                            ch = input[++i];
                        }
                        else if (ch == '"')
                            inString = false;
                    }
                }

                switch (ch)
                {
                    case '{':
                    case '[':
                        output.Append(ch);
                        if (quote == null)
                        {
                            output.AppendLine();
                            // Depth rises before indenting, so the contents of a top-level object
                            // get one Indent.
                            AppendIndent(output, ++depth);
                        }
                        break;
                    case '}':
                    case ']':
                        if (quote != null)
                            output.Append(ch);
                        else
                        {
                            output.AppendLine();
                            // A closing bracket first drops a line and outdents, so at depth 1 the
                            // brace lands at column 0.
                            AppendIndent(output, --depth);
                            output.Append(ch);
                        }
                        break;
                    case ',':
                        output.Append(ch);
                        if (quote == null)
                        {
                            output.AppendLine();
                            AppendIndent(output, depth);
                        }
                        break;
                    case ':':
                        if (quote != null)
                            output.Append(ch);
                        else
                            output.Append(" : ");
                        break;
                    default:
                        if (quote != null || !char.IsWhiteSpace(ch))
                            output.Append(ch);
                        break;
                }
            }

            return output.ToString();
        }
    }
}
