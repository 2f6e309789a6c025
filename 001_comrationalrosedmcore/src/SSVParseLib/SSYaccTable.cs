// Replacement for the SSVParseLib parser runtime (an outside library no package serves): the
// parse table. A grammar's generated table adds its productions (terminals are token codes,
// non-terminals names) and calls build(), which makes the SLR(1) action and goto tables the
// parser drives; on a conflict shift wins, then the earlier production.
using System.Collections.Generic;
using System.Text;

namespace SSVParseLib
{
	public class SSYaccTable
	{
		internal const string EOF = "#$";
		private const string ACCEPT = "$accept";

		internal class Production
		{
			internal int m_id;
			internal string m_lhs;
			internal string[] m_rhs;
		}

		internal List<Production> m_prods = new List<Production>();
		internal List<Dictionary<string, int>> m_shift = new List<Dictionary<string, int>>();
		internal List<Dictionary<string, Production>> m_reduce = new List<Dictionary<string, Production>>();
		internal List<bool> m_accept = new List<bool>();

		internal static string terminal(int q_token)
		{
			return "#" + q_token;
		}

		/// <summary>	Adds production q_id: q_lhs derives q_rhs, whose items are token codes (int)
		/// or non-terminal names (string). </summary>
		protected void addProduction(int q_id, string q_lhs, params object[] q_rhs)
		{
			Production p = new Production();
			p.m_id = q_id;
			p.m_lhs = q_lhs;
			p.m_rhs = new string[q_rhs.Length];
			for (int i = 0; i < q_rhs.Length; i++)
				p.m_rhs[i] = q_rhs[i] is int ? terminal((int) q_rhs[i]) : (string) q_rhs[i];
			m_prods.Add(p);
		}

		private bool isNonTerminal(string q_symbol)
		{
			return !q_symbol.StartsWith("#");
		}

		/// <summary>	Builds the tables for the grammar whose start symbol is q_start. </summary>
		protected void build(string q_start)
		{
			Production accept = new Production();
			accept.m_id = 0;
			accept.m_lhs = ACCEPT;
			accept.m_rhs = new string[]{q_start};
			m_prods.Insert(0, accept);

			// nullable, FIRST and FOLLOW of the non-terminals
			HashSet<string> nullable = new HashSet<string>();
			Dictionary<string, HashSet<string>> first = new Dictionary<string, HashSet<string>>();
			Dictionary<string, HashSet<string>> follow = new Dictionary<string, HashSet<string>>();
			foreach (Production p in m_prods)
			{
				first[p.m_lhs] = new HashSet<string>();
				follow[p.m_lhs] = new HashSet<string>();
			}
			follow[ACCEPT].Add(EOF);
			for (bool changed = true; changed; )
			{
				changed = false;
				foreach (Production p in m_prods)
				{
					bool allNullable = true;
					foreach (string s in p.m_rhs)
					{
						if (isNonTerminal(s))
						{
							foreach (string f in first[s])
								changed |= first[p.m_lhs].Add(f);
							if (nullable.Contains(s))
								continue;
						}
						else
							changed |= first[p.m_lhs].Add(s);
						allNullable = false;
						break;
					}
					if (allNullable)
						changed |= nullable.Add(p.m_lhs);
					// FOLLOW: what can come after each non-terminal of the right side
					HashSet<string> trailer = new HashSet<string>(follow[p.m_lhs]);
					for (int i = p.m_rhs.Length - 1; i >= 0; i--)
					{
						string s = p.m_rhs[i];
						if (isNonTerminal(s))
						{
							foreach (string f in trailer)
								changed |= follow[s].Add(f);
							if (!nullable.Contains(s))
								trailer = new HashSet<string>();
							trailer.UnionWith(first[s]);
						}
						else
							trailer = new HashSet<string>{s};
					}
				}
			}

			// canonical LR(0) item sets; an item is production index * 1000 + dot
			List<SortedSet<int>> states = new List<SortedSet<int>>();
			Dictionary<string, int> stateIndex = new Dictionary<string, int>();
			SortedSet<int> start = closure(new SortedSet<int>{0});
			states.Add(start);
			stateIndex[key(start)] = 0;
			for (int s = 0; s < states.Count; s++)
			{
				m_shift.Add(new Dictionary<string, int>());
				m_reduce.Add(new Dictionary<string, Production>());
				m_accept.Add(false);
				Dictionary<string, SortedSet<int>> moves = new Dictionary<string, SortedSet<int>>();
				List<string> order = new List<string>();
				foreach (int item in states[s])
				{
					Production p = m_prods[item / 1000];
					int dot = item % 1000;
					if (dot < p.m_rhs.Length)
					{
						string x = p.m_rhs[dot];
						if (!moves.ContainsKey(x))
						{
							moves[x] = new SortedSet<int>();
							order.Add(x);
						}
						moves[x].Add(item + 1);
					}
					else if (item / 1000 == 0)
						m_accept[s] = true;
					else
						foreach (string t in follow[p.m_lhs])
							if (!m_reduce[s].ContainsKey(t) || m_prods.IndexOf(m_reduce[s][t]) > item / 1000)
								m_reduce[s][t] = p;
				}
				foreach (string x in order)
				{
					SortedSet<int> target = closure(moves[x]);
					string k = key(target);
					int next;
					if (!stateIndex.TryGetValue(k, out next))
					{
						next = states.Count;
						states.Add(target);
						stateIndex[k] = next;
					}
					m_shift[s][x] = next;
				}
			}
		}

		private SortedSet<int> closure(SortedSet<int> q_items)
		{
			SortedSet<int> result = new SortedSet<int>(q_items);
			Queue<int> work = new Queue<int>(q_items);
			while (work.Count > 0)
			{
				int item = work.Dequeue();
				Production p = m_prods[item / 1000];
				int dot = item % 1000;
				if (dot < p.m_rhs.Length && isNonTerminal(p.m_rhs[dot]))
					for (int i = 0; i < m_prods.Count; i++)
						if (m_prods[i].m_lhs == p.m_rhs[dot] && result.Add(i * 1000))
							work.Enqueue(i * 1000);
			}
			return result;
		}

		private static string key(SortedSet<int> q_items)
		{
			StringBuilder sb = new StringBuilder();
			foreach (int i in q_items)
				sb.Append(i).Append(',');
			return sb.ToString();
		}
	}
}
