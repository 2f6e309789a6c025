// Replacement for the SSVParseLib parser runtime (an outside library no package serves): the
// lexer driver. It reads the consumer with the rules of the table's current expression, taking
// the longest match (the earlier rule on a tie), and hands the lexemes to the parser.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SSVParseLib
{
	public class SSLex
	{
		/// <summary>	Token given to a character no rule matches. </summary>
		public const int ERROR_TOKEN = -2;

		public SSLexConsumer m_consumer;
		protected SSLexTable m_table;
		private int m_expr = 0;
		private Stack<int> m_exprStack = new Stack<int>();

		public SSLex(SSLexTable q_table, SSLexConsumer q_consumer)
		{
			m_table = q_table;
			m_consumer = q_consumer;
		}

		public SSLexConsumer consumer()
		{
			return m_consumer;
		}

		/// <summary>	Called with a one-character lexeme no rule matches; true hands it to the
		/// parser, false drops it. </summary>
		public virtual bool error(SSLexLexeme q_lexeme)
		{
			q_lexeme.setToken(ERROR_TOKEN);
			return true;
		}

		/// <summary>	Called for each lexeme recognized; true hands it to the parser, false
		/// drops it. </summary>
		public virtual bool complete(SSLexLexeme q_lexeme)
		{
			return true;
		}

		/// <summary>	The next lexeme, or null at the end of the input. </summary>
		public virtual SSLexLexeme next()
		{
			while (!m_consumer.atEnd())
			{
				int line = m_consumer.m_line;
				int offset = m_consumer.m_offset;
				SSLexTable.Rule best = null;
				int bestLength = 0;
				foreach (SSLexTable.Rule rule in m_table.m_exprs[m_expr])
				{
					Match match = rule.m_regex.Match(m_consumer.m_text, m_consumer.m_index);
					if (match.Success && match.Length > bestLength)
					{
						best = rule;
						bestLength = match.Length;
					}
				}
				if (best == null)
				{
					m_consumer.consume(1);
					SSLexLexeme bad = new SSLexLexeme(m_consumer.m_current.ToString(), ERROR_TOKEN, line, offset);
					if (error(bad))
						return bad;
					continue;
				}
				string text = m_consumer.m_text.Substring(m_consumer.m_index, bestLength);
				m_consumer.consume(bestLength);
				if (best.m_action == SSLexTable.PUSH)
				{
					m_exprStack.Push(m_expr);
					m_expr = best.m_expr;
				}
				else if (best.m_action == SSLexTable.POP && m_exprStack.Count > 0)
					m_expr = m_exprStack.Pop();
				if (best.m_token == SSLexTable.IGNORE)
					continue;
				SSLexLexeme lexeme = new SSLexLexeme(text, best.m_token, line, offset);
				if (complete(lexeme))
					return lexeme;
			}
			return null;
		}
	}
}
