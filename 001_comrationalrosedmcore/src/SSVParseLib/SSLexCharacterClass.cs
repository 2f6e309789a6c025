using System;

namespace SSVParseLib
{
	/// <summary>
	/// A set of character intervals the lexer uses to fold every member character into one
	/// representative value.
	/// </summary>
	public class SSLexCharacterClass
	{
		/// <summary>	Constructs and initializes with passed parameters. </summary>
		/// <param name="q_size">	Number of intervals in the character class. </param>
		/// <param name="q_min">	Least character of the character class. </param>
		/// <param name="q_max">	Greatest character of the character class. </param>
		/// <param name="q_array">	Character class intervals. </param>
		public SSLexCharacterClass(int q_size, int q_min, int q_max, int[] q_array)
		{
			m_size = q_size;
			m_min = q_min;
			m_max = q_max;
			m_array = q_array;
		}
		
		/// <summary>	Constructs the given character class array into a
		/// SSLexCharacterClass.</summary>
		/// <param name="q_array">	Array of intervals
		/// </param>
		public SSLexCharacterClass(int[] q_array)
		{
			m_min = q_array[0];
			m_max = q_array[1];
			m_size = q_array[2];
			
			// The input array holds min, max and count, then count pairs of endpoints; for example
			// {48, 57, 1, 48, 57} is the single interval 48 to 57.
			m_array = new int[(m_size * 2)];
			for (int i = 0; i < m_size * 2; i++)
				m_array[i] = q_array[i + 3];
		}
		
		/// <summary>	Determines if this class contains the given character. Maps any
		/// character in the input type into the least character value if
		/// belonging to the character class. </summary>
		/// <param name="q_char">	The character to determine if it exists in the class. </param>
		public bool translate(char[] q_char)
		{
			char ch = q_char[0];
			
			// The bounds check rejects out-of-range characters before scanning the intervals.
			if (ch < m_min || ch > m_max)
				return false;
			for (int i = 0; i < m_size; i++)
				if (ch >= m_array[i * 2] && ch <= m_array[i * 2 + 1])
				{
					// Translate the character
					q_char[0] = (char) m_min;
					return true;
				}
			return false;
		}
		
		/// <summary>	Number of intervals the character class consists of; m_array
		/// holds twice as many values. </summary>
		public int m_size;

		/// <summary>	Least character value of the character class. </summary>
		public int m_min;

		/// <summary>	Greatest character value of the character class. </summary>
		public int m_max;

		/// <summary> 	Defines the character classes. I.e. all the substrings. Every
		/// substring consists of two integers defining the endpoints of
		/// the substring. </summary>
		public int[] m_array;
	}
}
