// Replacement for the SSVParseLib parser runtime (an outside library no package serves): the
// LR parser driver. It shifts the lexer's lexemes and, for each production the table reduces,
// calls reduce() with the production's elements reachable through elementFromProduction().
using System.Collections.Generic;

namespace SSVParseLib
{
	public class SSYacc
	{
		protected SSLex m_lex;
		protected SSYaccTable m_table;
		protected int m_productionSize;
		private List<SSYaccStackElement> m_stack = new List<SSYaccStackElement>();

		public SSYacc(SSYaccTable q_table, SSLex q_lex)
		{
			m_table = q_table;
			m_lex = q_lex;
		}

		/// <summary>	Called for each production reduced; returns the element that stands for
		/// the production on the stack (null gives a plain one). </summary>
		public virtual SSYaccStackElement reduce(int q_prod, int q_size)
		{
			return null;
		}

		/// <summary>	Called on a syntax error with the state and the lookahead; true stops the
		/// parse, false drops the lookahead and goes on. </summary>
		public virtual bool error(int q_state, SSLexLexeme q_look)
		{
			return true;
		}

		/// <summary>	Allocates a parse stack element. </summary>
		public virtual SSYaccStackElement stackElement()
		{
			return new SSYaccStackElement();
		}

		/// <summary>	Element i (zero-based) of the right side of the production being reduced. </summary>
		protected SSYaccStackElement elementFromProduction(int q_index)
		{
			return m_stack[m_stack.Count - m_productionSize + q_index];
		}

		private SSLexLexeme nextLexeme()
		{
			SSLexLexeme look = m_lex.next();
			if (look == null)
			{
				SSLexConsumer c = m_lex.consumer();
				look = new SSLexLexeme("", int.MinValue, c.m_line, c.m_offset);
			}
			return look;
		}

		/// <summary>	Parses the whole input; returns true if it stopped on an error. </summary>
		public bool parse()
		{
			m_stack.Clear();
			SSYaccStackElement bottom = stackElement();
			bottom.m_state = 0;
			m_stack.Add(bottom);
			SSLexLexeme look = nextLexeme();
			while (true)
			{
				int state = m_stack[m_stack.Count - 1].m_state;
				string symbol = look.token() == int.MinValue ? SSYaccTable.EOF : SSYaccTable.terminal(look.token());
				int next;
				SSYaccTable.Production p;
				if (m_table.m_shift[state].TryGetValue(symbol, out next))
				{
					SSYaccStackElement element = stackElement();
					element.setLexeme(look);
					element.m_state = next;
					m_stack.Add(element);
					look = nextLexeme();
				}
				else if (m_table.m_reduce[state].TryGetValue(symbol, out p))
				{
					m_productionSize = p.m_rhs.Length;
					SSYaccStackElement element = reduce(p.m_id, m_productionSize);
					if (element == null)
						element = stackElement();
					m_stack.RemoveRange(m_stack.Count - m_productionSize, m_productionSize);
					element.m_state = m_table.m_shift[m_stack[m_stack.Count - 1].m_state][p.m_lhs];
					m_stack.Add(element);
				}
				else if (m_table.m_accept[state] && symbol == SSYaccTable.EOF)
					return false;
				else if (error(state, look) || symbol == SSYaccTable.EOF)
					return true;
				else
					look = nextLexeme();
			}
		}
	}
}
