/*
 * Runs the program's entry point, its node tree and its task splitter, checking printed output,
 * power sums, merged results and piece boundaries. Console output goes to a StringWriter and is
 * restored in a finally block. A receiver subclass records each result before handing it on to the
 * program's own handling.
 */
namespace Proto001.Tests {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Proto001.TestImpl;
	using Xunit;

	/// <summary>
	/// One test per job in JOBS.md. All in one class, so xunit runs them one at a time and the
	/// captured Console output is not shared.
	/// </summary>
	public class JobTests {
		/// <summary>
		/// The program's own receiver, which also keeps what it is given.
		/// </summary>
		private class KeepingReceiver : Integral_001.ResultReceiver {
			/// <summary>
			/// Each result received, in arrival order; tests expect exactly one per task.
			/// </summary>
			public List<ResultBase> Results = new List<ResultBase>();

			public override void ReceiveResult(IDCGNode fromNode, ResultBase resultBase) {
				Results.Add(resultBase);
				base.ReceiveResult(fromNode, resultBase);
			}
		}

		[Fact]
		public void Start_prints_the_integral_of_x_over_1_to_10() {
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try {
				// The entry point is static, so the target is null; the empty array serves as the
				// command-line arguments.
				typeof(DCGNode).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
			}
			finally {
				Console.SetOut(console);
			}
			// Trim drops the trailing newline, so one printed line gives one element.
			string[] lines = output.ToString().Trim().Split('\n');
			Assert.Single(lines);
			Assert.StartsWith("Result is ", lines[0]);
			// The integral of x from 1 to 10 is (100 - 1) / 2 = 49.5; the range allows numeric
			// error.
			Assert.InRange(double.Parse(lines[0].Substring("Result is ".Length)), 49.45, 49.55);
		}

		[Fact]
		public void Parent_power_is_the_sum_of_its_children_and_falls_back_to_1() {
			DCGNode root = new DCGNode("Root");
			DCGNode sub = new DCGNode("Sub");
			DCGNode leaf = new DCGNode("Leaf");
			sub.AddSubNode(new DCGNode("A"));
			sub.AddSubNode(new DCGNode("B"));
			root.AddSubNode(leaf);
			root.AddSubNode(sub);
			// Sub has two children, giving 2; root then counts leaf 1 plus sub 2 = 3.
			Assert.Equal(2, sub.PowerUnits);
			Assert.Equal(3, root.PowerUnits);
			Assert.True(root.IsServerNode);

			root.RemoveSubNode(sub);
			// Only the leaf remains, so 1.
			Assert.Equal(1, root.PowerUnits);
			root.RemoveSubNode(leaf);
			// With no children the power falls back to 1.
			Assert.Equal(1, root.PowerUnits);
			Assert.False(root.IsServerNode);
		}

		[Fact]
		public void AddTask_reports_one_merged_result_with_the_sent_task_ID() {
			DCGNode leaf = new DCGNode("Leaf");
			DCGNode root = new DCGNode("Root");
			DCGNode sub = new DCGNode("Sub");
			sub.AddSubNode(new DCGNode("A"));
			sub.AddSubNode(new DCGNode("B"));
			root.AddSubNode(new DCGNode("C"));
			root.AddSubNode(sub);

			foreach (DCGNode node in new DCGNode[] { leaf, root }) {
				KeepingReceiver receiver = new KeepingReceiver();
				Integral_001.Task task = new Integral_001.Task(0, 4);
				node.AddTask(receiver, task);
				ResultBase result = Assert.Single(receiver.Results);
				Assert.Equal(task.TaskID, result.TaskID);
				// The integral of x from 0 to 4 is 16 / 2 = 8.
				Assert.InRange(((Integral_001.Result)result).Value, 7.99, 8.01);
			}
		}

		[Fact]
		public void Splitter_makes_4_pieces_per_unit_end_to_end_then_null() {
			TaskSplitterBase splitter = new Integral_001().NewTaskSplitter(2, new Integral_001.Task(1, 9));
			double end = 1;
			// 2 units times 4 pieces gives 8 pieces; the span 1 to 9 is 8 wide, so each piece is 1
			// wide.
			for (int i = 0; i < 8; i++) {
				Integral_001.Task piece = (Integral_001.Task)splitter.NextTask();
				Assert.Equal(end, piece.From);
				Assert.Equal(piece.From + 1, piece.To, 9);
				end = piece.To;
			}
			Assert.Equal(9, end, 9);
			Assert.Null(splitter.NextTask());
		}

		[Fact]
		public void Endpoint_node_members_throw_NotSupportedException() {
			IDCGNode endpoint = new Integral_001.ResultReceiver();
			Assert.Throws<NotSupportedException>(() => endpoint.Name);
			Assert.Throws<NotSupportedException>(() => endpoint.ID);
			Assert.Throws<NotSupportedException>(() => endpoint.PowerUnits);
			Assert.Throws<NotSupportedException>(() => endpoint.AddTask(null, new Integral_001.Task(0, 1)));
		}
	}
}
