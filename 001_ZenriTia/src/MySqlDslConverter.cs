/*
 * Turns a SQL-like WHERE string into a nested tree of dictionaries and lists, then replaces @name
 * placeholders with values from a parameter dictionary. Tokenize splits the text into typed
 * tokens. ParseGroup walks those tokens with a shared index, recursing at each "(" and returning
 * at ")". ReplaceParams and ReplaceValue then rebuild the tree with the values substituted. A
 * condition becomes a dictionary with "field", "operator" and "value" keys, and a group of several
 * items becomes a single-key dictionary keyed "and" or "or" that holds their list.
 * NormalizeDateConditionsForDsl is a separate pre-pass that rewrites one date pattern into a
 * two-placeholder range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ZenriTia
{
    public static class MySqlDslConverter
    {
        public static object ParseWhereClauseToDsl(string whereClause, Dictionary<string, object> whereParams)
        {
            var tokens = Tokenize(whereClause);
            int index = 0;
            var dsl = ParseGroup(tokens, ref index);
            return ReplaceParams(dsl, whereParams);
        }

        #region Tokenizer

        private enum TokenType { Identifier, Operator, Literal, Logical, ParenOpen, ParenClose, Comma }

        private class Token
        {
            public TokenType Type { get; }
            public string Value { get; }
            public Token(TokenType type, string value) { Type = type; Value = value; }
        }

        /// <summary>
        /// Only whitespace, parentheses and commas split tokens, and every other character
        /// accumulates in the buffer. Operators must therefore be surrounded by spaces, because
        /// "a=1" stays a single identifier token.
        /// </summary>
        private static List<Token> Tokenize(string input)
        {
            var tokens = new List<Token>();
            var reader = new StringReader(input);
            var buffer = new StringBuilder();

            // Classifies the buffered word in a fixed order: AND/OR, then quoted text, then
            // @names, then operator keywords, and anything else is an identifier. A bare number
            // such as 5 therefore becomes an Identifier token carrying the text "5".
            void CommitBuffer()
            {
                if (buffer.Length == 0) return;
                string val = buffer.ToString();
                buffer.Clear();
                var up = val.ToUpperInvariant();

                if (up == "AND" || up == "OR")
                    tokens.Add(new Token(TokenType.Logical, up));
                else if (val.StartsWith("'") && val.EndsWith("'"))
                    tokens.Add(new Token(TokenType.Literal, val.Trim('\'')));
                else if (val.StartsWith("@"))
                    tokens.Add(new Token(TokenType.Literal, val));
                else if (IsOperator(up))
                    tokens.Add(new Token(TokenType.Operator, up));
                else
                    tokens.Add(new Token(TokenType.Identifier, val));
            }

            while (reader.Peek() != -1)
            {
                char c = (char)reader.Read();

                // Within quotes, spaces, commas and parentheses do not split the token; reading
                // stops at the next single quote or at the end of the input.
                if (c == '\'')
                {
                    buffer.Append(c);
                    while (reader.Peek() != -1)
                    {
                        char next = (char)reader.Read();
                        buffer.Append(next);
                        if (next == '\'') break;
                    }
                }
                else if (char.IsWhiteSpace(c))
                {
                    CommitBuffer();
                }
                else if (c == '(')
                {
                    CommitBuffer();
                    tokens.Add(new Token(TokenType.ParenOpen, "("));
                }
                else if (c == ')')
                {
                    CommitBuffer();
                    tokens.Add(new Token(TokenType.ParenClose, ")"));
                }
                else if (c == ',')
                {
                    CommitBuffer();
                    tokens.Add(new Token(TokenType.Comma, ","));
                }
                else
                {
                    buffer.Append(c);
                }
            }

            CommitBuffer();
            return tokens;
        }

        /// <summary>
        /// Receives upper-cased text, so keyword matching is case-insensitive. NULL counts as an
        /// operator so that it can be recognised after IS.
        /// </summary>
        private static bool IsOperator(string value)
        {
            return value == "IN" || value == "NOT" || value == "IS" || value == "NULL" ||
                   value == "LIKE" || value == "=" || value == "!=" || value == "<" ||
                   value == ">" || value == "<=" || value == ">=";
        }

        #endregion

        #region Parser

        /// <summary>
        /// Consumes tokens up to and including the matching ")" or the end of the list. Because the
        /// index is passed by ref, the caller resumes right after the nested group.
        /// </summary>
        private static object ParseGroup(List<Token> tokens, ref int index)
        {
            var items = new List<object>();
            // Each level allows only one connective. "a = 1 AND b = 2 OR c = 3" throws, whereas
            // "(a = 1 AND b = 2) OR c = 3" parses.
            string logical = null;

            while (index < tokens.Count)
            {
                var token = tokens[index];

                if (token.Type == TokenType.ParenOpen)
                {
                    index++;
                    // The recursive call also consumes the closing parenthesis, so this level
                    // continues with the token after the group.
                    var group = ParseGroup(tokens, ref index);
                    items.Add(group);
                    continue;
                }

                if (token.Type == TokenType.ParenClose)
                {
                    index++;
                    break;
                }

                if (token.Type == TokenType.Logical)
                {
                    // Lower-cased so that the group key comes out as "and" or "or".
                    string logicVal = token.Value.ToLowerInvariant();

                    if (logical != null && logical != logicVal)
                        throw new Exception("Mixed logical operators (AND/OR) without parentheses");

                    logical = logicVal;
                    index++;
                    continue;
                }

                if (token.Type == TokenType.Identifier)
                {
                    var field = token.Value;
                    index++;

                    if (index >= tokens.Count)
                        throw new Exception("Expected operator after identifier");

                    // The token after an identifier is taken as the operator whatever its type,
                    // and it is upper-cased for the checks that follow.
                    string op = tokens[index].Value.ToUpperInvariant();
                    index++;

                    // Handle multi-token operators
                    if (op == "NOT" && index < tokens.Count &&
                        (tokens[index].Value.ToUpperInvariant() == "IN" || tokens[index].Value.ToUpperInvariant() == "LIKE"))
                    {
                        op = "NOT " + tokens[index].Value.ToUpperInvariant();
                        index++;
                    }
                    else if (op == "IS" && index + 1 < tokens.Count &&
                             tokens[index].Value.ToUpperInvariant() == "NOT" &&
                             tokens[index + 1].Value.ToUpperInvariant() == "NULL")
                    {
                        op = "IS NOT NULL";
                        index += 2;
                    }
                    else if (op == "IS" && index < tokens.Count &&
                             tokens[index].Value.ToUpperInvariant() == "NULL")
                    {
                        op = "IS NULL";
                        index++;
                    }

                    // Parse value for IN/NOT IN
                    object val = null;
                    if (op == "IN" || op == "NOT IN")
                    {
                        // Only literal and bare-word tokens inside the list are kept; commas are skipped.
                        // Example: "IN ('a', @b)" gives ["a", "@b"].
                        if (index < tokens.Count && tokens[index].Type == TokenType.ParenOpen)
                        {
                            // If no "(" follows IN, val stays null and the following tokens are
                            // left for the main loop.
                            index++; // skip open paren
                            var values = new List<object>();
                            while (index < tokens.Count && tokens[index].Type != TokenType.ParenClose)
                            {
                                if (tokens[index].Type == TokenType.Literal || tokens[index].Type == TokenType.Identifier)
                                    values.Add(tokens[index].Value);
                                index++;
                            }
                            // Skips past the ")"; if the list was never closed, the index moves
                            // beyond the end and the outer loop stops.
                            index++; // skip close paren
                            val = values;
                        }
                    }
                    else if (op == "IS NULL" || op == "IS NOT NULL")
                    {
                        val = null;
                    }
                    else if (index < tokens.Count)
                    {
                        // Any other operator takes exactly one following token as its value, kept
                        // as text, so numbers stay strings unless a parameter replaces them.
                        val = tokens[index].Value;
                        index++;
                    }

                    // The operator is stored lower-cased, for example "not in" or "is not null".
                    var condition = new Dictionary<string, object>
                    {
                        { "field", field },
                        { "operator", op.ToLowerInvariant() },
                        { "value", val }
                    };

                    items.Add(condition);
                    continue;
                }

                // Skip...
                index++;
            }

            // Structure group
            if (items.Count == 1)
                return items[0];

            // A single item is returned unwrapped, so "(a = 1)" yields the condition itself.
            // Several items are grouped under the connective, which defaults to "and" when none
            // appeared. Empty input gives {"and": []}.
            return new Dictionary<string, object>
            {
                { logical ?? "and", items }
            };
        }

        #endregion

        #region Param Replacement

        /// <summary>
        /// Builds a new tree rather than editing the input. Field and operator are copied as they
        /// are, "value" goes through ReplaceValue, and any other key, meaning "and" or "or", holds
        /// a list that is walked recursively.
        /// </summary>
        private static object ReplaceParams(object expr, Dictionary<string, object> parameters)
        {
            if (expr is Dictionary<string, object> dict)
            {
                var result = new Dictionary<string, object>();
                foreach (var kvp in dict)
                {
                    if (kvp.Key == "field" || kvp.Key == "operator")
                    {
                        result[kvp.Key] = kvp.Value;
                    }
                    else if (kvp.Key == "value")
                    {
                        result["value"] = ReplaceValue(kvp.Value, parameters);
                    }
                    else
                    {
                        result[kvp.Key] = ReplaceParams(kvp.Value, parameters);
                    }
                }
                return result;
            }

            if (expr is List<object> list)
            {
                return list.Select(item => ReplaceParams(item, parameters)).ToList();
            }

            return expr;
        }

        private static object ReplaceValue(object val, Dictionary<string, object> parameters)
        {
            if (val is string str && str.StartsWith("@"))
            {
                string paramName = str.Substring(1);
                if (parameters != null && parameters.ContainsKey(paramName))
                {
                    return parameters[paramName];
                }
            }

            if (val is List<object> list)
            {
                return list.Select(item => ReplaceValue(item, parameters)).ToList();
            }

            return val;
        }

        #endregion

        #region Date Conversion Utilities
        public static string NormalizeDateConditionsForDsl(string whereClause)
        {
            if (string.IsNullOrWhiteSpace(whereClause))
                return whereClause;

            string normalized = whereClause;

            // 1. DATE(some_col) = CURDATE()
            Regex curDateRegex = new Regex(@"DATE\s*\(\s*(\w+)\s*\)\s*=\s*CURDATE\(\s*\)", RegexOptions.IgnoreCase);
            normalized = curDateRegex.Replace(normalized, match =>
            {
                string col = match.Groups[1].Value;
                return $"({col} >= @todayStart AND {col} < @tomorrowStart)";
            });

            return normalized;
        }


        #endregion
    }
}
