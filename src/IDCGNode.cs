namespace Proto001 {
	using System;

	/// <summary>
	/// A node in the computing tree; results flow back up through ReceiveResult on the node that
	/// sent the task.
	/// </summary>
	public interface IDCGNode {
		string Name { get; }
		Guid ID { get; }

		/// <summary>
		/// Gets an integer representing the number of "power units" an 
		/// IDCGNode can handle. This number is used when splitting a task
		/// into smaller pieces for distribution amongst the child IDCGNodes.
		/// The number should be equal to the number of asynchronous threads
		/// a node has at its disposal i.e. to work on parts of a task, the number of 
		/// proccessors on a machine, etc.
		/// </summary>
		int PowerUnits { get; }

		/// <summary>
		/// Adds the task - this may be a full task, or part of a large task.
		/// </summary>
		/// <param name="task">Task to perform, or part thereof.</param>
		void AddTask(IDCGNode superNode, TaskBase task);

		/// <summary>
		/// Recieve a result back from the node we sent off work to.
		/// </summary>
		/// <param name="resultBase">Result of the work we sent off.</param>
		void ReceiveResult(IDCGNode fromNode, ResultBase resultBase);
	}
}
