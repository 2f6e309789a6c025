// Replacement for the SSVParseLib parser runtime (an outside library no package serves): the
// lexer table. A grammar's generated table adds its rules, grouped in expressions (lexer
// states); each rule is a pattern, the token it yields and an optional change of expression.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SSVParseLib
{
	public class SSLexTable
	{
		/// <summary>	Token of a rule whose matches are dropped (white space, comments). </summary>
		public const int IGNORE = -1;

		internal const int NONE = 0;
		internal const int PUSH = 1;
		internal const int POP = 2;

		internal class Rule
		{
			internal Regex m_regex;
			internal int m_token;
			internal int m_action;
			internal int m_expr;
		}

		internal List<List<Rule>> m_exprs = new List<List<Rule>>();

		protected void addRule(int q_expr, string q_pattern, int q_token)
		{
			addRule(q_expr, q_pattern, q_token, NONE, 0);
		}

		/// <summary>	A rule that, once matched, makes q_push the current expression; the
		/// one it leaves is resumed by a pop rule. </summary>
		protected void addPushRule(int q_expr, string q_pattern, int q_token, int q_push)
		{
			addRule(q_expr, q_pattern, q_token, PUSH, q_push);
		}

		/// <summary>	A rule that, once matched, resumes the expression left by the last push. </summary>
		protected void addPopRule(int q_expr, string q_pattern, int q_token)
		{
			addRule(q_expr, q_pattern, q_token, POP, 0);
		}

		private void addRule(int q_expr, string q_pattern, int q_token, int q_action, int q_target)
		{
			while (m_exprs.Count <= q_expr)
				m_exprs.Add(new List<Rule>());
			Rule rule = new Rule();
			rule.m_regex = new Regex("\\G(?:" + q_pattern + ")", RegexOptions.Singleline);
			rule.m_token = q_token;
			rule.m_action = q_action;
			rule.m_expr = q_target;
			m_exprs[q_expr].Add(rule);
		}
	}
}
