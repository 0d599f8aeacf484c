/*
 * Splits the input on '<' and '>' and hands out tokens one per NextToken call, keeping its place
 * in Index. Text between "H"/"B" and "/H"/"/B" comes back as Link or Bold. A piece containing
 * IMAGE or TEXT first flushes pending text, then returns as Image or Filler on the next call.
 */
using System;

public class TokenParser
{
	public TokenParser(string s)
	{
		// On null or empty input Tokens stays null, so NextToken returns End.
		if (!String.IsNullOrEmpty(s))
		{
			MainString = s;
			SavedData = "";
			char[] delimiterChars = { '<', '>' };
			// Empty pieces are dropped, so "<B>hi</B>" yields "B", "hi", "/B".
			Tokens = MainString.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
			Index = 0;
		}
	}

	public TokenData NextToken()
	{
		string text = "";		
		LastToken.data = text;
		LastToken.type = TokenType.End;
		if (Tokens == null)
		{
			return LastToken;
		}
		while (true)
		{
			if (Index >= Tokens.Length)
			{
				if (text.Length > 0)
				{
					LastToken.data = text;
					LastToken.type = TokenType.Text;
				}
				break;
			}
			// Index was not advanced when the tag was saved, so this increment skips it.
			if (SavedData.Length > 0)
			{
				Index++;
				if (SavedData.Contains("IMAGE"))
				{
					LastToken.type = TokenType.Image;
				}
				else
				{
					LastToken.type = TokenType.Filler;
				}
				LastToken.data = "";
				SavedData = "";
				break;
			}
			else if (Tokens[Index].CompareTo("H") == 0 || Tokens[Index].CompareTo("B") == 0)
			{
				Index++;
				if (text.Length > 0)
				{
					LastToken.data = text;
					LastToken.type = TokenType.Text;
					break;
				}
			}
			else if (Tokens[Index].Contains("IMAGE") || Tokens[Index].Contains("TEXT"))
			{
				// Pending text is returned, even if empty, before the saved tag is reported.
				LastToken.data = text;
				LastToken.type = TokenType.Text;
				SavedData = Tokens[Index];
				break;
			}
			else if (Tokens[Index].CompareTo("/H") == 0)
			{
				Index++;
				LastToken.data = text;
				LastToken.type = TokenType.Link;
				break;
			}
			else if (Tokens[Index].CompareTo("/B") == 0)
			{
				Index++;
				LastToken.data = text;
				LastToken.type = TokenType.Bold;
				break;
			}
			else
			{
				text += Tokens[Index];
				Index++;
			}			
		}
		return LastToken;
	}

	public enum TokenType
	{
		Text,
		Link,
		Image,
		Bold,
		Filler,
		End
	}

	public struct TokenData
	{
		public TokenType type;
		public string data;
	}

	public string MainString;
	public string[] Tokens;
	private uint Index;
	public string SavedData;
	public TokenData LastToken = new TokenData();
}
