/*
 * Estimates the integral of x over a range by cutting it into equal subranges, summing each with a
 * left Riemann sum, and adding the parts back together. DCGNode drives it: the splitter yields
 * From/To pieces, TaskComputer turns each piece into a Result, and ResultMerger accumulates their
 * values until Merge wraps the total for the parent task. ResultReceiver prints the final value.
 */
namespace Proto001.TestImpl {
	using System;
	
	public class Integral_001 : Algorithm {


		#region Nested Classes
		[Serializable]
		public class Task : TaskBase {
			public double From, To;

			public Task(double from, double to) {
				From = from; To = to;
			}
		}

		[Serializable]
		public class Result : ResultBase {
			public double Value;

			public Result(TaskBase taskBase, double value) : base(taskBase) {
				Value = value;
			}
		}

		public class TaskSplitter : TaskSplitterBase {
			private double _step;
			private double _pos;
			private int _partsLeft;

			/// <summary>
			/// Four parts per power unit; with 4 units over 1 to 10 this gives 16 pieces of width 9
			/// / 16 = 0.5625.
			/// </summary>
			public TaskSplitter(int powerUnits, Task task) 
				: base(powerUnits * 4) {
				_partsLeft = Parts;
				_step = (task.To - task.From) / Parts;
				_pos = task.From;
			}

			#region Overrides of TaskSplitterBase
			public override TaskBase NextTask() {
				// Returns null after Parts pieces, which ends DCGNode's splitting loop.
				if (_partsLeft == 0) {
					return null;
				}

				double newPos = _pos + _step;
				Task task = new Task(_pos, newPos);
				_pos = newPos;
				_partsLeft--;
				return task;
			}
			#endregion
		}

		public class TaskComputer : TaskComputerBase {
			#region Overrides of TaskComputerBase
			public override ResultBase Compute(TaskBase taskBase) {
				Task task = (Task)taskBase;

				double result = 0;
				// Left Riemann sum of f(x) = x with step 0.0001, so the whole 1 to 10 range sums
				// to about (100 - 1) / 2 = 49.5.
				for(double pos = task.From; pos < task.To; pos += 0.0001) {
					result += pos * 0.0001;
				}

				return new Result(taskBase, result);
			}
			#endregion
		}

		public class ResultMerger : ResultMergerBase {
			private double _sum = 0;

			public ResultMerger(TaskBase task) : base(task) {
			}

			#region Overrides of ResultMergerBase
			public override void AddResult(ResultBase result) {
				// The cast requires every result to be this algorithm's Result type.
				_sum += ((Result)result).Value;
			}

			public override ResultBase Merge() {
				// Uses the parent task's ID, so the merged result answers the task the splitter
				// was made from.
				return new Result(Task, _sum);
			}
			#endregion
		}

		public class ResultReceiver : ResultReceiverNode {
			#region Overrides of ResultReceiverNode
			public override void ReceiveResult(IDCGNode fromNode, ResultBase resultBase) {
				Console.Out.WriteLine("Result is {0}", ((Result)resultBase).Value);
			}
			#endregion
		}

		#endregion

		#region Overrides of Algorithm
		public override string Name {
			get {
				return "Integral Test Algorithm";
			}
		}

		public override TaskSplitterBase NewTaskSplitter(int powerUnits, TaskBase task) {
			return new TaskSplitter(powerUnits, (Task)task);
		}

		public override TaskComputerBase NewTaskComputer() {
			return new TaskComputer();
		}

		public override ResultMergerBase NewResultMerger(TaskBase task) {
			return new ResultMerger(task);
		}
		#endregion
	}
}
