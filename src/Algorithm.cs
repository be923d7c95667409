namespace Proto001 {
	/// <summary>
	/// Bundles the three roles one kind of task needs: splitting it by power units, computing a
	/// piece, and merging partial results back into one result for the original task.
	/// </summary>
	public abstract class Algorithm {
		/// <summary>
		/// Gets the name of the algorithm.
		/// </summary>
		/// <value>The name of the algorithm.</value>
		public abstract string Name { get; }

		/// <summary>
		/// Returns a new TaskSplitterBase for a given task.
		/// </summary>
		/// <param name="powerUnits">Power units available for the task.</param>
		/// <param name="taskBase">Task for which the splitter is needed.</param>
		/// <returns>TaskSplitterBase</returns>
		public abstract TaskSplitterBase NewTaskSplitter(int powerUnits, TaskBase taskBase);

		/// <summary>
		/// Creates a new object of a subclass implementaion of TaskComputerBase.
		/// </summary>
		/// <returns>new TaskComputerBase.</returns>
		public abstract TaskComputerBase NewTaskComputer();

		/// <summary>
		/// Creates a new object of a subclass implementaion of ResultMergerBase.
		/// </summary>
		/// <returns>new ResultMergerBase.</returns>
		public abstract ResultMergerBase NewResultMerger(TaskBase taskBase);
	}
}
