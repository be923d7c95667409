namespace Proto001 {
	/// <summary>
	/// Collects the results for one task; AddResult is called once per returned piece, and Merge
	/// after all have arrived.
	/// </summary>
	public abstract class ResultMergerBase {
		private TaskBase _task;

		/// <summary>
		/// Adds a result to the merger.
		/// </summary>
		/// <param name="result">ResultBase result to add.</param>
		public abstract void AddResult(ResultBase result);

		/// <summary>
		/// Merges the results into the merger.
		/// </summary>
		/// <returns>Merged ResultBase; or null if Merger can't create a total result.</returns>
		public abstract ResultBase Merge();

		public ResultMergerBase(TaskBase task) {
			_task = task;
		}

		public TaskBase Task {
			get {
				return _task;
			}
		}
	}
}
