/*
 * Holds the data for one token and collects the tokens of one logical statement in order. Lookups
 * by index or by offset from the end return an empty string or null when out of range instead of
 * throwing. Add stamps each token's position, which FirstPositionWithinStatement later reports.
 */
using System;
using System.Collections;

namespace SQRDebug
{
	/// <summary>
	/// Token information stored by SQRTokenizer. 
	/// </summary>
	public class TokenInfo
	{
		public TokenType Type;
		public int Start;
		public int PositionWithinStatement;
		public bool WhitespaceBefore;
		public bool WhitespaceAfter;
		public string Token = "";
		public string OriginalValue = "";
		public TokenInfo()
		{
		}
	}

	public class TokenizerLogicalStatementInfo
    {
		private ArrayList _tokens;
		public bool ContinuedStatement;

        public TokenizerLogicalStatementInfo()
        {
			_tokens = new ArrayList(100);
		}                            
		public int TokenCount()
        {
			return _tokens.Count;
        }
		public void Clear()
        {
			_tokens.Clear();
		}
		public void Add(TokenInfo t)
        {
			// The position is the index the token is about to take, so it matches Token(n); after
			// RemoveLastToken, the next Add reuses that index.
			t.PositionWithinStatement = _tokens.Count;
			_tokens.Add(t);
		}
		public string TokenValue(int n)
        {
			if (n >= 0 && n < _tokens.Count)
            {
				return ((TokenInfo)_tokens[n]).Token;
			}
			else
            {
				return String.Empty;
			}
        }
		/// <summary>
		/// n is an offset from the last token, where 0 is the last and -1 the one before. For
		/// example, with 5 tokens, n = -2 reads index 2.
		/// </summary>
		public string RelativeTokenValue(int n)
        {
			return TokenValue(_tokens.Count - 1 + n);
		}
		public string LastTokenValue()
		{
			return RelativeTokenValue(0);
		}
		public string PrevTokenValue()
        {
			return RelativeTokenValue(-1);
		}
		public string PrevPrevTokenValue()
		{
			return RelativeTokenValue(-2);
		}
		public TokenInfo Token(int n)
        {
			if (n >= 0 && n < _tokens.Count)
			{
				return (TokenInfo)_tokens[n];
			}
			else
            {
				return null;
			}
        }
		public string StatementKeyword()
        {
			return TokenValue(0);
        }
		/// <summary>
		/// Returns the first exact, case-sensitive match in statement order, or -1 when no token
		/// matches.
		/// </summary>
		public int FirstPositionWithinStatement(string tokenValue)
        {
			foreach (TokenInfo t in _tokens)
			{
				if (t.Token == tokenValue)
				{
					return t.PositionWithinStatement;
				}
			}
			return -1;
        }
		public void RemoveLastToken()
        {
			if (_tokens.Count > 0)
			{
				_tokens.RemoveAt(_tokens.Count - 1);
			}
		}

	}

}
