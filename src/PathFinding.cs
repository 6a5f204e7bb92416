/*
 * Runs a breadth-first search over a graph whose edges are supplied by the caller through
 * NodeList's GetNeighboursReply event. The caller sets StartNode and GoalNode, assigns the
 * NodeList to a BreadthFirstSearchWalker's SearchTree and calls WalkTree. Nodes are matched by
 * Tag, and the walk records each node's predecessor in Parent. On success it copies the matched
 * node's parent onto GoalNode, so GetPath can follow Parent links back from the goal.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace VelbeVel
{
	public class PathFinding
	{
		/// <summary>
		/// Tag identifies the node for matching. Parent is the node it was reached from during a
		/// walk.
		/// </summary>
		public class Node
		{
			object tag = null;
			Node parent = null;

			public object Tag
			{
				get { return this.tag; }
				set { this.tag = value; }
			}

			public Node Parent
			{
				get { return parent; }
				set { this.parent = value; }
			}

			public bool CompareWith(Node n)
			{
				return Compare(this, n);
			}

			public static bool Compare(Node n, Node n2)
			{
				// Tags are compared by Equals, so boxed value-type tags match by value and other
				// tags, such as songs, by reference.
				if (object.Equals(n.Tag, n2.Tag))
					return true;
				return false;
			}
		}

		public class NodeList
		{
			List<Node> nodes = new List<Node>();		// all nodes in the list
			Node start_node = null;
			Node goal_node = null;

			public delegate int GetCostHandler(Node node);
			public event GetCostHandler GetCost;

			public delegate int GetEstimatedDistanceHandler(Node node);
			public event GetEstimatedDistanceHandler GetEstimatedDistance;

			public delegate List<Node> GetNeighboursHandler(Node node);
			public event GetNeighboursHandler GetNeighboursReply;

			public List<Node> Nodes
			{
				get { return nodes; }
				set { this.nodes = value; }
			}
			public Node StartNode
			{
				get { return start_node; }
				set { this.start_node = value; }
			}

			public Node GoalNode
			{
				get { return goal_node; }
				set { this.goal_node = value; }
			}

			/// <summary>
			/// Without a subscriber every node has no neighbours, so a walk stops after the start
			/// node.
			/// </summary>
			public List<Node> GetNeighbours(Node node)
			{
				if (GetNeighboursReply != null)
				{
					return GetNeighboursReply(node);
				}
				return new List<Node>();
			}

			/// <summary>
			/// Follows Parent links from GoalNode until one is null, inserting each at the front so
			/// the list runs start to goal. Example: goal G with parent A, and A with parent S,
			/// gives [S, A, G].
			/// </summary>
			public List<Node> GetPath()
			{
				List<Node> nodes = new List<Node>();
				for (Node i = this.goal_node; i != null; i = i.Parent)
				{
					nodes.Insert(0, i);
				}
                return nodes;
			}

		}

		public class BreadthFirstSearchWalker
		{
			NodeList search_tree = null;
			public NodeList SearchTree
			{
				get { return this.search_tree; }
				set { this.search_tree = value;	}
			}

			private bool WalkTree(Node root, Queue<Node> open_nodes, List<Node> closed_nodes)
			{
				// GoalNode must be set, since Compare reads both tags. Any node with a matching
				// tag counts as the goal.
				if (root.CompareWith(search_tree.GoalNode))
				{
					// Copying the parent onto GoalNode lets GetPath start from GoalNode itself
					// instead of the matched neighbour object.
					search_tree.GoalNode.Parent = root.Parent;
					return true;
				}
				closed_nodes.Add(root);
				List<Node> nodes = search_tree.GetNeighbours(root);
				foreach (Node child_node in nodes)
				{
					bool closed = false;
					foreach (Node node in closed_nodes)
					{
						if (node.CompareWith(child_node))
						{
							closed = true;
						}
					}
					// Closed nodes are matched by tag. The queue check uses Contains, which relies
					// on Node's default equality.
					if (!closed && !open_nodes.Contains(child_node))
					{
						// A node's parent is set when it is first queued, which in breadth-first
						// order is by a fewest-steps route.
						child_node.Parent = root;
						open_nodes.Enqueue(child_node);
					}
				}
				return false;
			}

			public bool WalkTree()
			{
				if (this.search_tree == null)
					return false;

				// Nodes are handled first in, first out, so the search runs breadth first. It
				// returns false when StartNode cannot reach the goal.
				Queue<Node> open_nodes = new Queue<Node>();
				List<Node> closed_nodes = new List<Node>();
				// StartNode keeps whatever Parent it already has. GetPath stops only where Parent
				// is null.
				open_nodes.Enqueue(search_tree.StartNode);
				while (open_nodes.Count > 0)
				{
					Node node = open_nodes.Dequeue();
					if (WalkTree(node, open_nodes, closed_nodes))
					{
						return true;
					}
				}
				return false;
			}
		}

		public class AStarWalker
		{

		}

		public PathFinding()
		{
			
		}
	}
}
