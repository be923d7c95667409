namespace Proto001 {
	/// <summary>
	/// Turns a single task or piece into a result, with no further splitting.
	/// </summary>
	public abstract class TaskComputerBase {
		/// <summary>
		/// Computes the task.
		/// </summary>
		/// <param name="taskBase">TaskBase to compute.</param>
		/// <returns>ResultBase after the computation.</returns>
		public abstract ResultBase Compute(TaskBase taskBase);
	}
}
