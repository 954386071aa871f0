using System;
using System.Collections.Generic;
using System.Text;

namespace TDengine
{
    internal enum TokenKind
    {
        Word,       // keyword or plain name
        Quoted,     // `name`
        Text,       // 'text' or "text"
        Number,
        Punct,
    }

    internal class Token
    {
        public TokenKind Kind;
        public string Text;

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// A statement's tokens and the reading position, with the checks the statement readers need.
    /// </summary>
    internal class Tokens
    {
        private readonly List<Token> _list = new List<Token>();
        private int _pos;

        public Tokens(string strSql)
        {
            int i = 0;
            while (i < strSql.Length)
            {
                char c = strSql[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '`' || c == '\'' || c == '"')
                {
                    // Backticks quote a name; quotes a text, where a doubled quote or a backslash escapes.
                    StringBuilder sb = new StringBuilder();
                    int j = i + 1;
                    for (; ; j++)
                    {
                        if (j >= strSql.Length)
                        {
                            throw new SqlException(0x2600, "Unterminated quote at " + i);
                        }
                        if (strSql[j] == '\\' && c != '`' && j + 1 < strSql.Length)
                        {
                            sb.Append(strSql[++j]);
                        }
                        else if (strSql[j] == c && j + 1 < strSql.Length && strSql[j + 1] == c)
                        {
                            sb.Append(c);
                            j++;
                        }
                        else if (strSql[j] == c)
                        {
                            break;
                        }
                        else
                        {
                            sb.Append(strSql[j]);
                        }
                    }
                    _list.Add(new Token { Kind = c == '`' ? TokenKind.Quoted : TokenKind.Text, Text = sb.ToString() });
                    i = j + 1;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < strSql.Length && char.IsDigit(strSql[i + 1])))
                {
                    int j = i;
                    while (j < strSql.Length && (char.IsLetterOrDigit(strSql[j]) || strSql[j] == '.' ||
                        ((strSql[j] == '+' || strSql[j] == '-') && (strSql[j - 1] == 'e' || strSql[j - 1] == 'E'))))
                    {
                        j++;
                    }
                    _list.Add(new Token { Kind = TokenKind.Number, Text = strSql.Substring(i, j - i) });
                    i = j;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int j = i;
                    while (j < strSql.Length && (char.IsLetterOrDigit(strSql[j]) || strSql[j] == '_'))
                    {
                        j++;
                    }
                    _list.Add(new Token { Kind = TokenKind.Word, Text = strSql.Substring(i, j - i) });
                    i = j;
                }
                else
                {
                    // Two-character operators, else one character.
                    string strOp = i + 1 < strSql.Length ? strSql.Substring(i, 2) : null;
                    if (strOp == "<>" || strOp == "!=" || strOp == "<=" || strOp == ">=")
                    {
                        _list.Add(new Token { Kind = TokenKind.Punct, Text = strOp });
                        i += 2;
                    }
                    else
                    {
                        _list.Add(new Token { Kind = TokenKind.Punct, Text = c.ToString() });
                        i++;
                    }
                }
            }
        }

        public Token Peek()
        {
            return _pos < _list.Count ? _list[_pos] : null;
        }

        public Token Next()
        {
            Token t = Peek();
            if (t == null)
            {
                throw new SqlException(0x2600, "Syntax error: unexpected end of statement");
            }
            _pos++;
            return t;
        }

        /// <summary>
        /// True (and the token taken) when the next token is keyword strWord.
        /// </summary>
        public bool Take(string strWord)
        {
            Token t = Peek();
            if (t != null && t.Kind == TokenKind.Word && string.Equals(t.Text, strWord, StringComparison.OrdinalIgnoreCase))
            {
                _pos++;
                return true;
            }
            return false;
        }

        public bool TakePunct(string strPunct)
        {
            Token t = Peek();
            if (t != null && t.Kind == TokenKind.Punct && t.Text == strPunct)
            {
                _pos++;
                return true;
            }
            return false;
        }

        public void Expect(string strWord)
        {
            if (!Take(strWord))
            {
                throw Unexpected(strWord);
            }
        }

        public void ExpectPunct(string strPunct)
        {
            if (!TakePunct(strPunct))
            {
                throw Unexpected(strPunct);
            }
        }

        /// <summary>
        /// A plain or backtick-quoted name.
        /// </summary>
        public string Name()
        {
            // Backtick names keep their case but are still matched without regard to case in this
            // stub, while TDengine treats a backtick-quoted name as case-sensitive.
            Token t = Next();
            if (t.Kind != TokenKind.Word && t.Kind != TokenKind.Quoted)
            {
                _pos--;
                throw Unexpected("a name");
            }
            return t.Text;
        }

        /// <summary>
        /// A name with an optional "db." in front; strDb is null without one.
        /// </summary>
        public string QualifiedName(out string strDb)
        {
            strDb = null;
            string strName = Name();
            if (TakePunct("."))
            {
                strDb = strName;
                strName = Name();
            }
            return strName;
        }

        /// <summary>
        /// Names in parentheses, the opening one already read.
        /// </summary>
        public List<string> NameList()
        {
            List<string> list = new List<string>();
            do
            {
                list.Add(Name());
            }
            while (TakePunct(","));
            ExpectPunct(")");
            return list;
        }

        /// <summary>
        /// The statement ends here (an optional ";").
        /// </summary>
        public void End()
        {
            TakePunct(";");
            if (Peek() != null)
            {
                throw Unexpected("the end of the statement");
            }
        }

        public SqlException Unexpected(string strWanted)
        {
            Token t = Peek();
            return new SqlException(0x2600, string.Format("Syntax error: {0} expected near \"{1}\"", strWanted, t == null ? "<end>" : t.Text));
        }
    }

    internal class SqlException : Exception
    {
        public int Code { get; }

        public SqlException(int nCode, string strMessage) : base(strMessage)
        {
            Code = nCode;
        }
    }
}
