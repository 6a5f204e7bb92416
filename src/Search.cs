/*
 * Compiles a boolean search expression into a tree and tests strings against it, with an NUnit
 * test of the expected results. CompileTree runs the text through a fixed chain of string passes,
 * which leaves only the one-character operators '+' (and), '-' (not), '|' (or), '%' (xor) and
 * round brackets. It then walks the text once, adding words as leaves and brackets as nested items
 * under the shared tree field. Compare walks that tree through CompareTree and checks each leaf
 * word as a substring of the given text. Compare returns false until a CompileTree call succeeds,
 * because a failed compile sets the tree to null.
 */
using System;
using System.Collections.Generic;
using System.Text;

using NUnit.Framework;


namespace VelbeVel
{
	[TestFixture]
	public class Search
	{
		/// <summary>
		/// Paired by index with replace_ops: SimplifyTerm turns space, '!', '/' and '#' into '+',
		/// '-', '|' and '%', so the two strings must keep the same length and order.
		/// </summary>
		private string simple_ops = "+-|%";
		private string replace_ops = " !/#";
		/// <summary>
		/// Operator characters in both the user and the simplified form; CompressChars collapses
		/// repeats of each, and CleanBrackets drops any of them found just before a closing
		/// bracket.
		/// </summary>
		private string ops = "+ |-%/!#";
		/// <summary>
		/// All operator and bracket characters, with space at index 0; CleanWhiteSpaces starts at
		/// index 1, so spaces are stripped around every other character but not around a space.
		/// </summary>
		private string all = " +|-%/!#([{}])";

		/// <summary>
		/// Index 0 of each is the round bracket; SimplifyTerm rewrites indexes 1 and 2 to it.
		/// </summary>
		private string open_bracks = "([{";
		private string closed_bracks = ")]}";

		public class SearchTree
		{
			public enum SearchTreeOperators { And, Or, Not, Xor };
			/// <summary>
			/// A node is either a leaf with a non-empty Term or a group whose Term stays empty and
			/// whose SubItems hold its content. Operator says how the parent combines this node,
			/// not how its children combine.
			/// </summary>
			public class SearchTreeItem
			{
				private string term = "";
				private SearchTreeOperators op;
				private List<SearchTreeItem> sub_items = new List<SearchTreeItem>();
				private SearchTreeItem parent = null;
				/// <summary>
				/// Groups opened by '(' start false and turn true at their ')'; CheckTreeValidity
				/// rejects the tree if any stays false. Leaves and the root keep the default true.
				/// </summary>
				private bool is_closed = true;

				public string Term { get { return term; } set { term = value; } }
				public SearchTreeOperators Operator { get { return op; } set { op = value; } }
				public List<SearchTreeItem> SubItems { get { return sub_items; } set { sub_items = value; } }
				public SearchTreeItem Parent { get { return parent; } set { parent = value; } }
				public bool IsClosed { get { return is_closed; } set { is_closed = value; } }
			}
			/// <summary>
			/// The root is the top group; no ')' closes it, and its children are the top-level
			/// items.
			/// </summary>
			private SearchTreeItem root = new SearchTreeItem();
			public SearchTreeItem Root { get { return root; } set { root = value; } }
		}

		/// <summary>
		/// Null before the first CompileTree and after any failed one; Compare then returns false.
		/// </summary>
		private SearchTree tree = null;

		private bool ignore_case = true;
		public bool IgnoreCase { get { return ignore_case; } set { ignore_case = value; } }


		/// <summary>
		/// A group with several children folds them left to right with no precedence, starting from
		/// true. A leaf tests substring containment, and a group with a single child is evaluated
		/// with that child's Not applied.
		/// </summary>
		private bool CompareTree(string term, SearchTree.SearchTreeItem tree_item)
		{
			string t = term;

			if (ignore_case)
				t = term.ToLower();

			if (tree_item.SubItems.Count > 1)
			{
				bool ret = true;

				// Example for 'a|b!c' on the text 'b': a is And and absent, so ret becomes false;
				// b is Or and present, so ret becomes true; c is Not and absent, so true stays.
				for (int i = 0; i < tree_item.SubItems.Count; i++)
				{
					bool compare = CompareTree(t, tree_item.SubItems[i]);

					// Each child's Operator says how its result joins the running value: And can
					// only clear it, Not clears it when the child matches, Or sets it when the
					// child matches.
					switch (tree_item.SubItems[i].Operator)
					{
						case SearchTree.SearchTreeOperators.And:
							
							if (!compare)
								ret = false;
							
						break;
						case SearchTree.SearchTreeOperators.Not:
							
							if (compare)
								ret = false;

						break;
						case SearchTree.SearchTreeOperators.Or:

							if (!compare && ret == false)
								ret = false;
							else
								ret = true;

						break;
						case SearchTree.SearchTreeOperators.Xor:
							// Xor makes the whole group false at once, whatever the other children
							// give.
							return false;
					}
				}
				return ret;
			}
			else
			{
				// Terms were lowercased in CompileTree when ignore_case was set then, so both
				// sides share one case here.
				if (tree_item.Term != "")
				{
					if (t.Contains(tree_item.Term))
						return true;
					else
						return false;
				}
				else
				{
					// A lone child, such as the only item in brackets, applies its own Not.
					if (tree_item.SubItems.Count == 1)
					{
						bool ret = CompareTree(t, tree_item.SubItems[0]);
						return tree_item.SubItems[0].Operator == SearchTree.SearchTreeOperators.Not ? !ret : ret;
					}
				}
			}
			// Reached by a group with no children and no term, which matches nothing.
			return false;
		}

		/// <summary>
		/// Returns false when no tree compiled or the compiled one is empty, as after CompileTree
		/// on blank input.
		/// </summary>
		public bool Compare(string haystack)
		{
			if (tree != null)
			{
				if (tree.Root.SubItems.Count == 0)
					return false;

				return CompareTree(haystack, tree.Root);
			}
			else
				return false;
		}	
	
		/// <summary>
		/// Recurses into every item that has children and fails on any item still open. On failure
		/// it also sets tree to null, so Compare cannot use a partly built tree.
		/// </summary>
		private bool CheckTreeValidity(SearchTree.SearchTreeItem tree_item)
		{
			foreach (SearchTree.SearchTreeItem item in tree_item.SubItems)
			{
				if (item.SubItems.Count > 0)
				{
					if (!CheckTreeValidity(item))
					{
						tree = null;
						return false;
					}
				}
				if (!item.IsClosed)
				{
					tree = null;
					return false;
				}
			}
			return true;
		}

		private bool CheckTreeValidity()
		{
			return (CheckTreeValidity(tree.Root));
		}

		/// <summary>
		/// Collapses runs of one repeated operator character to a single one, e.g. 'a!!!b' to 'a!b'
		/// and 'a   b' to 'a b'. Mixed runs such as '!|' are left for the parser, which rejects
		/// them.
		/// </summary>
		private string CompressChars(string term)
		{
			string ret = term;

			for (int i = 0; i < ops.Length; i++)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(ops[i]);
				sb.Append(ops[i]);
				string d = sb.ToString();
				int n = ret.IndexOf(d);
				while (n != -1)
				{
					ret = ret.Remove(n, 1);
					n = ret.IndexOf(d);
				}
			}
			return ret;
		}

		/// <summary>
		/// Drops an operator character right before each ')', ']' or '}', so '(a+)' becomes '(a)'
		/// and '(!)' becomes '()'. It runs before SimplifyTerm, which is why all three closing
		/// forms are checked.
		/// </summary>
		private string CleanBrackets(string term)
		{
			string ret = term;
			for (int i = 0; i < closed_bracks.Length; i++)
			{
				int n = ret.IndexOf(closed_bracks[i]);
				while (n != -1)
				{				
					for (int j = 0; j < ops.Length; j++)
					{
						if (n > 0 && ret[n-1] == ops[j])
						{
							ret = ret.Remove(n - 1, 1);
						}
					}
					if (n + 1 >= ret.Length - 1)
						break;
					n = ret.IndexOf(closed_bracks[i], n + 1);
				}				
			}
			return ret;
		}

		/// <summary>
		/// Removes every occurrence, searching again from the start after each removal, so pieces
		/// that join up are removed too: '(())' loses the inner pair and then the outer one.
		/// </summary>
		private string Remove(string needle, string haystack)
		{			
			string ret = haystack;
			int n = ret.IndexOf(needle);
			while (n != -1)
			{
				ret = ret.Remove(n, needle.Length);
				n = ret.IndexOf(needle);
			}			
			return ret;
		}

		/// <summary>
		/// Searches again from the start after each replacement. The loop ends here because every
		/// caller replaces a two-character needle with one character, so each pass shortens the
		/// string.
		/// </summary>
		private string Replace(string needle, string replacement, string haystack)
		{
			string ret = haystack;
			int n = ret.IndexOf(needle);
			while (n != -1)
			{
				ret = ret.Remove(n, needle.Length);
				ret = ret.Insert(n, replacement);
				n = ret.IndexOf(needle);
			}
			return ret;
		}

		/// <summary>
		/// Removes spaces on both sides of every operator and bracket, so 'a ! b' becomes 'a!b'.
		/// This must run before SimplifyTerm. Otherwise those spaces would turn into '+' and give
		/// 'a+-+b', which the parser rejects as an operator without a word.
		/// </summary>
		private string CleanWhiteSpaces(string term)
		{
			string ret = term;

			for (int i = 1; i < all.Length; i++)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(all[i]);
				sb.Append(" ");
				string s1 = sb.ToString();
				
				sb = new StringBuilder();
				sb.Append(" ");
				sb.Append(all[i]);
				string s2 = sb.ToString();

				sb = new StringBuilder();
				sb.Append(all[i]);
				string s3 = sb.ToString();

				ret = Replace(s2, s3, ret);
				ret = Replace(s1, s3, ret);
			}

			return ret;
		}

		/// <summary>
		/// Maps the user operators to the one set the parser reads, and '[' '{' ']' '}' to round
		/// brackets; e.g. 'a/b c#{d}' becomes 'a|b+c%(d)'. Spaces still present at this point sit
		/// between words, so they become And.
		/// </summary>
		private string SimplifyTerm(string term)
		{
			string ret = term;
			for (int x = 0; x < replace_ops.Length; x++)
			{
				int n = ret.IndexOf(replace_ops[x]);
				while (n != -1)
				{
					ret = ret.Remove(n, 1);
					ret = ret.Insert(n, simple_ops[x].ToString());
					n = ret.IndexOf(replace_ops[x]);
				}
			}

			for (int x = 1; x < open_bracks.Length; x++)
			{
				int n = ret.IndexOf(open_bracks[x]);
				while (n != -1)
				{
					ret = ret.Remove(n, 1);
					ret = ret.Insert(n, "(");
					n = ret.IndexOf(open_bracks[x]);
				}
			}

			for (int x = 1; x < closed_bracks.Length; x++)
			{
				int n = ret.IndexOf(closed_bracks[x]);
				while (n != -1)
				{
					ret = ret.Remove(n, 1);
					ret = ret.Insert(n, ")");
					n = ret.IndexOf(closed_bracks[x]);
				}
			}

			return ret;
		}

		/// <summary>
		/// Inserts '+' before any '(' that has no operator before it, so 'a(b|c)' becomes 'a+(b|c)'
		/// and a group next to a word joins by And. A '(' at index 0 is left alone. After an insert
		/// the index lands on the new '+', so the '(' is met again and skipped.
		/// </summary>
		private string ExpandOpenBrackets(string term)
		{
			string ret = term;
			if (ret.Length <= 1)
				return ret;

			for (int i = 1; i < ret.Length; i++)
			{
				if (ret[i] == '(')
				{
					bool skip = false;
					for (int j = 0; j < simple_ops.Length; j++)
					{
						if (ret[i - 1] == simple_ops[j])
							skip = true;
					}
					if (!skip)
						ret = ret.Insert(i, "+");
				}
			}
			return ret;
		}

		/// <summary>
		/// Builds the tree and reports success; on false, tree is null. The passes run in a fixed
		/// order, each relying on the form the previous one leaves.
		/// </summary>
		public bool CompileTree(string search_term)
		{
			// A new tree replaces the old one before parsing, so a failed compile never leaves the
			// previous expression in use.
			tree = new SearchTree();
			
			string term = search_term.Trim();

			if (ignore_case)
				term = term.ToLower();

			term = CompressChars(term);
			term = CleanWhiteSpaces(term);
			term = CleanBrackets(term);
			term = SimplifyTerm(term);
			term = Remove("()", term);

			term = ExpandOpenBrackets(term);
			
			// An operator character closes the pending word with the operator seen before it and
			// sets the operator for the next item. For 'a-b', item a gets And, '-' sets Not, and b
			// is added at the end with Not.
			SearchTree.SearchTreeOperators next_op = SearchTree.SearchTreeOperators.And;
			SearchTree.SearchTreeItem current_parent = tree.Root;
			StringBuilder sb = new StringBuilder();
			// True at the start and right after a bracket, where one operator may come without a
			// word before it.
			bool start = true;			

			for (int i = 0; i < term.Length; i++)
			{
				switch (term[i])
				{
					case '+':
						
						if (sb.Length > 0)
						{
							SearchTree.SearchTreeItem sti = new SearchTree.SearchTreeItem();
							sti.Parent = current_parent;
							sti.Term = sb.ToString();
							sti.Operator = next_op;

							current_parent.SubItems.Add(sti);
							sb = new StringBuilder();
						}
						else
						{
							// An operator with no word before it is accepted only at the start or
							// right after a bracket, as in "!(a)". "a+-b" is rejected, and as on
							// the other failure paths the half-built tree is discarded.
							if (start)
								start = false;
							else
							{
								tree = null;
								return false;
							}
						}

						next_op = SearchTree.SearchTreeOperators.And;

					break;
					case '-':
						if (sb.Length > 0)
						{
							SearchTree.SearchTreeItem sti = new SearchTree.SearchTreeItem();
							sti.Parent = current_parent;
							sti.Term = sb.ToString();
							sti.Operator = next_op;

							current_parent.SubItems.Add(sti);
							sb = new StringBuilder();
						}
						else
						{
							if (start)
								start = false;
							else
							{
								tree = null;
								return false;
							}
						}

						next_op = SearchTree.SearchTreeOperators.Not;

					break;
					case '|':
						if (sb.Length > 0)
						{
							SearchTree.SearchTreeItem sti = new SearchTree.SearchTreeItem();
							sti.Parent = current_parent;
							sti.Term = sb.ToString();
							sti.Operator = next_op;

							current_parent.SubItems.Add(sti);
							sb = new StringBuilder();
						}
						else
						{
							if (start)
								start = false;
							else
							{
								tree = null;
								return false;
							}
						}

						next_op = SearchTree.SearchTreeOperators.Or;

					break;
					case '%':
						if (sb.Length > 0)
						{
							SearchTree.SearchTreeItem sti = new SearchTree.SearchTreeItem();
							sti.Parent = current_parent;
							sti.Term = sb.ToString();
							sti.Operator = next_op;

							current_parent.SubItems.Add(sti);
							sb = new StringBuilder();
						}
						else
						{
							if (start)
								start = false;
							else
							{
								tree = null;
								return false;
							}
						}

						next_op = SearchTree.SearchTreeOperators.Xor;

					break;
					case '(':
						
						if (sb.Length > 0)
						{
							SearchTree.SearchTreeItem sti = new SearchTree.SearchTreeItem();
							sti.Parent = current_parent;
							sti.Term = sb.ToString();
							sti.Operator = next_op;

							current_parent.SubItems.Add(sti);
							sb = new StringBuilder();
						}

						// The group takes the pending operator, so in 'a-(b|c)' the group is Not.
						// Inside it, the first item starts as And again.
						SearchTree.SearchTreeItem sti_new = new SearchTree.SearchTreeItem();
						sti_new.IsClosed = false;
						sti_new.Operator = next_op;
						sti_new.Parent = current_parent;
						current_parent.SubItems.Add(sti_new);

						current_parent = sti_new;
						next_op = SearchTree.SearchTreeOperators.And;
						start = true;
					break;
					case ')':
						if (sb.Length > 0)
						{
							SearchTree.SearchTreeItem sti = new SearchTree.SearchTreeItem();
							sti.Parent = current_parent;
							sti.Term = sb.ToString();
							sti.Operator = next_op;

							current_parent.SubItems.Add(sti);
							sb = new StringBuilder();
						}
						// A ')' at root level has no parent to return to and fails the compile.
						current_parent.IsClosed = true;
						if (current_parent.Parent != null)
							current_parent = current_parent.Parent;
						else
						{							
							tree = null;
							return false;
						}

						next_op = SearchTree.SearchTreeOperators.And;
						start = true;
					break;
					default:
						sb.Append(term[i]);
						start = false;
					break;
				}
			}

			// The last word has no operator after it, so it is added here.
			if (sb.Length > 0)
			{
				SearchTree.SearchTreeItem sti = new SearchTree.SearchTreeItem();
				sti.Parent = current_parent;
				sti.Term = sb.ToString();
				sti.Operator = next_op;

				current_parent.SubItems.Add(sti);
				sb = null;
			}

			// Catches a '(' left without its ')'.
			return CheckTreeValidity();
		}

		/// <summary>
		/// Each case compiles one expression and checks texts against it. The words are single
		/// letters, so Contains works as a test for whether the word is present.
		/// </summary>
		[Test]
		public void TestSearch()
		{
			Search s = new Search();

			Console.WriteLine("search:[a!b]");
			bool res = s.CompileTree("a!b");
			Assert.IsTrue(res, "error compiling search tree: [a!b]");
			Assert.IsTrue(s.Compare("a"), "[a!b] a");
			Assert.IsFalse(s.Compare("b"), "[a!b] b");
			Assert.IsFalse(s.Compare("c"), "[a!b] c");
			Assert.IsTrue(s.Compare("a c"), "[a!b] a c");
			Assert.IsFalse(s.Compare("a b"), "[a!b] a b");
			Assert.IsFalse(s.Compare("a b c"), "[a!b] a b c");

			Console.WriteLine("search:[a b]");
			res = s.CompileTree("a b");
			Assert.IsTrue(res, "error compiling search tree: [a b]");
			Assert.IsFalse(s.Compare("a"), "[a b] a");
			Assert.IsFalse(s.Compare("b"), "[a b] b");
			Assert.IsFalse(s.Compare("c"), "[a b] c");
			Assert.IsFalse(s.Compare("a c"), "[a b] a c");
			Assert.IsTrue(s.Compare("a b"), "[a b] a b");
			Assert.IsTrue(s.Compare("a b c"), "[a b] a b c");

			Console.WriteLine("search:[a|b]");
			res = s.CompileTree("a|b");
			Assert.IsTrue(res, "error compiling search tree: [a|b]");
			Assert.IsTrue(s.Compare("a"), "[a|b] a");
			Assert.IsTrue(s.Compare("b"), "[a|b] b");
			Assert.IsFalse(s.Compare("c"), "[a|b] c");
			Assert.IsTrue(s.Compare("a c"), "[a|b] a c");
			Assert.IsTrue(s.Compare("a b"), "[a|b] a b");
			Assert.IsTrue(s.Compare("a b c"), "[a|b] a b c");

			Console.WriteLine("search:[a|b!c]");
			res = s.CompileTree("a|b!c");
			Assert.IsTrue(res, "error compiling search tree: [a|b!c]");
			Assert.IsTrue(s.Compare("a"), "[a|b!c] a");
			Assert.IsTrue(s.Compare("b"), "[a|b!c] b");
			Assert.IsFalse(s.Compare("c"), "[a|b!c] c");
			Assert.IsFalse(s.Compare("a c"), "[a|b!c] a c");
			Assert.IsTrue(s.Compare("a b"), "[a|b!c] a b");
			Assert.IsFalse(s.Compare("a b c"), "[a|b!c] a b c");

			Console.WriteLine("search:[a(b|c)]");
			res = s.CompileTree("a(b|c)");
			Assert.IsTrue(res, "error compiling search tree: [a(b|c)]");
			Assert.IsFalse(s.Compare("a"), "[a(b|c)] a");
			Assert.IsFalse(s.Compare("b"), "[a(b|c)] b");
			Assert.IsFalse(s.Compare("c"), "[a(b|c)] c");
			Assert.IsTrue(s.Compare("a c"), "[a(b|c)] a c");
			Assert.IsTrue(s.Compare("a b"), "[a(b|c)] a b");
			Assert.IsTrue(s.Compare("a b c"), "[a(b|c)] a b c");

			Console.WriteLine("search:[a!(b|c)]");
			res = s.CompileTree("a!(b|c)");
			Assert.IsTrue(res, "error compiling search tree: [a!(b|c)]");
			Assert.IsTrue(s.Compare("a"), "[a!(b|c)] a");
			Assert.IsFalse(s.Compare("b"), "[a!(b|c)] b");
			Assert.IsFalse(s.Compare("c"), "[a!(b|c)] c");
			Assert.IsFalse(s.Compare("d"), "[a!(b|c)] d");
			Assert.IsFalse(s.Compare("a b"), "[a!(b|c)] a b");
			Assert.IsFalse(s.Compare("a c"), "[a!(b|c)] a c");
			Assert.IsTrue(s.Compare("a d"), "[a!(b|c)] a d");
			Assert.IsFalse(s.Compare("a b c"), "[a!(b|c)] a b c");
			Assert.IsFalse(s.Compare("a b d"), "[a!(b|c)] a b d");
			Assert.IsFalse(s.Compare("a b c d"), "[a!(b|c)] a b c d");

			Console.WriteLine("search:[!(a!(b|c))]");
			res = s.CompileTree("!(a!(b|c))");
			Assert.IsTrue(res, "error compiling search tree: [!(a!(b|c))]");
			Assert.IsFalse(s.Compare("a"), "[!(a!(b|c))] a");
			Assert.IsTrue(s.Compare("b"), "[!(a!(b|c))] b");
			Assert.IsTrue(s.Compare("c"), "[!(a!(b|c))] c");
			Assert.IsTrue(s.Compare("d"), "[!(a!(b|c))] d");
			Assert.IsTrue(s.Compare("a b"), "[!(a!(b|c))] a b");
			Assert.IsTrue(s.Compare("a c"), "[!(a!(b|c))] a c");
			Assert.IsFalse(s.Compare("a d"), "[!(a!(b|c))] a d");
			Assert.IsTrue(s.Compare("a b c"), "[!(a!(b|c))] a b c");
			Assert.IsTrue(s.Compare("a b d"), "[!(a!(b|c))] a b d");
			Assert.IsTrue(s.Compare("a b c d"), "[!(a!(b|c))] a b c d");

			// The inner group folds left to right as (b and c) or d, so 'a b e' matches and 'a b
			// c' does not.
			Console.WriteLine("search:[(a!(b c|d))]");
			res = s.CompileTree("(a!(b c|d))");
			Assert.IsTrue(res, "error compiling search tree: [(a!(b c|d))]");
			Console.WriteLine("[a]: " + s.Compare("a"));
			Assert.IsTrue(s.Compare("a"), "[(a!(b c|d))] a");
			Console.WriteLine("[b]: " + s.Compare("b"));
			Assert.IsFalse(s.Compare("b"), "[(a!(b c|d))] b");
			Console.WriteLine("[c]: " + s.Compare("c"));
			Assert.IsFalse(s.Compare("c"), "[(a!(b c|d))] c");
			Console.WriteLine("[d]: " + s.Compare("d"));
			Assert.IsFalse(s.Compare("d"), "[(a!(b c|d))] d");
			Console.WriteLine("[e]: " + s.Compare("e"));
			Assert.IsFalse(s.Compare("e"), "[(a!(b c|d))] e");
			Console.WriteLine("[a b]: " + s.Compare("a b"));
			Assert.IsTrue(s.Compare("a b"), "[(a!(b c|d))] a b");
			Console.WriteLine("[a c]: " + s.Compare("a c"));
			Assert.IsTrue(s.Compare("a c"), "[(a!(b c|d))] a c");
			Console.WriteLine("[a d]: " + s.Compare("a d"));
			Assert.IsFalse(s.Compare("a d"), "[(a!(b c|d))] a d");
			Console.WriteLine("[a e]: " + s.Compare("a e"));
			Assert.IsTrue(s.Compare("a e"), "[(a!(b c|d))] a e");
			Console.WriteLine("[a b c]: " + s.Compare("a b c"));
			Assert.IsFalse(s.Compare("a b c"), "[(a!(b c|d))] a b c");
			Console.WriteLine("[a b c e]: " + s.Compare("a b c e"));
			Assert.IsFalse(s.Compare("a b c e"), "[(a!(b c|d))] a b c e");
			Console.WriteLine("[a b d]: " + s.Compare("a b d"));
			Assert.IsFalse(s.Compare("a b d"), "[(a!(b c|d))] a b d");
			Console.WriteLine("[a b e]: " + s.Compare("a b e"));
			Assert.IsTrue(s.Compare("a b e"), "[(a!(b c|d))] a b e");
			Console.WriteLine("[a b d e]: " + s.Compare("a b d e"));
			Assert.IsFalse(s.Compare("a b d e"), "[(a!(b c|d))] a b d e");
			Console.WriteLine("[a b c d]: " + s.Compare("a b c d"));
			Assert.IsFalse(s.Compare("a b c d"), "[(a!(b c|d))] a b c d");
			Console.WriteLine("[a b c d e]: " + s.Compare("a b c d e"));
			Assert.IsFalse(s.Compare("a b c d e"), "[(a!(b c|d))] a b c d e");
		}
	}
}
