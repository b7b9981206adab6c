// Part of the SQL Server stand-in: turns the T-SQL that the program sends into SQLite's SQL, each
// construct in general: statements split at ';', USE [db], IF EXISTS (...) ... ELSE ..., N'' strings,
// ISNULL, STRING_AGG, TOP n, DELETE without FROM, sys.databases and master..sysdatabases.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    class Statement
    {
        public string Sql;
        public string Use;
        public string Condition;
        public Statement Then;
        public Statement Else;
    }

    static class Translator
    {
        class Token
        {
            public string Space = string.Empty;
            public string Text;
            public char Kind; // w word, s string, b bracketed name, n number, p punctuation

            public bool Is(string word)
            {
                return Kind == 'w' && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            }
        }

        public static List<Statement> Statements(string sql)
        {
            var tokens = Tokenize(sql);
            var result = new List<Statement>();
            // Statements are split at every ';' outside parentheses before IF is looked at, so an
            // IF branch holds one statement only. T-SQL, by contrast, lets BEGIN ... END group
            // several statements under one branch.
            foreach (var part in Split(tokens, t => t.Text == ";"))
                if (part.Count > 0)
                    result.Add(ToStatement(part));
            return result;
        }

        private static Statement ToStatement(List<Token> tokens)
        {
            if (tokens[0].Is("USE"))
                return new Statement { Use = Name(tokens[1]) };
            // Only IF EXISTS ( ... ) is recognised. T-SQL also accepts IF NOT EXISTS and other
            // conditions, which this stub passes whole to Translate as one plain statement.
            if (tokens[0].Is("IF") && tokens.Count > 2 && tokens[1].Is("EXISTS") && tokens[2].Text == "(")
            {
                int end = Closing(tokens, 2);
                var rest = tokens.Skip(end + 1).ToList();
                var parts = Split(rest, t => t.Is("ELSE"));
                return new Statement
                {
                    Condition = Translate(tokens.Skip(3).Take(end - 3).ToList()),
                    Then = ToStatement(parts[0]),
                    Else = parts.Count > 1 ? ToStatement(parts[1]) : null
                };
            }
            return new Statement { Sql = Translate(tokens) };
        }

        private static string Name(Token token)
        {
            return token.Kind == 'b' ? token.Text.Substring(1, token.Text.Length - 2).Replace("]]", "]") : token.Text;
        }

        /// <summary>Splits at the tokens that match outside parentheses, dropping them.</summary>
        private static List<List<Token>> Split(List<Token> tokens, Func<Token, bool> separator)
        {
            var parts = new List<List<Token>> { new List<Token>() };
            int depth = 0;
            foreach (var token in tokens)
            {
                if (token.Text == "(") depth++;
                if (token.Text == ")") depth--;
                if (depth == 0 && separator(token))
                    parts.Add(new List<Token>());
                else
                    parts[parts.Count - 1].Add(token);
            }
            return parts;
        }

        private static int Closing(List<Token> tokens, int open)
        {
            int depth = 0;
            for (int i = open; i < tokens.Count; i++)
            {
                if (tokens[i].Text == "(") depth++;
                if (tokens[i].Text == ")" && --depth == 0)
                    return i;
            }
            return tokens.Count - 1;
        }

        private static string Translate(List<Token> source)
        {
            var tokens = source.Select(t => new Token { Space = t.Space, Text = t.Text, Kind = t.Kind }).ToList();
            for (int i = 0; i < tokens.Count; i++)
            {
                var t = tokens[i];
                bool call = i + 1 < tokens.Count && tokens[i + 1].Text == "(";
                if (t.Is("ISNULL") && call)
                    t.Text = "IFNULL";
                else if (t.Is("STRING_AGG") && call)
                    t.Text = "group_concat";
                else if (t.Is("DELETE") && i + 1 < tokens.Count && !tokens[i + 1].Is("FROM"))
                    tokens.Insert(i + 1, new Token { Space = " ", Text = "FROM", Kind = 'w' });
                else if (t.Is("sys") && Match(tokens, i + 1, ".", "databases"))
                    Replace(tokens, i, 3, "sys_databases");
                else if (t.Is("master") && Match(tokens, i + 1, ".", ".", "sysdatabases"))
                    Replace(tokens, i, 4, "master_sysdatabases");
                else if (t.Is("master") && Match(tokens, i + 1, ".", "dbo", ".", "sysdatabases"))
                    Replace(tokens, i, 5, "master_sysdatabases");
                else if (t.Is("SELECT") && i + 1 < tokens.Count && tokens[i + 1].Is("TOP"))
                    Top(tokens, i);
            }
            var sql = new StringBuilder();
            foreach (var t in tokens)
                sql.Append(t.Space).Append(t.Text);
            return sql.ToString();
        }

        private static bool Match(List<Token> tokens, int start, params string[] texts)
        {
            for (int i = 0; i < texts.Length; i++)
                if (start + i >= tokens.Count || !string.Equals(tokens[start + i].Text, texts[i], StringComparison.OrdinalIgnoreCase))
                    return false;
            return true;
        }

        private static void Replace(List<Token> tokens, int start, int count, string text)
        {
            tokens[start].Text = text;
            tokens.RemoveRange(start + 1, count - 1);
        }

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT.</summary>
        private static void Top(List<Token> tokens, int select)
        {
            // Only TOP n and TOP (n) are rewritten. The PERCENT and WITH TIES words that T-SQL
            // allows after TOP stay in the SQL unchanged.
            int count = 2;
            string limit;
            if (tokens[select + 2].Text == "(")
            {
                limit = tokens[select + 3].Text;
                count = 5;
            }
            else
            {
                limit = tokens[select + 2].Text;
                count = 3;
            }
            tokens.RemoveRange(select + 1, count - 1);
            int depth = 0, end = tokens.Count;
            for (int i = select + 1; i < tokens.Count; i++)
            {
                if (tokens[i].Text == "(") depth++;
                if (tokens[i].Text == ")" && --depth < 0)
                {
                    end = i;
                    break;
                }
            }
            tokens.Insert(end, new Token { Space = " ", Text = "LIMIT " + limit, Kind = 'w' });
        }

        private static List<Token> Tokenize(string sql)
        {
            var tokens = new List<Token>();
            int i = 0;
            var space = new StringBuilder();
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c))
                {
                    space.Append(c);
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    space.Append(' ');
                    continue;
                }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int close = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = close < 0 ? sql.Length : close + 2;
                    space.Append(' ');
                    continue;
                }
                var token = new Token { Space = space.ToString() };
                space.Clear();
                int start = i;
                if ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'')
                {
                    start = ++i;
                    c = '\'';
                }
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == close)
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == close) { i += 2; continue; }
                            break;
                        }
                        i++;
                    }
                    i = Math.Min(i + 1, sql.Length);
                    token.Kind = c == '[' ? 'b' : 's';
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    token.Kind = 'w';
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    token.Kind = 'n';
                }
                else
                {
                    i++;
                    if (i < sql.Length && "<>!".IndexOf(c) >= 0 && "=>".IndexOf(sql[i]) >= 0)
                        i++;
                    token.Kind = 'p';
                }
                token.Text = sql.Substring(start, i - start);
                tokens.Add(token);
            }
            return tokens;
        }
    }
}
